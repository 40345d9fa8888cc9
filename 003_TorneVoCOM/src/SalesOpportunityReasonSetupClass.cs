/*
 * A COM class that can be created from .NET and moves reason setup state through XML. ToXMLFile
 * and ToXMLString write it, FromXMLFile and FromXMLString read it, and GetXMLSchema returns the
 * schema text.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5E789D08-DD00-438D-A3B0-91CAB1CEA247")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunityReasonSetupClass : ISalesOpportunityReasonSetup, SalesOpportunityReasonSetup
	{
		[DispId(1)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		[DispId(4)]
		public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML text itself is passed in as a BSTR, not a file name.
		/// </summary>
		[DispId(5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
