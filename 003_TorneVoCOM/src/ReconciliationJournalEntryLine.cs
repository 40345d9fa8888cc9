/*
 * Declares a dispatch-only COM interface for one reconciliation journal entry line. The unmanaged
 * component can write it out as XML to a file or a string, load it from either, or return its XML
 * schema.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B78A8CD4-2F77-40E9-9819-E27F2DD25060")]
	public interface ReconciliationJournalEntryLine
	{
		#region Methods
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		
		void FromXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		void FromXMLString ([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
}
