/*
 * Four ways to place a resource allocation relative to the start or end date.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("422717BC-D196-4BFD-BFBF-52438F2DE98B")]
	public enum ResourceAllocationEnum
	{
		raOnStartDate = 0,
		raOnEndDate = 1,
		raStartDateForwards = 2,
		raEndDateBackwards = 3
	}

}
