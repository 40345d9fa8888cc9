/*
 * Declares the COM dual interface of the form-preferences service, which handles column
 * preferences. Apart from the three factory calls that return untyped IDispatch objects,
 * GetColumnsPreferences takes a ColumnsPreferencesParams and returns a ColumnsPreferences.
 * UpdateColumnsPreferences takes one of each, so an object read with some params can be changed
 * and passed back with them.
 */
#pragma warning disable 1591

namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID used in QueryInterface, member order sets the vtable slots, and
    /// the DispIds are what late-bound callers invoke. All three must match the server's type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("177775C1-0633-42DE-8711-AF5D5DD650D8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IFormPreferencesService
    {
        
        /// <summary>
        /// The enum travels as its integer value. The IDispatch result needs a cast, which throws
        /// InvalidCastException if the object lacks that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.FormPreferencesServiceDataInterfaces enumMSDI);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.ColumnsPreferences GetColumnsPreferences([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ColumnsPreferencesParams pIColumnsPreferencesParams);
        
        /// <summary>
        /// The params come first and the preferences second. Nothing is returned, so a rejected
        /// update shows up only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void UpdateColumnsPreferences([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ColumnsPreferencesParams pIColumnsPreferencesParams, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ColumnsPreferences pIColumnsPreferences);
    }
}
#pragma warning restore 1591
