/*
 * Wraps a COM collection of BlanketAgreements_DetailsLine objects that supports indexing, foreach
 * enumeration, appending, removing and XML output. Each member is an extern stub the runtime
 * routes to the COM object. Item and Remove both take an index passed as a VARIANT, and Add
 * returns the new line as a wrapped interface. Because the list lives on the COM side, a line
 * removed with Remove is no longer visible through Item or enumeration, as that state is held by
 * the COM object.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember points late-bound callers at Item. The Guid is the COM class id used when the
    /// class is constructed, and ClassInterface None exposes members only through the implemented
    /// interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.Guid("066F2531-FDDC-46CF-9795-BD09D7E3A4C9")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreements_DetailsLinesClass : BlanketAgreements_DetailsLines, global::TorneVoCOM.IBlanketAgreements_DetailsLines, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Standard new-enum id, restricted in the type library. The custom marshaler adapts
        /// IEnumVARIANT to IEnumerator so foreach works, with each element typed as object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(-4)))]
        [global::System.Runtime.InteropServices.TypeLibFunc(((global::System.Int16)(1)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, so an int becomes VT_I4 and a string becomes
        /// VT_BSTR. Out-of-range or unknown indexes are handled by the COM object, and a failing
        /// HRESULT becomes an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(0)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreements_DetailsLine Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the appended line as an interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreements_DetailsLine Add();
        /// <summary>
        /// The path goes to the COM object as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the whole list's XML, converted from BSTR to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(4)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text, converted from BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(5)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Takes its index as a VARIANT in the same way Item does, so a value that works with Item
        /// is passed to COM in the same form here. Removal happens in the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(6)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
    }
}
