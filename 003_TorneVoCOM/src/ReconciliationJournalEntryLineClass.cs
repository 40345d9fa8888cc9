/*
 * Binds the creatable COM class for a reconciliation journal entry line, and new creates the
 * component registered under the Guid below. The runtime forwards each extern InternalCall method
 * to that component by its DispId, numbered 1 to 5.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;
namespace TorneVoCOM
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("5C0CB783-24F0-4071-B43B-1E1286A8354F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ReconciliationJournalEntryLineClass : IReconciliationJournalEntryLine
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// The schema returns as a BSTR that is marshaled into a managed string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
