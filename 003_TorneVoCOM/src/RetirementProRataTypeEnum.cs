/*
 * Three pro-rata type options, implicitly numbered 0, 1 and 2.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("A460E1CE-5A1B-499A-995D-CFF103449353")]
public enum RetirementProRataTypeEnum {
	rprtExactlyDailyBase,
	rprtLastDayOfPriorPeriod,
	rprtLastDayOfCurrentPeriod
}
