/*
 * A COM interop class for the CLSID given below. Instantiating it creates the COM object, and each
 * of its five extern members is routed to that object. Strings are exchanged as BSTRs:
 * FromXMLString and the file-path methods send one to COM, while ToXMLString and GetXMLSchema
 * receive one back.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("4A1F0869-83E2-4B0A-9E80-57072D93A94C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_TimeSheetDataClass : IPM_TimeSheetData, PM_TimeSheetData {
        
        /// <summary>
        /// The path string is only marshaled inward, so COM cannot change the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema() ;
        
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        /// <summary>
        /// If the COM side returns a failing HRESULT for the given XML, the runtime turns it into
        /// an exception at this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrXML) ;
    }
}
