/*
 * Declares a COM-imported collection of ApprovalStage objects, with every member implemented by
 * the COM server. Callers read a stage through Item or enumerate with foreach, create one with
 * Add, and use the XML methods on the whole collection. Returned elements are ApprovalStage
 * interface pointers, which ApprovalStageClass implements.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember and dispatch ID 0 on Item make Item the default member. TypeLibType 2 allows
    /// creation under the CLSID in the Guid.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("A0B0F43B-427F-4744-ABD3-0684090D3470")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalStagesClass : IApprovalStages, ApprovalStages, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the new-enum ID. The custom marshaler converts the server's
        /// IEnumVARIANT to an IEnumerator, which lets foreach walk the stages, and TypeLibFunc 1
        /// marks it restricted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute( global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof( global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler ) )]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is passed as a VARIANT; what values it accepts, and what it does for a missing
        /// one, are decided by the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern global::TorneVoCOM.ApprovalStage Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Returns the newly created stage as an interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::TorneVoCOM.ApprovalStage Add();

        /// <summary>
        /// Writes the collection to the named file, passed as a BSTR; a server failure becomes an
        /// exception.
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
