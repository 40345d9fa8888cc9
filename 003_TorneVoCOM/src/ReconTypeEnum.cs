/*
 * Reconciliation kinds, numbered contiguously from 0 to 18. The values cross COM as plain
 * integers, so each one must keep the number the component uses.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[Guid("F2E2C71C-80BB-4DCD-B314-017DCD70D453")]
	public enum ReconTypeEnum
	{
		rtManual = 0,
		rtAutomatic = 1,
		rtSemiAutomatic = 2,
		rtPayment = 3,
		rtCreditMemo = 4,
		rtReversal = 5,
		rtZeroValue = 6,
		rtCancellation = 7,
		rtBoE = 8,
		rtDeposit = 9,
		rtBankStatementProcess = 10,
		rtPeriodClosing = 11,
		rtCorrectionInvoice = 12,
		rtInventoryOrExpenseAllocation = 13,
		rtWIP = 14,
		rtDeferredTaxInterimAccount = 15,
		rtDownPaymentAllocation = 16,
		rtAutoConversionDifference = 17,
		rtInterimDocument = 18
	}
}
