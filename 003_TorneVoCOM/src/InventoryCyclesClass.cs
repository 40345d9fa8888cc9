/*
 * Wraps a creatable COM class found by its Guid. The extern methods have no managed body, so the
 * runtime forwards each call to the COM object. Strings cross as BSTRs, and each DispId is the
 * number that late-bound callers dispatch on.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members only through the two implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A9FD63E5-C131-4554-975C-7D8C5C0A2A0A"), TypeLibType((short) 2)]
    public class InventoryCyclesClass : IInventoryCycles, InventoryCycles
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetByKey([In] int lCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern int Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern int Update();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Remove();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// The file name is passed by reference, in and out, so any value the COM object writes
        /// back replaces the caller's string.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), Out, In] ref string pbstrFileName);
    }
}
