/*
 * Wraps a COM object with the DashboardPackageParams interface. That interface is the type
 * returned by DashboardPackagesServiceClass.ImportDashboardPackage and by the Item and Add members
 * of DashboardPackagesParamsClass. As a ComImport class, new creates the COM object from the Guid
 * CLSID, and each extern method is routed to that object. ClassInterface 0 and TypeLibType 2 mean
 * no runtime class interface is exposed and the coclass is creatable. All five members carry at
 * most one BSTR in or out.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DashboardPackageParamsClass coclass exposes the following interfaces:
    ///- DashboardPackageParams
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("B18C2498-6343-4620-87B9-6C298AE9BFD9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DashboardPackageParamsClass : IDashboardPackageParams, DashboardPackageParams {
        
        /// <summary>
        /// The file name crosses as a BSTR. A failure HRESULT from the COM object becomes an
        /// exception at this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Dispatch id 2, returning one string copied from the COM-allocated BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Takes no input, so the result depends only on the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Dispatch id 4, with an input-only BSTR argument. Errors arrive as exceptions, not as
        /// return values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Dispatch id 5, again with an input-only BSTR. A null argument is sent as a null BSTR,
        /// and the COM side decides the outcome.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
