/*
 * Binds a creatable COM class to the ReconciliationBankStatementLine collection, and new creates
 * the component whose class identifier is the Guid below. Each member is extern with InternalCall,
 * so there is no managed code to change. Every call is forwarded to the component under the DispId
 * shown, and those numbers must match what it exposes.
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
    [DefaultMember("Item")]
    [Guid("E63D7961-125C-4C2D-A2A7-31105F13E936")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReconciliationBankStatementLinesClass : IReconciliationBankStatementLines
    {
        /// <summary>
        /// -4 is the standard new-enumerator dispatch number. FRestricted hides it from
        /// type-library browsing while foreach still reaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 marks Item as the default value member, which matches DefaultMember on the
        /// class.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ReconciliationBankStatementLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReconciliationBankStatementLine Add();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        public virtual extern string GetXMLSchema();
    }
}
