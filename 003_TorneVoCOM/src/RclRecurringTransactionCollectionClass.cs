/*
 * Binds a creatable COM class to the RclRecurringTransaction collection, and constructing it with
 * new asks COM to create the object registered under the Guid below. No method has a managed body:
 * each is extern with InternalCall, so the runtime forwards the call to the component. The DispId
 * on each method is the dispatch number the component must expose for that call.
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
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("FE263116-6F42-4871-ADE8-3F2292E898E5")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class RclRecurringTransactionCollectionClass : IRclRecurringTransactionCollection
    {
        /// <summary>
        /// DispId -4 is the standard number for a new-enumerator member. FRestricted hides it from
        /// type-library browsers, but foreach still reaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes Item the default value member, which matches DefaultMember on the class.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RclRecurringTransaction Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [DispId(0x2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RclRecurringTransaction Add();

        [DispId(0x3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
