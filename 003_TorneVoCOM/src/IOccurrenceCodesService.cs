/*
 * Gives .NET callers a COM service that hands out data objects and offers add, update, delete, get
 * and list calls. A data object is created either from an enum value or from XML in a file or
 * string. From the signatures, Add returns an OccurenceCodeParams, which Get and Delete later
 * accept. Get turns such params back into an OccurenceCode, and GetList returns a collection of
 * params, so the params object acts as the handle between calls.
 */
namespace TorneVoCOM {
    /// <summary>
    /// The Guid must match the COM interface ID. Method order must match the vtable, even though
    /// the DispIds jump from 3 to 10.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BB817262-453B-4151-9F56-BFD987164133")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IOccurrenceCodesService {
        /// <summary>
        /// The data object comes back as IDispatch, typed here as object. The caller must cast it
        /// to the interface it expects before using it early-bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.OccurrenceCodesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Like DispId 1, but the object is built from the XML file whose name is passed as a BSTR.
        /// It is still returned untyped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Same as DispId 2, but the XML is passed as text in a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Sends an OccurenceCode and receives the params object the service returns for it; that
        /// is the value later given to Get or Delete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OccurenceCodeParams Add([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OccurenceCode pIOccurenceCode);
        
        /// <summary>
        /// Takes an OccurenceCode and returns nothing, so a failure shows up only as an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void Update([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OccurenceCode pIOccurenceCode);
        
        /// <summary>
        /// Identifies what to remove by an OccurenceCodeParams, not by an OccurenceCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void Delete([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OccurenceCodeParams pIOccurenceCodeParams);
        
        /// <summary>
        /// Takes params as the key and returns the matching OccurenceCode interface from the COM
        /// side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OccurenceCode Get([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OccurenceCodeParams pIOccurenceCodeParams);
        
        /// <summary>
        /// Returns the params as a collection, which can be walked through its DispId -4
        /// enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OccurenceCodeParamsCollection GetList();
    }
}
