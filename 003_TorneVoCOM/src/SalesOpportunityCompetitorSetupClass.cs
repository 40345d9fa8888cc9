/*
 * A COM class that can be created from .NET and moves its state through XML. ToXMLFile and
 * ToXMLString write it out, FromXMLFile and FromXMLString read it in, and GetXMLSchema returns the
 * schema text.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("5CCE45B6-F63F-4CEE-9FF8-F05F0943C696")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SalesOpportunityCompetitorSetupClass : ISalesOpportunityCompetitorSetup, SalesOpportunityCompetitorSetup
	{
		/// <summary>
		/// The file name is marshaled as a BSTR and passed in only, so the server never writes back
		/// to the caller's string.
		/// </summary>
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

		[DispId(5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
