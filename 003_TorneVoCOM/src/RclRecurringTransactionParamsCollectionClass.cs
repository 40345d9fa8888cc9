/*
 * Binds a creatable COM class to the RclRecurringTransactionParams collection, and new creates the
 * component whose class identifier is the Guid below. Each method is extern with InternalCall, so
 * there is no managed logic to change here. Every call is forwarded to the component under the
 * DispId shown, and those numbers must match what the component exposes.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;

namespace TorneVoCOM
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    [Guid("ABC3A2DE-62AE-403C-9574-012F80F785A3")]
    public class RclRecurringTransactionParamsCollectionClass : IRclRecurringTransactionParamsCollection
    {
        /// <summary>
        /// -4 is the standard new-enumerator dispatch number. FRestricted keeps it out of
        /// type-library browsing while enumeration still works.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch number 0 marks Item as the default member, so late-bound callers can index the
        /// collection directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern RclRecurringTransactionParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Add takes no arguments and returns a RclRecurringTransactionParams interface pointer
        /// rather than accepting one.
        /// </summary>
        [DispId(0x2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RclRecurringTransactionParams Add();

        [DispId(0x3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x5)]
        public virtual extern string GetXMLSchema();
    }
}
