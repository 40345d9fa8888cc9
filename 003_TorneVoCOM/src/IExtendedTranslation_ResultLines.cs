/*
 * Declares the COM collection of extended translation result lines. It matches the item line
 * collection but returns result lines: it supports foreach, indexed access, Add, Remove and XML
 * output. It offers no XML input. Each call passes through to the COM object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), Guid("49836643-1102-4273-B5DC-F4ADEC94D843"), TypeLibType((short) 0x1040)]
    public interface IExtendedTranslation_ResultLines : IEnumerable
    {
        /// <summary>
        /// The marshaler turns the enumerator that the COM object returns under the new-enum DispId
        /// into a .NET IEnumerator. The new modifier hides IEnumerable's GetEnumerator with this
        /// COM-bound version.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Item is the default member through DispId 0 and DefaultMember. Its index is sent as a
        /// VARIANT, so its accepted type and range are set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtendedTranslation_ResultLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Creates and returns a new result line. The new line is already part of the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExtendedTranslation_ResultLine Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Uses the same VARIANT index form as Item, so an index that works for lookup can also be
        /// passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
}
