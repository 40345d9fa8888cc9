/*
 * Declares the COM dual interface of the fiscal-printer service. Three calls create untyped data
 * objects, either by enum or from XML, and five calls get, add, update, delete and list
 * FiscalPrinter records. Lookup and delete take a FiscalPrinterParams, and add takes a
 * FiscalPrinter and returns a FiscalPrinterParams. Update takes a FiscalPrinter, and the list
 * returns a FiscalPrintersParams collection whose items are FiscalPrinterParams, so a listed item
 * can be passed back to get or delete.
 */
#pragma warning disable 1591

namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DispIds 1 to 3 and 10 to 14 are what late-bound callers invoke, and declaration order sets
    /// the vtable slots. Both must match the server's type library.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2D9E5ED7-08AC-4BC1-8ECC-2BF9B5844CA0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IFiscalPrinterService
    {
        /// <summary>
        /// Returns the object as IDispatch. Cast it to the wanted interface, which calls
        /// QueryInterface and throws InvalidCastException if the interface is unsupported.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.FiscalPrinterServiceDataInterfaces enumMSDI);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The whole XML document travels as one BSTR argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FiscalPrinter GetFiscalPrinter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FiscalPrinterParams pIFiscalPrinterParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FiscalPrinterParams AddFiscalPrinter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FiscalPrinter pIFiscalPrinter);
        
        /// <summary>
        /// Takes the whole record and returns nothing, so any rejection arrives as an exception
        /// mapped from the failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void UpdateFiscalPrinter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FiscalPrinter pIFiscalPrinter);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void DeleteFiscalPrinter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.FiscalPrinterParams pIFiscalPrinterParams);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FiscalPrintersParams GetFiscalPrinterList();
    }
}
#pragma warning restore 1591
