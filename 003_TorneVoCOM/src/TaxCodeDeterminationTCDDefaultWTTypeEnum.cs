/*
 * Three values, implicitly numbered 0 to 2; reordering the members changes the numbers sent over
 * COM.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [Guid("EFBFB0EC-DDBA-47BF-BA67-7FFF02EB4F52")]
  public enum TaxCodeDeterminationTCDDefaultWTTypeEnum
  {
    tcddwttDefaultSales,
    tcddwttDefaultPurchase,
    tcddwttLine,
  }
}
