/*
 * Owning document type, whose values 202, 60 and 59 match ResourceCapacitySourceTypeEnum.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("46BEF670-1ECA-470A-BADD-24FF71F51B96")]
	public enum ResourceCapacityOwningTypeEnum
	{
		rcotNone = 0,
		rcotProductionOrder = 202,
		rcotIssueForProduction = 60,
		rcotReceiptFromProduction = 59
	}

}
