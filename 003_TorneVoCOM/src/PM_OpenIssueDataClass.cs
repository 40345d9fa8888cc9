/*
 * Wraps one COM data object, the element type that PM_OpenIssuesCollectionClass returns as
 * PM_OpenIssueData. Using new creates it through COM from the CLSID in the Guid attribute. The
 * extern methods forward to the COM object and pass XML text and file names as BSTRs.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("93CAE06F-3485-4369-851B-BBFC686B1738")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_OpenIssueDataClass : IPM_OpenIssueData, PM_OpenIssueData {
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

        /// <summary>
        /// A failing HRESULT from the COM call is thrown as a managed exception, since the method
        /// returns void rather than the HRESULT.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)] [In()] string bstrXML);
    }
}
