/*
 * Picks the object kind for FinancialYearsServiceClass.GetDataInterface; values run 0 to 2.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System;
[Guid("91C86983-5770-4472-9807-604B03F00BEF")]
public enum FinancialYearsServiceDataInterfaces
{
  fysFinancialYear,
  fysFinancialYearsParams,
  fysFinancialYearParams,
}
}
