/*
 * Binds a managed class to a native COM collection of full-name parameter objects. It offers
 * indexing, Add, foreach enumeration and XML output. Every extern method is forwarded by the
 * runtime to the COM object created from the Guid, so item storage, index rules and XML content
 * come from the server.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FA23C92A-56C1-4ABE-B2A4-BFA93B6AD707"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    public class EmployeeFullNamesParamsCollectionClass : IEmployeeFullNamesParamsCollection, EmployeeFullNamesParamsCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler presents the native
        /// IEnumVARIANT as an IEnumerator, and TypeLibFunc flag 1 marks the method restricted.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 with DefaultMember("Item") makes this the default indexer for late-bound
        /// callers. The index crosses as a VARIANT, so its type and valid range are set by the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmployeeFullNamesParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Add takes no argument and returns the new element as an interface pointer, so the caller
        /// fills it in afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmployeeFullNamesParams Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
