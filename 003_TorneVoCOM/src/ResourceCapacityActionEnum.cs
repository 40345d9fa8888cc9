/*
 * Actions recorded against a resource capacity: production order create, close, reschedule and
 * line changes, plus issue and receipt creation. The value 0 means unknown.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("621377DA-3A5A-4123-9AA1-EF22E38B7B17")]
	public enum ResourceCapacityActionEnum
	{
		rcaUnknown = 0,
		rcaProductionOrderCreate = 1,
		rcaProductionOrderClose = 2,
		rcaProductionOrderReschedule = 3,
		rcaProductionOrderAddLine = 4,
		rcaProductionOrderDeleteLine = 5,
		rcaProductionOrderUpdateLine = 6,
		rcaIssueForProductionCreate = 7,
		rcaReceiptFromProductionCreate = 8
	}

}
