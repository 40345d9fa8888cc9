/*
 * A COM collection of SalesOpportunityInterestSetupParams that can be created from .NET. Code can
 * enumerate it with foreach, index it through Item, append to it with Add and write it out as XML.
 * It has no members for loading XML.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[DefaultMember("Item")]
	[Guid("DE04D890-B86A-47EF-AEFD-562E6187C25F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunityInterestSetupParamsCollectionClass : ISalesOpportunityInterestSetupParamsCollection, SalesOpportunityInterestSetupParamsCollection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator slot. The custom marshaler adapts the server's
		/// enumerator to IEnumerator, and TypeLibFunc flag 1 hides the member in type browsers.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 together with DefaultMember makes Item the default member. The index travels as
		/// a VARIANT, so the COM server checks its type.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityInterestSetupParams Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityInterestSetupParams Add();

		[DispId(3)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
