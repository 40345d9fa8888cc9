/*
 * Five members take implicit values 0 through 4 in declaration order, so reordering them changes
 * the numbers passed to COM.
 */
namespace TorneVoCOM
{

    [global::System.Runtime.InteropServices.GuidAttribute("B3C40E9A-F52E-4722-88EB-7F3742DA1761")]
    public enum TaxTypeBlackListEnum
    {
		ttblExcluded,
		ttblTaxable,
		ttblExempt,
		ttblNotTaxable,
		ttblNonSubject
    }
}
