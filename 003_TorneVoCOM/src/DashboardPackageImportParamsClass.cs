/*
 * Wraps a COM object that the DashboardPackagesService import method takes as its only argument.
 * Constructing the class with new creates the COM object identified by the Guid CLSID, and every
 * extern member below is forwarded to it. ClassInterface 0 suppresses a runtime class interface,
 * and TypeLibType 2 marks the coclass as creatable. The five members follow one pattern: each
 * takes or returns exactly one BSTR string, and none takes more than one argument.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DashboardPackageImportParamsClass coclass exposes the following interfaces:
    ///- DashboardPackageImportParams
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("F563A16D-0B24-4D00-A668-C12DF72F6EE9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DashboardPackageImportParamsClass : IDashboardPackageImportParams, DashboardPackageImportParams {
        
        /// <summary>
        /// Dispatch id 1, with a single BSTR parameter. Because PreserveSig is absent, an error
        /// HRESULT is rethrown as a managed exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The COM side allocates the returned BSTR, and the runtime copies it into a managed
        /// string and releases the original.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Dispatch id 3. It takes no arguments and returns text produced entirely by the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Dispatch id 4. The argument is marked In only, so nothing is passed back through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The last dispatch id used in this class is 5. Late-bound callers that cache these ids
        /// break if they change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
