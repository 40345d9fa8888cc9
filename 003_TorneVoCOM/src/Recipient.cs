/*
 * Declares a dispatch-only COM interface for one recipient. The unmanaged component can serialize
 * it to XML as a file or a string, load it from either, or describe it with its schema.
 */
using System;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("5C9EBDA2-D0B1-487D-BEA0-DCDB44D6A56B")]
	public interface Recipient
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
