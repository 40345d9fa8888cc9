/*
 * Declares a COM-imported status-parameters object whose five members write it out as XML to a
 * file or a string, return an XML schema string, and read XML back from a file or a string. Each
 * member is an extern InternalCall method, so no managed body runs: the runtime forwards the call
 * to the COM object created from the class GUID. Every string parameter and return value crosses
 * the boundary as a BSTR. A failing HRESULT from the COM side is raised as a managed exception.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// TypeLibType value 2 is the FCanCreate flag, and ClassInterface value 0 is
    /// ClassInterfaceType.None, so no class interface is generated. Calling new on this ComImport
    /// class creates the COM object registered under the GUID below.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("33A595E0-A668-490E-8D9F-5BBD94927FDA")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallStatusParamsClass : IServiceCallStatusParams, ServiceCallStatusParams
    {
        /// <summary>
        /// The file name goes in only. What is written, and what happens for a missing folder or an
        /// empty name, is up to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the interop marshaler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// DispId 3 lets late-bound callers find this member by number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// FromXMLFile and FromXMLString, DispIds 4 and 5, each take one in-only BSTR and return
        /// nothing, so any effect shows only in the object's later state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
