/*
 * Wraps a COM object whose members each move one BSTR in or out, and declares
 * DataSensitiveStatusEnum alongside it. new creates the object from the Guid CLSID, and every
 * extern call is forwarded there. ClassInterface 0 and TypeLibType 2 mean no runtime class
 * interface is exposed and the coclass is creatable. The enum's numbers must match the COM side
 * exactly, because only the integer crosses the boundary.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DataSensitiveStatusClass coclass exposes the following interfaces:
    ///- DataSensitiveStatus
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("DB17021C-90C4-11E8-9EB6-529269FB1459")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DataSensitiveStatusClass : IDataSensitiveStatus, DataSensitiveStatus {
        
        /// <summary>
        /// Dispatch id 1, with one input-only BSTR. A failure HRESULT is rethrown as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns one BSTR, copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Dispatch id 3, taking no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Dispatch id 4, with an input-only BSTR argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Dispatch id 5. A null argument goes across as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    ///DataSensitiveStatusEnum
    ///</summary>
    [System.Runtime.InteropServices.GuidAttribute("7EE51F00-90C0-11E8-9EB6-529269FB1459")]
    public enum DataSensitiveStatusEnum {
        
        /// <summary>
        /// Values run from 0 through 5 with explicit numbers. Changing any of them would make
        /// managed and COM code disagree about which case is meant.
        /// </summary>
        dss_FieldNotSentive = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        dss_DataSubjectNotNaturalPerson = 1,
        
        /// <summary>
        /// Value 2.
        /// </summary>
        dss_DataSubjectIsBlockedOrErased = 2,
        
        /// <summary>
        /// Value 3.
        /// </summary>
        dss_DataIsSensitive = 3,
        
        /// <summary>
        /// Value 4.
        /// </summary>
        dss_Error = 4,
        
        /// <summary>
        /// Value 5, the highest value defined. An integer above it coming from COM would still
        /// convert to this enum type but match no named member.
        /// </summary>
        dss_TransactionIsErased = 5,
    }
}
