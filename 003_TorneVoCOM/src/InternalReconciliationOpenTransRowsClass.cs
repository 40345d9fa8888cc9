/*
 * Wraps a COM collection coclass of open-transaction row objects. It supports foreach enumeration,
 * default-member indexing through Item, adding rows with Add, and exporting the collection as XML
 * to a file or string along with its schema. The runtime forwards each extern member to the COM
 * object, marshalling strings as BSTRs.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Item"), Guid("490C1DFB-4B16-4C6F-8E92-A0DAF2452DF9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class InternalReconciliationOpenTransRowsClass : IInternalReconciliationOpenTransRows, InternalReconciliationOpenTransRows, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id, and the restricted flag hides the member
        /// from browsers. The custom marshaler turns the COM IEnumVARIANT into a .NET IEnumerator
        /// for foreach.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
        public virtual extern IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Dispatch id 0 and DefaultMember make Item the default member, so collection(index) works
        /// late-bound. The index is passed as a VARIANT, so which index types are accepted is
        /// decided by the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        public virtual extern InternalReconciliationOpenTransRow Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the row the COM side creates, typed as the row interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InternalReconciliationOpenTransRow Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
    }
}
