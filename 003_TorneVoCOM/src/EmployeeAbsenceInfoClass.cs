/*
 * Declares a creatable COM class with Add and SetCurrentLine. Neither returns a value, so their
 * effects show only in the native object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A574B4DA-F87A-414B-AC49-ED8C6BF84B2C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmployeeAbsenceInfoClass : IEmployeeAbsenceInfo, EmployeeAbsenceInfo
    {
        /// <summary>
        /// SetCurrentLine has DispId 3 and Add has DispId 4. Late-bound calls bind by these
        /// numbers, and LineNum crosses as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Add();
    }
}
