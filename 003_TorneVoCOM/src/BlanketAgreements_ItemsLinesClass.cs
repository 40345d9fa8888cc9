/*
 * Wraps a COM collection of BlanketAgreements_ItemsLine objects with indexing, foreach
 * enumeration, Add, Remove and XML output. The runtime forwards every call to the COM instance.
 * Item and Remove share the same VARIANT index parameter, and Add hands back the new line wrapped
 * for managed use. The collection's contents stay in the COM object, so changes made through Add
 * or Remove are seen by later Item and enumeration calls on the same instance.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember lets late-bound callers reach Item without naming it. Constructing the class
    /// activates the COM class id from Guid, which must be registered.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("B139E51C-5D68-4216-969D-7511566847B2")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreements_ItemsLinesClass : BlanketAgreements_ItemsLines, global::TorneVoCOM.IBlanketAgreements_ItemsLines, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 marks the COM enumerator. The marshaler exposes the COM IEnumVARIANT as
        /// an IEnumerator so foreach can iterate, with items typed as object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(-4)))]
        [global::System.Runtime.InteropServices.TypeLibFunc(((global::System.Int16)(1)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// vtIndex crosses as a VARIANT typed after the boxed value. The COM object decides which
        /// index values are accepted and reports others through a failing HRESULT, which becomes an
        /// exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(0)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreements_ItemsLine Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the added line as a wrapped interface of the same type Item returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreements_ItemsLine Add();
        /// <summary>
        /// Passes the path as a BSTR to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the list's XML, converted from BSTR.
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
        /// Uses the same VARIANT index form as Item. The line is removed inside the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(6)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
    }
}
