/*
 * Binds a creatable COM class to the ReconciliationJournalEntryLine collection, and new creates
 * the component registered under the Guid below. Every method is extern with InternalCall, so the
 * runtime forwards each call to the component under its DispId.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	[Guid("5E15C01C-F1D3-44FA-BBC6-D553F87CDF6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ReconciliationJournalEntryLinesClass : IReconciliationJournalEntryLines
	{
		/// <summary>
		/// -4 is the standard new-enumerator dispatch number. FRestricted hides it from
		/// type-library browsing while enumeration still works.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Dispatch number 0 makes Item the default member, which is what DefaultMember on the
		/// class names.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ReconciliationJournalEntryLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ReconciliationJournalEntryLine Add();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern string GetXMLSchema();
	}
}
