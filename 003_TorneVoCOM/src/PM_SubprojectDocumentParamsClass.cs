/*
 * A runtime-callable wrapper for the COM class with the GUID below. FCanCreate lets managed code
 * create it with new, which fails if that CLSID is not registered. ClassInterfaceType.None means
 * no extra class interface is generated, so callers work through the two listed interfaces. Each
 * extern method forwards to COM, passing a single string as a BSTR either in or out.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2ADEE723-6B32-4D12-AC9C-A75CE718A5D7")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_SubprojectDocumentParamsClass : IPM_SubprojectDocumentParams, PM_SubprojectDocumentParams {
        
        /// <summary>
        /// In() marks the file name as marshaled to COM only; nothing is copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        /// <summary>
        /// DispIds 1 to 5 here mirror those of the other XML-carrying wrappers in this namespace;
        /// late-bound code depends on these exact values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema() ;
        
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrXML) ;
    }
}
