/*
 * Declares a creatable COM object holding one set of approval-request parameters; each of its five
 * methods is an extern stub forwarded to the COM server. In this class, data moves through XML.
 * FromXMLFile and FromXMLString load state, ToXMLFile and ToXMLString write it out, and
 * GetXMLSchema returns schema text. Strings cross as BSTR, and server errors arrive as exceptions.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// The Guid is the CLSID used when the class is created with new; ClassInterface 0 means
    /// callers work through the listed interfaces, not a class interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("BD849811-3C0D-4850-8E56-26C12823E15C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalRequestParamsClass : IApprovalRequestParams, ApprovalRequestParams
    {
        /// <summary>
        /// The target path is handed to the server as a BSTR, and the server writes the file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the schema as a BSTR, which the runtime converts to a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Loading takes a path, while FromXMLString below takes the XML text itself; both return
        /// nothing, so a failure is seen only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
