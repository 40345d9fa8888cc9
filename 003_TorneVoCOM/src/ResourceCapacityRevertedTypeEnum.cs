/*
 * Reverted document type, either none (0) or issue for production (60).
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("B14CA5B5-4C1D-47D8-926E-D6AFF2D12241")]
	public enum ResourceCapacityRevertedTypeEnum
	{
		rcrtNone = 0,
		rcrtIssueForProduction = 60
	}

}
