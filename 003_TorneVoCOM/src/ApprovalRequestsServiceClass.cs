/*
 * Declares the creatable COM service object for approval requests; all of its methods are extern
 * and run in the COM server. Three GetDataInterface variants return late-bound objects typed only
 * as IDispatch. The caller picks the kind by an ApprovalRequestsServiceDataInterfaces value, or
 * supplies XML as a file path or a string. GetApprovalRequest maps an ApprovalRequestParams to an
 * ApprovalRequest, and UpdateRequest passes an ApprovalRequest back. The three list methods each
 * return an ApprovalRequestsParams collection.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// ClassInterface 0 means the service exposes only the interfaces listed on it; the Guid is the
    /// CLSID that new uses.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("FA50FE8D-9DFF-44CD-A0D2-6FE8315B2393")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalRequestsServiceClass : IApprovalRequestsService, ApprovalRequestsService
    {
        /// <summary>
        /// The return is marshaled as IDispatch, so the managed result is a plain object. The
        /// enum's members are named after ApprovalRequest, ApprovalRequestsParams and
        /// ApprovalRequestParams, and the caller must cast the result, for example with as and a
        /// null check, before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] global::TorneVoCOM.ApprovalRequestsServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Takes a path as a BSTR rather than XML text. The signature fixes no result type, so test
        /// the returned object's type before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Same as the file variant, but the argument is the XML text itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Dispatch IDs jump from 3 to 10 here. Late-bound callers bind by these exact numbers, so
        /// they must stay as the server defines them. The request is passed in as an interface
        /// pointer and nothing is returned, so any failure shows up only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void UpdateRequest([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ApprovalRequest pIApprovalRequest);

        /// <summary>
        /// Takes the parameters as an ApprovalRequestParams interface, which
        /// ApprovalRequestParamsClass implements, and returns an ApprovalRequest interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern global::TorneVoCOM.ApprovalRequest GetApprovalRequest([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.ApprovalRequestParams pIApprovalRequestParams);

        /// <summary>
        /// Takes no arguments; the result can be walked like ApprovalRequestsParamsClass, the class
        /// implementing that interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern global::TorneVoCOM.ApprovalRequestsParams GetApprovalRequestList();

        /// <summary>
        /// Same return type as GetApprovalRequestList, under dispatch ID 13; which entries it holds
        /// is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern global::TorneVoCOM.ApprovalRequestsParams GetOpenApprovalRequestList();

        /// <summary>
        /// Third list method with the same return type, under dispatch ID 14.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern global::TorneVoCOM.ApprovalRequestsParams GetAllApprovalRequestsList();
    }
}
