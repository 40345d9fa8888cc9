/*
 * Gives the units of an employee exemption as explicit integers from 0 to 4, which COM passes by
 * number.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("3D8EF0C1-92B2-46E9-8D53-2E2EAB32E522")]
    public enum EmployeeExemptionUnitEnum
    {
        /// <summary>
        /// The members are not listed in numeric order. By value they go None 0, Yearly 1, Monthly
        /// 2, Weekly 3, Daily 4.
        /// </summary>
        eeu_Yearly = 1,
        eeu_Daily = 4,
        eeu_Weekly = 3,
        eeu_None = 0,
        eeu_Monthly = 2
    }
}
