/*
 * A COM class that can be created from .NET, with the XML members shared by the other setup
 * classes. The two To methods serialize its state, the two From methods load it, and GetXMLSchema
 * returns the schema text.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B6ED00E3-ECCF-40C1-A0EE-5B3C5C22BE8B")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunityInterestSetupParamsClass : ISalesOpportunityInterestSetupParams, SalesOpportunityInterestSetupParams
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
		/// Loads from XML text held in memory, marshaled as a BSTR, where FromXMLFile reads from a
		/// file.
		/// </summary>
		[DispId(5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
