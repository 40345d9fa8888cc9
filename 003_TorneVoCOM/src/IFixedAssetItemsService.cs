/*
 * Declares the COM dual interface of the fixed-asset service. Besides the three factory calls that
 * return untyped IDispatch objects, every record call is keyed by a FixedAssetValuesParams. One
 * call returns a FixedAssetValuesParamsCollection whose items are FixedAssetValues, and another
 * returns the FixedAssetEndBalance. The update takes the params and an end balance, so a balance
 * read with the same params can be changed and passed back. There are no add or delete calls.
 */
#pragma warning disable 1591

namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to the server's type library. Changing the
    /// GUID, the member order or the DispIds breaks existing callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DC02BD96-FD9B-4986-A9B4-86046ABE383A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IFixedAssetItemsService
    {
        /// <summary>
        /// The enum goes over as its integer value. Cast the returned IDispatch to the wanted
        /// interface, which throws InvalidCastException when QueryInterface fails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.FixedAssetItemsServiceDataInterfaces enumMSDI);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Despite the collection's name, its items are FixedAssetValues, not params objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FixedAssetValuesParamsCollection GetAssetValuesList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FixedAssetValuesParams pIFixedAssetValuesParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FixedAssetEndBalance GetAssetEndBalance([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FixedAssetValuesParams pIFixedAssetValuesParams);
        
        /// <summary>
        /// Argument order matters: the params come first, then the balance. Both are passed as
        /// interface pointers, and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void UpdateAssetEndBalance([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FixedAssetValuesParams pIFixedAssetValuesParams, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FixedAssetEndBalance pIFixedAssetEndBalance);
    }
}
#pragma warning restore 1591
