/*
 * Declares a creatable COM object for one approver of an approval stage; each member is an extern
 * stub run by the COM server. In this class, state crosses through XML. FromXMLFile and
 * FromXMLString load it, ToXMLFile and ToXMLString emit it, and GetXMLSchema returns the schema.
 * ApprovalStageApproversClass hands out objects of this interface through Item and Add.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// TypeLibType 2 marks the coclass creatable under the CLSID in the Guid; ClassInterface 0
    /// suppresses a generated class interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("DC399818-11FD-4FC3-A46C-B9A3F35E5CD1")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class ApprovalStageApproverClass : IApprovalStageApprover, ApprovalStageApprover
    {
        /// <summary>
        /// The path goes to the server as a BSTR, and a failing HRESULT is rethrown as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// The schema returns as a BSTR, converted by the runtime to a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Takes a file path, whereas FromXMLString below takes XML text; neither returns a value,
        /// so errors show only as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
