/*
 * Declares the imported COM contract for a withholding-tax definition service. Callers get
 * late-bound data objects from an enum value, an XML file or an XML string. By type, AddWTDCode
 * returns the same WTDCodeParamsCollection that Delete accepts, and Get turns a WTDCodeParams into
 * a WTDCode.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    /// <summary>
    /// TypeLibType 0x1040 combines the dual and dispatchable flags. Calls bind to vtable slots in
    /// declaration order, so reordering or inserting members breaks the binding.
    /// </summary>
    [ComImport, Guid("75D19742-D7D5-447C-A082-7EF8E85AFFAC"), TypeLibType(0x1040)]
    public interface IWitholdingTaxDefinitionService
    {
        /// <summary>
        /// The result comes back as a bare IDispatch object, so callers must cast it or use dynamic
        /// binding to reach its members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1)]
        object GetDataInterface([In] WitholdingTaxDefinitionServiceDataInterfaces enumMSDI);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        WTDCodeParamsCollection AddWTDCode([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.WTDCode pIWTDCode);
        [DispId(11)]
        void UpdateWTDCode([MarshalAs(UnmanagedType.Interface), In] TorneVoCOM.WTDCode pIWTDCode);
        [DispId(12)]
        void Delete([MarshalAs(UnmanagedType.Interface), In] WTDCodeParamsCollection pIWTDCodeParamsCollection);
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.WTDCode Get([In, MarshalAs(UnmanagedType.Interface)] WTDCodeParams pIWTDCodeParams);
    }
}
