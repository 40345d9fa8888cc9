/*
 * Which form a capacity memo came from, where 0 means unknown.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("D7D1E8E0-696F-4B0A-966B-E457805F933D")]
	public enum ResourceCapacityMemoSourceEnum
	{
		rcmsUnknown = 0,
		rcmsResourceCapacityForm = 1,
		rcmsSetDailyInternalCapacitiesForm = 2
	}

}
