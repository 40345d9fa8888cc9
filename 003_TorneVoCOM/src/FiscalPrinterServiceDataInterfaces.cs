/*
 * Picks the object kind for FiscalPrinterServiceClass.GetDataInterface; values run 0 to 2.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System;
[Guid("90216CA8-F0C8-4B1B-9E47-548B1B518DA8")]
public enum FiscalPrinterServiceDataInterfaces
{
  fpsFiscalPrinter,
  fpsFiscalPrintersParams,
  fpsFiscalPrinterParams,
}
}
