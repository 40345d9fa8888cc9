/*
 * Wraps a COM service object whose methods link three types: DNFCodeSetup, DNFCodeSetupParams and
 * DNFCodeSetupParamsCollection. The signatures show the data path. GetDNFCodeSetupList returns a
 * collection whose Item yields DNFCodeSetupParams. A DNFCodeSetupParams can be passed to
 * GetDNFCodeSetup to obtain a DNFCodeSetup, or to DeleteDNFCodeSetup. A DNFCodeSetup goes into
 * AddDNFCodeSetup, which hands back a DNFCodeSetupParams, or into UpdateDNFCodeSetup. Three
 * further methods return untyped IDispatch objects, either chosen by a
 * DNFCodeSetupServiceDataInterfaces value or built from a string.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DNFCodeSetupServiceClass coclass exposes the following interfaces:
    ///- DNFCodeSetupService
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("0B0ADBC6-6CCA-48DF-92A9-2D0633AED84B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DNFCodeSetupServiceClass : IDNFCodeSetupService, DNFCodeSetupService {
        
        /// <summary>
        /// The enum argument crosses as its 32-bit integer value. The result is marshaled as
        /// IDispatch and typed only as object, so the caller must cast it to the interface they
        /// expect, and that cast fails at runtime if the COM object does not implement it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.DNFCodeSetupServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Returns an IDispatch object like the enum overload, but chooses it from a BSTR argument
        /// instead of an enum. The caller still has to cast the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Same return handling as the two methods above. The input is a single BSTR, and null is
        /// passed as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Dispatch ids jump from 3 to 10 here, and late-bound callers rely on these values as they
        /// are. The argument and the result are both marshaled as COM interface pointers, so the
        /// caller receives a different type (DNFCodeSetupParams) from the one it passed in
        /// (DNFCodeSetup).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern TorneVoCOM.DNFCodeSetupParams AddDNFCodeSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.DNFCodeSetup pIDNFCodeSetup);
        
        /// <summary>
        /// Takes the same DNFCodeSetup interface as the add method but returns nothing. Any failure
        /// comes back only as an exception from the failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void UpdateDNFCodeSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.DNFCodeSetup pIDNFCodeSetup);
        
        /// <summary>
        /// Takes a DNFCodeSetupParams, the type that the add method and the collection's Item
        /// return, and not a DNFCodeSetup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void DeleteDNFCodeSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.DNFCodeSetupParams pIDNFCodeSetupParams);
        
        /// <summary>
        /// Takes a DNFCodeSetupParams and returns a DNFCodeSetup, the reverse of the type mapping
        /// in AddDNFCodeSetup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern TorneVoCOM.DNFCodeSetup GetDNFCodeSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.DNFCodeSetupParams pIDNFCodeSetupParams);
        
        /// <summary>
        /// Takes no arguments. The returned collection is the entry point for enumerating
        /// DNFCodeSetupParams values that can then feed the get and delete methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern TorneVoCOM.DNFCodeSetupParamsCollection GetDNFCodeSetupList();
    }
    
    /// <summary>
    ///DNFCodeSetupServiceDataInterfaces
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute("10781E06-38B7-4757-8D43-389888968C36")]
    public enum DNFCodeSetupServiceDataInterfaces {
        
        /// <summary>
        /// Values are explicit starting at 0. As a COM enum they cross as plain integers, so
        /// changing a number here would silently select a different value on the COM side.
        /// </summary>
        dnfcssDNFCodeSetup = 0,
        
        /// <summary>
        /// Value 1. Passed by integer value to GetDataInterface.
        /// </summary>
        dnfcssDNFCodeSetupParamsCollection = 1,
        
        /// <summary>
        /// Value 2, the last member declared in this enum.
        /// </summary>
        dnfcssDNFCodeSetupParams = 2,
    }
}
