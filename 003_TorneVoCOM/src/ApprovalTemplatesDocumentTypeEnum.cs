/*
 * Lists document types under explicit integer codes that travel through COM as they are.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("58F8A96B-C147-4E3C-A589-6970C41ED1FD")]
	public enum ApprovalTemplatesDocumentTypeEnum
	{
		/// <summary>
		/// The values are explicit and scattered, so casting a raw number gives a name only for
		/// these codes: (ApprovalTemplatesDocumentTypeEnum)17 gives atdtOrder, while an unlisted
		/// number casts without error but matches no name.
		/// </summary>
		atdtQuotation = 23,
		atdtOrder = 17,
		atdtDelivery = 15,
		atdtReturns = 16,
		atdtArDownPayment = 203,
		atdtArInvoice = 13,
		atdtArCreditMemo = 14,
		atdtCorrectionInvoice = 132,
		atdtPurchaseOrder = 22,
		atdtGoodsReceiptPO = 20,
		atdtGoodsReturns = 21,
		atdtApDownPayment = 204,
		atdtApInvoice = 18,
		atdtApCreditMemo = 19,
		atdtGoodsReceipt = 59,
		atdtGoodsIssue = 60,
		atdtInventoryTransfer = 67,
		atdtPurchaseQuotation = 540000006,
		atdtInventoryTransferRequest = 1250000001,
		atdtOutgoingPayment = 46,
		atdtInventoryCounting = 1470000065,
		atdtInventoryPosting = 10000071,
		atdtInventoryOpeningBalance = 310000001
	}
}
