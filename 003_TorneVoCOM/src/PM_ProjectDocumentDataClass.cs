/*
 * Wraps one COM data object that is created through COM from the CLSID in the Guid attribute.
 * ClassInterfaceType.None means no class interface is generated, and the runtime forwards the
 * extern methods through IPM_ProjectDocumentData and PM_ProjectDocumentData. File names and XML
 * text cross as BSTRs.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("E075180C-6275-4BF3-A864-8B5390A8FBC6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_ProjectDocumentDataClass : IPM_ProjectDocumentData, PM_ProjectDocumentData {
        /// <summary>
        /// Dispatch ids 1 to 5 must stay equal to the COM type's own numbers, because late-bound
        /// callers invoke members by number.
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
