/*
 * Declares the COM contract for an internal reconciliation service. It hands out data objects,
 * either by enum or loaded from XML, and fetches open transactions. It also adds, reads, updates,
 * cancels, or requests approval to cancel reconciliations. The signatures chain together:
 * GetOpenTransactions yields an InternalReconciliationOpenTrans, Add turns that into an
 * InternalReconciliationParams, and that params object feeds Get, Cancel and
 * RequestApproveCancellation.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface id the COM server registers. With no InterfaceType
    /// attribute the interface is treated as dual, so declaration order fixes the vtable slots:
    /// reordering or inserting members sends calls to the wrong method.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("9B0EAC1D-B7A5-45D6-8450-1E6A366D04B6")]
    public interface IInternalReconciliationsService
    {
        /// <summary>
        /// The result is marshaled as a late-bound IDispatch whatever enumMSDI selects, so the
        /// caller must cast it to the interface that matches the value passed.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] TorneVoCOM.InternalReconciliationsServiceDataInterfaces enumMSDI);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Get takes the InternalReconciliationParams type that Add returns, so a freshly added
        /// reconciliation can be read back by passing Add's result straight in.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InternalReconciliation Get([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliationParams pIInternalReconciliationParams);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InternalReconciliationParams Add([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliationOpenTrans pIInternalReconciliationOpenTrans);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cancel([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliationParams pIInternalReconciliationParams);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorneVoCOM.InternalReconciliationOpenTrans GetOpenTransactions([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliationOpenTransParams pInternalReconciliationOpenTransParams);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliation pIInternalReconciliation);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestApproveCancellation([In, MarshalAs(UnmanagedType.Interface)] TorneVoCOM.InternalReconciliationParams pIInternalReconciliationParams);
    }
}
