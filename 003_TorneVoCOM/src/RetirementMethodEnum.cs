/*
 * Two retirement methods with explicit values: rmGross 0 and rmNet 1.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("2C8760F2-80B5-4E8B-93DE-33B6DE82128F")]
public enum RetirementMethodEnum
{
    rmGross = 0,
    rmNet = 1
}
