/*
 * Declares the managed binding for a dual COM service interface over email groups. The three
 * GetDataInterface members return IDispatch objects, which arrive as plain object and must be cast
 * or used late-bound. Get and Delete take an EmailGroupParams, Update takes an EmailGroup, and Add
 * takes an EmailGroup and returns EmailGroupParams, the type Get and Delete accept. GetList
 * returns the params collection.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CC2D0658-2F5C-4844-8D53-BAE24D183F0A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmailGroupsService {
        
        /// <summary>
        /// enumMSDI crosses as the enum's underlying integer. The result is marshaled as IDispatch,
        /// so no specific interface type is known at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.EmailGroupsServiceDataInterfaces enumMSDI);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Dispatch ids jump from 3 to 10 and must match the server's type library exactly. They
        /// differ from IEmployeeIDTypeService, where Add is 10 and Get is 13, so ids should not be
        /// copied between the two services.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmailGroup Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmailGroupParams pIEmailGroupParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmailGroupParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmailGroup pIEmailGroup);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmailGroup pIEmailGroup);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EmailGroupParams pIEmailGroupParams);
        
        /// <summary>
        /// GetList takes no filter and returns the whole EmailGroupParamsCollection wrapper, which
        /// can be iterated with foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.EmailGroupParamsCollection GetList();
    }
}
