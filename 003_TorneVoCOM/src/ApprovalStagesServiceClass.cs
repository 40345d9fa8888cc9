namespace TorneVoCOM
{
    
    /// <summary>
    /// GetDataInterface takes this enum as its argument, and the value crosses to the COM server as
    /// a plain integer. No member has an explicit value, so members are numbered from 0 in
    /// declaration order. Inserting, removing or reordering members shifts every later number, and
    /// the server would then return a different interface than the caller asked for. The Guid ties
    /// this enum to its type-library definition, so it must not be changed or reused for another
    /// enum.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("849892DB-B687-4CCA-9AF2-97A9468911A1")]
    public enum ApprovalStagesServiceDataInterfaces
    {
        
        /// <summary>
        /// This member is 0 because it comes first. GetApprovalStage and RemoveApprovalStage take
        /// an ApprovalStageParams, so requesting this value is how a caller gets the params object
        /// those calls need. The result comes back typed as object (IDispatch), so the caller has
        /// to cast it to the expected interface.
        /// </summary>
        assdiApprovalStageParams,
        
        /// <summary>
        /// This member is 1. AddApprovalStage and UpdateApprovalStage take an ApprovalStage, so
        /// this value selects the stage object those calls need. A cast to the wrong interface
        /// fails at run time, not at compile time.
        /// </summary>
        assdiApprovalStage,
    }
    
    /// <summary>
    /// Approval stages Service
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4DEFA778-37C3-4F67-9EF9-2675EEE468F8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ApprovalStagesServiceClass : ApprovalStagesService, IApprovalStagesService
    {
        
        /// <summary>
        /// It gets different interfaces for the approval stages. It is an COM standard interface
        /// <param name="enumMSDI">Interface type</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] ApprovalStagesServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// It deserializes an approval stage service object from an XML file. It is an SAP custom method
        /// <param name="bstrFileName">String that contains the full path of the file</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// It deserializes an approval stage service object from an XML string. It is an SAP custom method
        /// <param name="bstrXMLString">XML string</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Adds an approval stage
        /// <param name="pApprovalStage">Approval stage object</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern ApprovalStageParams AddApprovalStage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ApprovalStage pApprovalStage);
        
        /// <summary>
        /// Gets an approval stage
        /// <param name="pIApprovalStageParams">Approval stage params object</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern ApprovalStage GetApprovalStage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ApprovalStageParams pIApprovalStageParams);
        
        /// <summary>
        /// Updates an approval stage
        /// <param name="pIApprovalStage">Approval stage object</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void UpdateApprovalStage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ApprovalStage pIApprovalStage);
        
        /// <summary>
        /// Removes an approval stage
        /// <param name="pIApprovalStageParams">Approval stage params object</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void RemoveApprovalStage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ApprovalStageParams pIApprovalStageParams);
        
        /// <summary>
        /// Gets the approval stage list
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern ApprovalStagesParams GetApprovalStageList();
    }
}
