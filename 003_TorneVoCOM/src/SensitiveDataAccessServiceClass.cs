namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>SensitiveDataAccessServiceClass</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8044EB84-3001-4F0C-A59C-30A1D7A8689F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class SensitiveDataAccessServiceClass : ISensitiveDataAccessService, SensitiveDataAccessService {
        
        /// <summary>GetDataInterface</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] SensitiveDataAccessServiceDataInterfaces enumMSDI);
        
        /// <summary>GetDataInterfaceFromXMLFile</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>GetDataInterfaceFromXMLString</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>Access</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern SensitiveDataAccess Access([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SensitiveDataAccess pISensitiveDataAccess);
        
        /// <summary>IsDataSensitive</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern DataSensitiveStatus IsDataSensitive([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SensitiveDataAccess pISensitiveDataAccess);
    }
    
    /// <summary>SensitiveDataAccessServiceDataInterfaces</summary>
    [System.Runtime.InteropServices.GuidAttribute("C352A4F4-428F-4967-A2B7-5E70A40E513E")]
    public enum SensitiveDataAccessServiceDataInterfaces {
        
        /// <summary>sdasSensitiveDataAccess</summary>
        sdasSensitiveDataAccess,
        
        /// <summary>sdasDataSensitiveStatus</summary>
        sdasDataSensitiveStatus,
    }
}
