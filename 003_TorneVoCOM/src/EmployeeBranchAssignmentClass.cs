/*
 * Declares a creatable COM class with Add, Delete and SetCurrentLine. None of them returns a
 * value, so every effect stays in the native object that the Guid identifies.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("5555B251-4EBE-410F-AD86-1F2D401D28F3")]
    public class EmployeeBranchAssignmentClass : IEmployeeBranchAssignment, EmployeeBranchAssignment
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Add();
        /// <summary>
        /// LineNum is marshaled as a 32-bit integer. Which line numbers the server accepts is not
        /// checked here.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Delete();
    }
}
