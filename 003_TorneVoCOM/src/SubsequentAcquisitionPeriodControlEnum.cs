/*
 * Three members, numbered 0, 1 and 2 in declared order.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("1F36DC4E-3B36-4617-8B65-0B93C9FFBE22")]
	public enum SubsequentAcquisitionPeriodControlEnum
	{
		sapcProRataTemporis,
		sapcHalfYearConvention,
		sapcFullYear
	}
}
