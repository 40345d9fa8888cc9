/*
 * Binds a managed class to a native COM collection of parameter objects. Callers can index it, add
 * to it, enumerate it with foreach and export it as XML. The runtime sends every extern call
 * through COM, so the collection's contents and index rules are set by the native object made from
 * the Guid.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), Guid("6A7EADE5-52DE-4B0A-AFC5-1093FB7D0C85"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmailGroupParamsCollectionClass : IEmailGroupParamsCollection, EmailGroupParamsCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum slot. The named custom marshaler exposes the native
        /// IEnumVARIANT as an IEnumerator, and TypeLibFunc flag 1 marks the method restricted.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the default member, which DefaultMember("Item") names for late binding. The
        /// index is marshaled as a VARIANT, so numeric and string keys both cross, and the server
        /// decides which it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmailGroupParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmailGroupParams Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
