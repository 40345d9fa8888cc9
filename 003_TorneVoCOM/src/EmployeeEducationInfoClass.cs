/*
 * Declares a creatable COM class with SetCurrentLine and Add, forwarded by the runtime to the
 * native object. The line number crosses as a 32-bit integer, and the server decides which values
 * are valid.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8D158412-BA39-4046-8326-2E22EE49F8C1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmployeeEducationInfoClass : IEmployeeEducationInfo, EmployeeEducationInfo
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add();
    }
}
