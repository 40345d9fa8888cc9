/*
 * saprtExactlyDailyBase is 0, saprtFirstDayOfCurrentPeriod 1 and saprtFirstDayOfNextPeriod 2.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("39F3D72F-4B3A-402F-BDE7-E1FB5A5959AF")]
	public enum SubsequentAcquisitionProRataTypeEnum
	{
		saprtExactlyDailyBase,
		saprtFirstDayOfCurrentPeriod,
		saprtFirstDayOfNextPeriod
	}
}
