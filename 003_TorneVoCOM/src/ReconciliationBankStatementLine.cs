/*
 * Declares a dispatch-only COM interface for one reconciliation bank statement line. The unmanaged
 * component can export it as XML to a file or a string, import it from either, or return its XML
 * schema.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("4BD6CD79-FB85-44BB-B5A1-17F7DD5B34DF")]
	public interface ReconciliationBankStatementLine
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
