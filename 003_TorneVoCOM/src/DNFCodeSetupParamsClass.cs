/*
 * Wraps a COM object in a .NET class, with the CLSID given in the Guid attribute below. Because
 * the class is marked ComImport, `new DNFCodeSetupParamsClass()` asks COM to create that object.
 * Each extern method then runs on the COM side; the runtime forwards the call to the object and
 * runs no managed body. ClassInterface value 0 means the runtime exposes no class interface of its
 * own, and TypeLibType 2 marks the coclass as creatable. All five methods move one string across
 * the boundary: three take a string and return nothing, and two take nothing and return a string.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DNFCodeSetupParamsClass coclass exposes the following interfaces:
    ///- DNFCodeSetupParams
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("F4B554B0-CBF3-4258-89E5-F94FB08E463C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DNFCodeSetupParamsClass : IDNFCodeSetupParams, DNFCodeSetupParams {
        
        /// <summary>
        /// Dispatch id 1. The managed string is marshaled to a BSTR for the call. Without
        /// PreserveSig, a failure HRESULT from the COM side becomes a .NET exception, not a return
        /// code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR the COM method returns is copied into a managed string. Late-bound callers find
        /// this member by dispatch id 2, so the number must keep matching the type library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Takes no input and returns a BSTR under dispatch id 3. Its content comes entirely from
        /// the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Input-only BSTR argument under dispatch id 4. Any failure reported by the COM side
        /// reaches the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Dispatch id 5, with the same marshaling as the file-name method above it. Passing null
        /// sends a null BSTR, and the COM side decides how to handle that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
