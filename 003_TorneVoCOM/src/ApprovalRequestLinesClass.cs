/*
 * Declares a COM-imported collection of ApprovalRequestLine objects; every method is an extern
 * stub that the runtime forwards to the COM server. Strings cross as BSTR and objects as interface
 * pointers. Callers reach lines through Item or foreach, create one with Add, and write the
 * collection out with the XML methods. A failing HRESULT from the server surfaces as a .NET
 * exception, because none of the methods preserve the signature.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// TypeLibType 2 marks the coclass as creatable, and the Guid is the CLSID that new passes to
    /// COM. ClassInterface 0 generates no class interface, so callers go through the interfaces
    /// listed on the class.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("FD7AA643-4DD4-4E5C-AC36-C0B782A6A3E4")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalRequestLinesClass : IApprovalRequestLines, ApprovalRequestLines, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard new-enum ID. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the lines. TypeLibFunc 1
        /// marks the method restricted, so it is hidden from scripting browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute( global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof( global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler ) )]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch ID 0 makes Item the default member, in step with DefaultMember on the class.
        /// The index travels as a VARIANT, so whether it is read as a position or a key is up to
        /// the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual extern global::TorneVoCOM.ApprovalRequestLine Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// The new line comes back as an interface pointer; this declaration fixes nothing about
        /// its initial contents.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::TorneVoCOM.ApprovalRequestLine Add();

        /// <summary>
        /// Dispatch IDs 3 to 5 are what late-bound callers bind by, so they must match the server's
        /// type library.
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
