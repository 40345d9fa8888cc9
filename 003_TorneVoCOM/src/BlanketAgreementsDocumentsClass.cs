/*
 * Wraps a COM collection of BlanketAgreementsDocument objects so that managed code can create it,
 * index it, walk it with foreach, append entries and write it out as XML. None of the methods has
 * a managed body. The runtime forwards each call to the COM object created from the class id
 * below, marshals arguments and results as the attributes say, and throws an exception when the
 * COM side returns a failing HRESULT. Item, Add and the enumerator all hand back objects of the
 * same element type, so an entry from Add can later be reached through Item or foreach.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// ComImport together with this Guid means constructing the class asks COM for an instance of
    /// that class id, so the class must be registered on the machine or construction throws a
    /// COMException. ClassInterface None means no class interface is exposed, and callers reach the
    /// members through the implemented interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Runtime.InteropServices.Guid("4B0217F3-1748-4E90-B442-C83DF84BF4B5")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreementsDocumentsClass : BlanketAgreementsDocuments, global::TorneVoCOM.IBlanketAgreementsDocuments, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the COM
        /// IEnumVARIANT in an IEnumerator, which is what lets foreach iterate the collection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(-4)))]
        [global::System.Runtime.InteropServices.TypeLibFunc(((global::System.Int16)(1)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes Item the COM default member, matching DefaultMember on the class. vtIndex
        /// crosses as a VARIANT, so an int 1 becomes VT_I4 and a string becomes VT_BSTR; which
        /// index values are valid is decided by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(0)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementsDocument Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// The new element comes back as an interface pointer wrapped in a runtime callable
        /// wrapper, typed as the same element type that Item returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementsDocument Add();
        /// <summary>
        /// bstrFileName is marshaled as a BSTR. Any failing HRESULT from the COM side is raised
        /// here as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The BSTR result is converted to a managed string, and a null BSTR arrives as null.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(4)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(5)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
