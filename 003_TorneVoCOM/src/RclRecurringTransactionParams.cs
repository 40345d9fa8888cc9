/*
 * Declares a dispatch-only COM interface for one recurring-transaction parameters object. The
 * unmanaged component can write it out as XML to a file or a string, load it back from either, or
 * describe it with an XML schema.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport, Guid("343E881F-0E6D-4DF5-A8E1-65380AD77ECA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RclRecurringTransactionParams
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
