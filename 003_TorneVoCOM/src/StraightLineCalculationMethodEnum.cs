/*
 * Three calculation choices, numbered 0 to 2 in declared order, cross COM as those ints.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("FB70B449-E9EE-4FFB-BD14-5A0CDCEC0E20")]
	public enum StraightLineCalculationMethodEnum
	{
		slcmAuquisitionValueDividedByTotalUsefulLife,
		slcmPercentageOfAcquisitionValue,
		slcmNetBookValueDividedByRemainingLife
	}
}
