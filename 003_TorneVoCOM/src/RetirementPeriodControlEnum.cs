/*
 * Three retirement period controls with explicit values 0, 1 and 2.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM;

[Guid("82D408A9-4A90-445D-A47D-359850CD4A9A")]
public enum RetirementPeriodControlEnum
{
    rpcProRataTemporis = 0,
    rpcHalfYearConvention = 1,
    rpcOnlyAfterEndOfUsefulLife = 2
}
