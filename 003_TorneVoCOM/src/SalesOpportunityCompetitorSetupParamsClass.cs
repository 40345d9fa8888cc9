/*
 * A COM class that can be created from .NET, with the same XML round-trip members as
 * SalesOpportunityCompetitorSetupClass. ToXMLFile and ToXMLString serialize it, the two FromXML
 * methods load it, and GetXMLSchema describes the format.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("BB7C303A-1C58-4718-98BA-318FBCDB3502")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunityCompetitorSetupParamsClass : ISalesOpportunityCompetitorSetupParams, SalesOpportunityCompetitorSetupParams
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
		/// Takes the XML text itself, marshaled as a BSTR, where FromXMLFile takes a file name.
		/// </summary>
		[DispId(5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
