/*
 * slpcdpStandard is 0 and slpcdpIndividual is 1 across the COM boundary.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("EE1952F1-453E-4CAA-B0A8-AE881624EE78")]
	public enum StraightLinePeriodControlDepreciationPeriodsEnum
	{
		slpcdpStandard,
		slpcdpIndividual
	}
}
