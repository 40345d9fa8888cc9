/*
 * Wraps a COM service object. Its one typed operation takes a DashboardPackageImportParams and
 * returns a DashboardPackageParams. The three GetDataInterface members return untyped IDispatch
 * objects, selected either by a DashboardPackagesServiceDataInterfaces value or from a string, and
 * the caller must cast them. As with the other ComImport classes, new creates the COM object from
 * the Guid CLSID, and every call is forwarded to it. Failure HRESULTs surface as exceptions.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DashboardPackagesServiceClass coclass exposes the following interfaces:
    ///- DashboardPackagesService
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("DB836AB0-9F22-422C-BA3A-873208689C81")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DashboardPackagesServiceClass : IDashboardPackagesService, DashboardPackagesService {
        
        /// <summary>
        /// The enum is passed as its integer value. The object returned as IDispatch must be cast
        /// by the caller, and an unsupported interface fails at the cast, not at this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.DashboardPackagesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Returns IDispatch from a single BSTR argument, so the caller again casts the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Same return handling as the previous member, with the string argument passed as an
        /// input-only BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Dispatch id 10 is separate from the 1–3 range used above. Both the argument and the
        /// result are COM interface pointers, with an import-params object going in and a
        /// package-params object coming out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern TorneVoCOM.DashboardPackageParams ImportDashboardPackage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.DashboardPackageImportParams pIDashboardPackageImportParams);
    }
    
    /// <summary>
    ///DashboardPackagesServiceDataInterfaces
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute("AC60E7B5-FB63-4B6C-9893-0C415360046B")]
    public enum DashboardPackagesServiceDataInterfaces {
        
        /// <summary>
        /// Explicit value 0. As a COM enum it crosses as an integer, so renumbering it would change
        /// the selection made by GetDataInterface.
        /// </summary>
        dpsDashboardPackagesParams = 0,
        
        /// <summary>
        /// Value 1, which selects the single-package params type by number.
        /// </summary>
        dpsDashboardPackageParams = 1,
        
        /// <summary>
        /// Value 2, which selects the import-params type.
        /// </summary>
        dpsDashboardPackageImportParams = 2,
    }
}
