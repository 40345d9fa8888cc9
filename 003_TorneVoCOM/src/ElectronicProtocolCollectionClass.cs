/*
 * Binds a managed class to a native COM collection object so .NET code can create it, read items
 * from it, add items, enumerate it with foreach and turn it into XML. No method here has a body.
 * The runtime forwards each call through COM to the native object, so how items are stored and
 * indexed, and what the XML holds, is decided by the COM server.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID the runtime uses when managed code writes new on this class.
    /// DefaultMember makes Item the member that late-bound callers reach when they index the object
    /// without naming a method.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("5F32B238-7AFF-49AD-8E4F-DCEBBDBB9096"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ElectronicProtocolCollectionClass : IElectronicProtocolCollection, ElectronicProtocolCollection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach work. TypeLibFunc flag 1
        /// marks the method restricted, so type browsers hide it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the default value member. The index travels as a VARIANT, so an int or a
        /// string both marshal, and the server alone decides which kinds it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ElectronicProtocol Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the new item as a COM interface pointer. Its state can be set through that
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ElectronicProtocol Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
