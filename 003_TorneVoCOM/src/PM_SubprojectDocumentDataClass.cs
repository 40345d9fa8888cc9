/*
 * Wraps one COM data object that is created through COM from the CLSID in the Guid attribute. The
 * runtime forwards its five extern methods to the PM_SubprojectDocumentData interfaces it
 * implements. File names and XML text cross as BSTRs, and a failing HRESULT surfaces as an
 * exception.
 */
namespace TorneVoCOM {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7004B7C9-71D1-4060-8D1F-64061F4CA6D9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_SubprojectDocumentDataClass : IPM_SubprojectDocumentData, PM_SubprojectDocumentData {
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

        /// <summary>
        /// The XML text is marshalled into the call only, as a BSTR that the marshaler allocates
        /// before the call and frees after it.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)] [In()] string bstrXML);
    }
}
