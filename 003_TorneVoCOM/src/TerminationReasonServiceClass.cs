/*
 * Declares the COM termination-reason service class together with the enum that selects which
 * empty data object GetDataInterface builds. A caller obtains a TerminationReasonParams or
 * TerminationReason object, either from GetDataInterface or with data loaded by one of its XML
 * variants, sets it up, and passes it to the service. A params object identifies a record for Get
 * and Delete, and a full TerminationReason goes to Add and Update. GetList returns a
 * TerminationReasonParamsCollection. The data-interface methods return a plain IDispatch object,
 * so the caller casts the result to the type the chosen enum value names. Each method is an extern
 * call forwarded to the COM object created from the class GUID.
 */
namespace TorneVoCOM
{


    // Enumerator: TerminationReasonServiceDataInterfaces

    [global::System.Runtime.InteropServices.Guid("62080DE7-8277-4525-804D-A5111FF2A860")]
    public enum TerminationReasonServiceDataInterfaces
    {
        /// <summary>
        /// { a Termination Reason data interface
        /// }
        /// </summary>
        
        trsTerminationReason = 0,
        
        /// <summary>
        /// { a collection of Termination Reason data parmeters
        /// }
        /// </summary>
        
        trsTerminationReasonParamsCollection = 1,
        
        /// <summary>
        /// { a Termination Reason data parameter
        /// }
        /// </summary>
        
        trsTerminationReasonParams = 2,
    }


    // CoClass: TerminationReasonService

    [global::System.Runtime.InteropServices.Guid("0390131F-B84E-49DF-ABD0-FF63E0F0A297")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class TerminationReasonServiceClass : ITerminationReasonService, TerminationReasonService
    {

        #region GetDataInterface Method
        /// <summary>
        /// Get an uninitialized data interface.
        /// </summary>
        /// <param name="enumMSDI">#TorneVoCOM.TerminationReasonServiceDataInterfaces#</param>
        /// <returns>
        /// The requested data interface
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] TerminationReasonServiceDataInterfaces enumMSDI);
        #endregion



        #region GetDataInterfaceFromXMLFile Method
        /// <summary>
        /// Get a termination reason service data interface with data loaded from XML file.
        /// </summary>
        /// <param name="bstrFileName">- The XML file name (full path)</param>
        /// <returns>
        /// The requested data interface
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        #endregion



        #region GetDataInterfaceFromXMLString Method
        /// <summary>
        /// Get a termination reason service data interface with data loaded from an XML string.
        /// </summary>
        /// <param name="bstrXMLString">- The XML string</param>
        /// <returns>
        /// The requested data interface
        /// </returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        #endregion



        #region Get Method
        /// <summary>
        /// Takes a TerminationReasonParams and returns the full TerminationReason as a COM
        /// interface pointer. The params object can come from GetDataInterface with
        /// trsTerminationReasonParams, from an element of the collection GetList returns, or from
        /// the result of Add. The CRUD methods here use dispatch IDs 10 to 14, separate from the 1
        /// to 3 of the data-interface methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern TerminationReason Get([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)][global::System.Runtime.InteropServices.InAttribute()] TerminationReasonParams pITerminationReasonParams);
        #endregion



        #region Add Method
        /// <summary>
        /// Takes a complete TerminationReason and returns a TerminationReasonParams. That is the
        /// same type Get and Delete accept, so the returned object can be passed straight to them.
        /// A failure in the COM call reaches the caller as an exception rather than as a return
        /// value.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern TerminationReasonParams Add([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TerminationReason pITerminationReason);
        #endregion



        #region Update Method
        /// <summary>
        /// Update a Termination Reason.
        /// </summary>
        /// <param name="pITerminationReason">
        /// #TorneVoCOM.TerminationReason#
        /// </param>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void Update([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TerminationReason pITerminationReason);
        #endregion



        #region Delete Method
        /// <summary>
        /// Identifies the record with a TerminationReasonParams instead of a full
        /// TerminationReason, the same way Get does. The method returns nothing, so the only
        /// failure signal is the exception raised for a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TerminationReasonParams pITerminationReasonParams);
        #endregion



        #region GetList Method
        /// <summary>
        /// Takes no filter and returns a TerminationReasonParamsCollection. Each element of that
        /// collection is a TerminationReasonParams that can be handed to Get to fetch the matching
        /// full TerminationReason, or to Delete.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern TerminationReasonParamsCollection GetList();
        #endregion

    }
}
