/*
 * Lists nine document kinds as explicit values from 0 to 8. They reach COM as ints, so renumbering
 * or reordering them changes what the component receives.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4862E7A8-CF8F-4F20-AF1F-49B75060CAD4")]
    public enum BankStatementDocTypeEnum
    {
        bsdtReceipts = 0,
        bsdtPaymentToVendor = 1,
        bsdtInvoices = 2,
        bsdtPurchases = 3,
        bsdtDownPaymentIncoming = 4,
        bsdtDownPaymentOutgoing = 5,
        bsdtRevertInvoices = 6,
        bsdtRevertPurchases = 7,
        bsdtJournalEntry = 8
    }
}
