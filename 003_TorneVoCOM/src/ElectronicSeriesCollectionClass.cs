/*
 * Binds a managed class to a native COM collection of series objects. It supports indexing, Add,
 * enumeration and XML output. The runtime routes each bodiless extern method through COM to the
 * object created from the Guid, so capacity, ordering and index rules belong to the server.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0561126D-01CD-453B-A5FB-6AC3C11E05D5"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class ElectronicSeriesCollectionClass : IElectronicSeriesCollection, ElectronicSeriesCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM enumerator. The marshaler changes the native IEnumVARIANT into
        /// an IEnumerator for foreach, and restricted flag 1 hides the method from type browsers.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 together with DefaultMember("Item") makes this the default indexer for late
        /// binding. vtIndex is sent as a VARIANT, and the server decides which index types and
        /// ranges are valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ElectronicSeries Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the added element as an interface pointer. No argument is passed, so the caller
        /// fills the new element in afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ElectronicSeries Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
