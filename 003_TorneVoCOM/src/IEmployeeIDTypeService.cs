/*
 * Declares the managed binding for a dual COM service interface over employee ID types. The
 * GetDataInterface members return IDispatch objects typed only as object. Add takes an
 * EmployeeIDType and returns EmployeeIDTypeParams, Get and Delete take those params, Update takes
 * the full object, and GetList returns the params collection.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    /// ComImport and the GUID attach this declaration to the existing COM interface. Member order
    /// fixes the vtable slots, so the order below must match the server's.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6B7F9C14-6E99-4405-8796-51F1EF735889")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeIDTypeService {
        
        /// <summary>
        /// The enum argument crosses as its underlying integer. The result is marshaled as
        /// IDispatch, so callers cast it or use it late-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.EmployeeIDTypeServiceDataInterfaces enumMSDI);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Ids here run Add 10, Update 11, Delete 12 and Get 13, unlike IEmailGroupsService, where
        /// Get is 10 and Delete is 13, so ids should not be copied from one service to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmployeeIDTypeParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmployeeIDType pIEmployeeIDType);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmployeeIDType pIEmployeeIDType);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmployeeIDTypeParams pIEmployeeIDTypeParams);
        
        /// <summary>
        /// Get takes the same EmployeeIDTypeParams type that Add returns and Delete accepts, and
        /// returns the full EmployeeIDType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmployeeIDType Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmployeeIDTypeParams pIEmployeeIDTypeParams);
        
        /// <summary>
        /// GetList takes no filter and returns the EmployeeIDTypeParamsCollection wrapper, which
        /// can be iterated with foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmployeeIDTypeParamsCollection GetList();
    }
}
