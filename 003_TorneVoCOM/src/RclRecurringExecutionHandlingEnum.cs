/*
 * Lists two choices for recurring execution with explicit values 1 and 2. No member has the value
 * 0, which is what default(RclRecurringExecutionHandlingEnum) produces.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("FE790B9C-5AF6-4855-8816-238D08D3FBDE")]
    public enum RclRecurringExecutionHandlingEnum
    {
        rehStopOnError = 1,
        rehSkipTransaction = 2
    }
}
