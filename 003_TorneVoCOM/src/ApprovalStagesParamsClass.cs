/*
 * Declares a COM-imported collection of ApprovalStageParams objects; all its members run in the
 * COM server. Item reads an element, Add creates one, and foreach enumerates through IEnumerable.
 * The XML methods serialize or describe the whole set. Elements are ApprovalStageParams interface
 * pointers, the interface ApprovalStageParamsClass implements.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// TypeLibType 2 makes the coclass creatable under the CLSID in the Guid. ClassInterface 0
    /// means callers use the listed interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("E07E71EA-0DEF-4990-A99D-C6B7407995C9")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalStagesParamsClass : IApprovalStagesParams, ApprovalStagesParams, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler wraps the IEnumVARIANT from dispatch ID -4 as an IEnumerator for
        /// foreach. Restricted (TypeLibFunc 1) hides it from type-library browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute( global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof( global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler ) )]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch ID 0 matches DefaultMember on the class. The index is a VARIANT, so its
        /// interpretation is the server's.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern global::TorneVoCOM.ApprovalStageParams Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Returns the new element as an ApprovalStageParams interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::TorneVoCOM.ApprovalStageParams Add();

        /// <summary>
        /// The file path is a BSTR; a failing HRESULT is rethrown as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns schema text under dispatch ID 5, which must agree with the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string GetXMLSchema();
    }
}
