/*
 * Declares a COM-imported collection of ApprovalRequestParams objects. It is the concrete class
 * behind the ApprovalRequestsParams interface, which the service's three list methods return. All
 * members are extern and run in the COM server. Items are read by index or key through Item, or
 * enumerated with foreach; Add creates a new element, and the XML methods serialize the whole
 * collection.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// TypeLibType 2 makes the coclass creatable under the CLSID in the Guid. DefaultMember names
    /// Item as the indexer-like default for languages that honour it.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("FB0CD2F1-E744-4CC6-8D1C-9A9ED9F533F1")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalRequestsParamsClass : IApprovalRequestsParams, ApprovalRequestsParams, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 together with the custom marshaler turns the server's IEnumVARIANT into
        /// an IEnumerator for foreach. Restricted (TypeLibFunc 1) hides it from type-library
        /// browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute( global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof( global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler ) )]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is marshaled as a VARIANT, so an int or a string can be passed; what each
        /// means, and what happens when it is out of range, is decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern global::TorneVoCOM.ApprovalRequestParams Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Returns the new element as an ApprovalRequestParams interface pointer, the same type
        /// Item yields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::TorneVoCOM.ApprovalRequestParams Add();

        /// <summary>
        /// Writes the collection to the named file, passed as a BSTR; a server-side failure becomes
        /// an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string ToXMLString();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string GetXMLSchema();
    }
}
