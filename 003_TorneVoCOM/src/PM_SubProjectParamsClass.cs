/*
 * A managed wrapper for a COM class whose CLSID is the GUID below. Calling new on it makes the
 * runtime create that COM object, and because every method is extern, each call is forwarded to
 * the COM implementation through the two listed interfaces. The five members pass one BSTR string
 * each: the two ToXML/GetXML methods return one, and the From/file methods take one in. A failing
 * HRESULT from any call is raised in .NET as an exception.
 */
namespace TorneVoCOM {

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("36C3C708-6C17-48D0-A582-847F427953F2")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_SubprojectParamsClass : IPM_SubprojectParams, PM_SubprojectParams {
        
        /// <summary>
        /// Late-bound (IDispatch) callers reach this member by DispId 1, so the number must match
        /// the COM type library; renumbering breaks dispatch callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        /// <summary>
        /// The returned BSTR is turned into a managed string by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema() ;
        
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrXML) ;
    }
}
