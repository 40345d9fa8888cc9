/*
 * Exposes a COM service for blanket agreements, and the runtime forwards every call to the
 * registered COM object. Data objects are obtained from GetDataInterface by enum value, or from
 * XML, and come back as untyped IDispatch objects that the caller casts. The signatures chain
 * together. AddBlanketAgreement takes a BlanketAgreement and returns a BlanketAgreementParams.
 * That same Params type, also found as the elements of the collection from
 * GetBlanketAgreementList, is what GetBlanketAgreement, CancelBlanketAgreement and
 * GetRelatedDocuments take. Failing HRESULTs surface as exceptions rather than return codes.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// ClassInterface None and ComImport mean construction goes through COM with the class id
    /// below, and calls dispatch through IBlanketAgreementsService.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("B9614205-7D1D-4EEC-9E2E-B1F6F1ACE50F")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreementsServiceClass : BlanketAgreementsService, global::TorneVoCOM.IBlanketAgreementsService
    {
        /// <summary>
        /// The IDispatch result is typed as object, so the caller must cast it to a data interface.
        /// If the COM object behind it does not support that interface, the cast throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(1)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.In] global::TorneVoCOM.BlanketAgreementsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// The file name crosses as a BSTR. The returned IDispatch object is untyped and must be
        /// cast just like GetDataInterface's result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Takes the XML text itself rather than a path. The result is again an untyped IDispatch
        /// that needs a cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// The agreement is passed as a COM interface pointer. The returned Params object has the
        /// type that GetBlanketAgreement, CancelBlanketAgreement and GetRelatedDocuments accept.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(10)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementParams AddBlanketAgreement([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.BlanketAgreement pIBlanketAgreement);
        /// <summary>
        /// Returns nothing, so success is known only by the absence of an exception from a failing
        /// HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(11)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateBlanketAgreement([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.BlanketAgreement pIBlanketAgreement);
        /// <summary>
        /// Takes a Params object, such as one returned by AddBlanketAgreement or taken from
        /// GetBlanketAgreementList, and returns a BlanketAgreement, the same type that
        /// AddBlanketAgreement and UpdateBlanketAgreement take.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(12)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreement GetBlanketAgreement([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
        /// <summary>
        /// Takes no arguments. The returned collection can be enumerated with foreach or indexed,
        /// and its elements fit the Params parameters of the neighbouring calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(13)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementsParams GetBlanketAgreementList();
        /// <summary>
        /// Void, like UpdateBlanketAgreement, so the caller learns of failure only through an
        /// exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(14)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CancelBlanketAgreement([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
        /// <summary>
        /// Returns a BlanketAgreementsDocuments collection for the given Params, which can be
        /// indexed, enumerated or serialized to XML.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(15)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementsDocuments GetRelatedDocuments([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
    }
}
