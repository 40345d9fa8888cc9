/*
 * Values for ResourceCapacitiesServiceClass.GetDataInterface, one per capacity data class,
 * numbered 0 to 3.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("16363999-9AA0-4152-AE45-4DC2B32DCAEB")]
	public enum ResourceCapacitiesServiceDataInterfaces
	{
		rcsdiResourceCapacity = 0,
		rcsdiResourceCapacityParamsCollection = 1,
		rcsdiResourceCapacityParams = 2,
		rcsdiResourceCapacityWithFilterParams = 3
	}

}
