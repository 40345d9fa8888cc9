/*
 * Declares a dispatch-only COM interface over a set of ReconciliationJournalEntryLine objects,
 * with calls made through IDispatch. It offers enumeration, VARIANT-indexed lookup, Add, and XML
 * export or schema for the set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("F475176F-797C-4696-B185-0805F8E5B745"), DefaultMember("Item")]
	public interface ReconciliationJournalEntryLines : IEnumerable
	{
		#region Methods
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		new System.Collections.IEnumerator GetEnumerator ();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		ReconciliationJournalEntryLine Item ([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Add takes no arguments and returns a ReconciliationJournalEntryLine interface pointer
		/// rather than accepting one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		ReconciliationJournalEntryLine Add ();
		
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		#endregion
	}
}
