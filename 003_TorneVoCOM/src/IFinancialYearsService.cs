/*
 * Declares the managed view of a COM dual interface for a financial-year service, so .NET code can
 * call an object the COM server creates, either through its vtable or late-bound through
 * IDispatch. Three factory calls hand back data objects as untyped IDispatch. The record calls
 * pair a FinancialYear entity with a FinancialYearParams value: adding returns a params value of
 * the type that get and delete accept, and listing returns a params collection. A failing HRESULT
 * from any call surfaces as a managed exception, since no method preserves the signature.
 */
#pragma warning disable 1591

namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport makes this GUID the interface ID requested through QueryInterface, so it must
    /// match the server's type library. Declaration order fixes the vtable slots after the
    /// IDispatch entries, so reordering or inserting members breaks early-bound calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("58A42D29-DF69-4C14-9467-656666D09CD5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IFinancialYearsService
    {
        /// <summary>
        /// The enum is marshaled as its integer value. The result must be cast to a concrete
        /// interface, which triggers QueryInterface and throws InvalidCastException if the object
        /// lacks that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.FinancialYearsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// A null file name reaches the server as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FinancialYearParams AddFinancialYear([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FinancialYear pIFinancialYear);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void UpdateFinancialYear([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FinancialYear pIFinancialYear);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void DeleteFinancialYear([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FinancialYearParams pIFinancialYearParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FinancialYear GetFinancialYear([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FinancialYearParams pIFinancialYearParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FinancialYearsParams GetFinancialYearList();
    }
}
#pragma warning restore 1591
