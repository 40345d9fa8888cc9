/*
 * Picks the object kind for FixedAssetItemsServiceClass.GetDataInterface; four members with values
 * 0 to 3.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System;
[Guid("F8910009-C516-4545-94AF-865588690800")]
public enum FixedAssetItemsServiceDataInterfaces
{
  faisFixedAssetValues,
  faisFixedAssetValuesCollection,
  faisFixedAssetValuesParams,
  faisFixedAssetEndBalance,
}
}
