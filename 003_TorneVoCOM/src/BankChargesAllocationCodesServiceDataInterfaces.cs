/*
 * Selects the data object that GetDataInterface returns. The values go to COM as plain ints, so 0,
 * 1 and 2 must keep matching the component.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("EE45CFCD-9930-41C0-9C2B-46115E50B8FC")]
    public enum BankChargesAllocationCodesServiceDataInterfaces
    {
        bcacsBankChargesAllocationCode = 0,
        bcacsBankChargesAllocationCodesParams = 1,
        bcacsBankChargesAllocationCodeParams = 2
    }
}
