/*
 * Implicitly numbered 0 to 3; COM sees only the numbers, so keep the member order.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
  [Guid("609C7009-A7E6-40E4-AA66-6C87F85B3735")]
  public enum TaxCodeDeterminationTCDTypeEnum
  {
    tcdtMaterialItem,
    tcdtServiceItem,
    tcdtServiceDocument,
    tcdtWithholdingTax,
  }
}
