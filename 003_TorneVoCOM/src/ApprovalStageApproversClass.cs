/*
 * Declares a COM-imported collection of ApprovalStageApprover objects, with every member
 * implemented by the COM server. Item fetches an approver, Add creates one, and foreach works
 * through the IEnumerable enumerator. The XML methods write or describe the whole collection.
 * Strings are BSTR and elements are interface pointers, the same interface that
 * ApprovalStageApproverClass implements.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember and dispatch ID 0 on Item together make Item the default member. TypeLibType 2
    /// makes the coclass creatable under the CLSID in the Guid.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("1BB54C50-66D7-4907-807C-92F58119C21D")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalStageApproversClass : IApprovalStageApprovers, ApprovalStageApprovers, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler adapts the server's IEnumVARIANT, found under dispatch ID -4, into
        /// an IEnumerator so that foreach can run over the approvers. Restricted (TypeLibFunc 1)
        /// hides it from browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute( global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof( global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler ) )]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is a VARIANT, so it can be a number or another value; its meaning, and the
        /// response to a missing entry, belong to the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern global::TorneVoCOM.ApprovalStageApprover Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Returns an ApprovalStageApprover interface pointer to the new element.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::TorneVoCOM.ApprovalStageApprover Add();

        /// <summary>
        /// The file name is passed as a BSTR; any server failure surfaces as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns schema text as a BSTR under dispatch ID 5, which must match the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string GetXMLSchema();
    }
}
