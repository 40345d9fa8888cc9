/*
 * Gives .NET callers a COM object that can write its content as XML to a file or to a string,
 * return a separate string, and load content back from a file or from XML text. All of the work
 * happens in the COM object; the CLR only marshals each call.
 */
namespace TorneVoCOM {
    /// <summary>
    /// The Guid must match the COM interface ID exactly. Members must stay in this order, because
    /// early-bound calls find each method by its vtable slot, not by name or DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [System.Runtime.InteropServices.Guid("418E7FC7-70AC-4443-B526-E3C154E6DA4B")]
    public interface IOccurenceCodeParams {
        /// <summary>
        /// InternalCall means there is no managed body; the call goes through the COM interop stub.
        /// The file name is passed as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void ToXMLFile([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's content as a BSTR, which the marshaler converts into a managed
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        /// <summary>
        /// Takes no input and returns a BSTR that is separate from the serialized content returned
        /// by DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
        
        /// <summary>
        /// Reads from the named file. If the COM object returns a failing HRESULT, the call throws
        /// a .NET exception instead of returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void FromXMLFile([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Counterpart of DispId 4 that receives the XML text itself as a BSTR instead of a file
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void FromXMLString([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
