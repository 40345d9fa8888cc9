/*
 * Capacity kinds: internal, ordered, committed and consumed, numbered 0 to 3.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("CBAAD783-D9E9-47E6-96A0-3F2231448426")]
	public enum ResourceCapacityTypeEnum
	{
		rctInternal = 0,
		rctOrdered = 1,
		rctCommitted = 2,
		rctConsumed = 3
	}

}
