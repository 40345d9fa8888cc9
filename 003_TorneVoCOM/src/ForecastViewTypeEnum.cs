/*
 * Forecast view choices, numbered 0 for daily to 2 for monthly.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System;
[Guid("321A05A3-0402-4942-B5E5-88EC442602E5")]
public enum ForecastViewTypeEnum
{
  fvtDaily,
  fvtWeekly,
  fvtMonthly,
}
}
