/*
 * Lets managed code call a COM object created from the Guid below. Every member is an extern stub:
 * the runtime forwards the call, marshals strings as BSTRs, and raises an exception when the
 * HRESULT reports failure. Lookup, XML export and the Add, Update and Remove calls all share the
 * one COM instance.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("3A1E1C0F-EEA6-43A5-893C-280A50D37410"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), ComImport]
    public class BPPrioritiesClass : IBPPriorities, BPPriorities
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// The string travels both ways; the component may replace it, and the caller sees the new
        /// BSTR in the variable it passed.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetByKey([In] int lCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int Add();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern int Remove();
    }
}
