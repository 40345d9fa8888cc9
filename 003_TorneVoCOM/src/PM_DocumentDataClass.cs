/*
 * Wraps a single COM data object whose CLSID is in the Guid attribute. Using new creates it
 * through COM, and each extern method is forwarded to the implemented PM_DocumentData interfaces.
 * Strings cross as BSTRs, and a failing HRESULT becomes an exception.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("86A0B5AE-1BFC-46C4-8DE3-86FCF2F52565")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_DocumentDataClass : IPM_DocumentData, PM_DocumentData {
        /// <summary>
        /// The file name is marshalled in only, as a BSTR that the marshaler frees after the call
        /// returns.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)] [In()] string bstrXML);
    }
}
