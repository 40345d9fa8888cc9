/*
 * Binds managed code to the COM class with the GUID below. With ClassInterfaceType.None the
 * runtime builds no class interface, so calls go through the two implemented interfaces, and every
 * extern method is carried out by COM. The five members each move one BSTR, inward for the From
 * and file methods and outward for the two returning methods.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("AAB8A43F-FCDA-48C8-B542-AEF8A3E415A6")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_TimeSheetLineDataClass : IPM_TimeSheetLineData, PM_TimeSheetLineData {
        
        /// <summary>
        /// DispId 1 is what late-bound callers use, so it must match the type library.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        /// <summary>
        /// The returned BSTR is copied into a managed string by the marshaler.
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
