/*
 * A COM class that can be created from .NET and carries interest setup state in and out as XML. It
 * writes through ToXMLFile or ToXMLString, reads through FromXMLFile or FromXMLString, and reports
 * its format with GetXMLSchema.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("99D4BEE7-9E10-4C05-885B-4BEA6BFB1983")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class SalesOpportunityInterestSetupClass : ISalesOpportunityInterestSetup, SalesOpportunityInterestSetup
	{
		[DispId(1)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The path is marshaled as a BSTR and passed in only.
		/// </summary>
		[DispId(4)]
		public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
