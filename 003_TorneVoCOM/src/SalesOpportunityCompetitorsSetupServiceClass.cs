/*
 * The COM service, creatable from .NET, that adds, updates, deletes, reads and lists competitor
 * setup records. Add takes a SalesOpportunityCompetitorSetup and returns a
 * SalesOpportunityCompetitorSetupParams. Get and Delete take that params type, and the list method
 * returns a collection of those params. The three GetDataInterface methods return bare IDispatch
 * objects, picked by an enum value or made from an XML file or string.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("64D39F13-2594-4AE9-A4C1-E32EA143C3C7")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SalesOpportunityCompetitorsSetupServiceClass : ISalesOpportunityCompetitorsSetupService, SalesOpportunityCompetitorsSetupService
	{
		/// <summary>
		/// An enum value of 0, 1 or 2 picks which of the three data types comes back. The return
		/// type is object, so callers must cast it.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([In] SalesOpportunityCompetitorsSetupServiceDataInterfaces enumMSDI);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityCompetitorSetupParams AddSalesOpportunityCompetitorSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityCompetitorSetup pISalesOpportunityCompetitorSetup);

		[DispId(11)]
		public virtual extern void UpdateSalesOpportunityCompetitorSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityCompetitorSetup pISalesOpportunityCompetitorSetup);

		/// <summary>
		/// Delete takes the params type, not the full setup object.
		/// </summary>
		[DispId(12)]
		public virtual extern void DeleteSalesOpportunityCompetitorSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityCompetitorSetupParams pISalesOpportunityCompetitorSetupParams);

		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityCompetitorSetup GetSalesOpportunityCompetitorSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityCompetitorSetupParams pISalesOpportunityCompetitorSetupParams);

		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityCompetitorSetupParamsCollection GetSalesOpportunityCompetitorSetupList();
	}
}
