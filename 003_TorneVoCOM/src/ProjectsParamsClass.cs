/*
 * Gives .NET code a COM-created collection of ProjectParams items. Every method is an extern call
 * that the runtime forwards to the COM class named by the Guid attribute, marshalling strings as
 * BSTRs and elements as interface pointers. Callers can create an element with Add, fetch one by
 * index through Item, walk the set with foreach, and write the whole set out as an XML file or
 * string. GetXMLSchema returns the schema text. The class declares no fields, so the collection's
 * contents live only in the COM object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5764FA3D-17B0-4CDC-80CD-6D6BB2ED446F"), DefaultMember("Item"), ClassInterface((short) 0), TypeLibType((short) 2)]
    public class ProjectsParamsClass : IProjectsParams, ProjectsParams, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator slot. The custom marshaler wraps the
        /// IEnumVARIANT that COM returns as an IEnumerator, which is what lets foreach work on this
        /// class. TypeLibFunc 1 flags the method as restricted.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 together with DefaultMember("Item") makes Item the default member. vtIndex is
        /// sent as a VARIANT, so the boxed value's type decides how the COM side reads the index.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectParams Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
