/*
 * Source document type, which shares the values 202, 60 and 59 with the owning-type enum.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("944BB202-6AD4-4B74-94C7-7C47AF7257DD")]
	public enum ResourceCapacitySourceTypeEnum
	{
		rcstNone = 0,
		rcstProductionOrder = 202,
		rcstIssueForProduction = 60,
		rcstReceiptFromProduction = 59
	}

}
