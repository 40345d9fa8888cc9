/*
 * The COM service, creatable from .NET, that adds, updates, deletes, reads and lists interest
 * setup records. Add takes a SalesOpportunityInterestSetup and returns a
 * SalesOpportunityInterestSetupParams. Get and Delete accept that params type, and the list method
 * returns a collection of them. The GetDataInterface methods return IDispatch objects, picked by
 * an enum value or made from an XML file or string.
 */
using System;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("108C5978-B8B4-452F-9C4E-67ECDE1AA94E")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class SalesOpportunityInterestsSetupServiceClass : ISalesOpportunityInterestsSetupService, SalesOpportunityInterestsSetupService
	{
		/// <summary>
		/// Values 0 to 2 of the enum pick the data type. The result is typed object, so the caller
		/// must cast it.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([In] SalesOpportunityInterestsSetupServiceDataInterfaces enumMSDI);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityInterestSetupParams AddSalesOpportunityInterestSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityInterestSetup pISalesOpportunityInterestSetup);

		[DispId(11)]
		public virtual extern void UpdateSalesOpportunityInterestSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityInterestSetup pISalesOpportunityInterestSetup);

		/// <summary>
		/// Delete takes the params type, not the full setup object.
		/// </summary>
		[DispId(12)]
		public virtual extern void DeleteSalesOpportunityInterestSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityInterestSetupParams pISalesOpportunityInterestSetupParams);

		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityInterestSetup GetSalesOpportunityInterestSetup([In] [MarshalAs(UnmanagedType.Interface)] SalesOpportunityInterestSetupParams pISalesOpportunityInterestSetupParams);

		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SalesOpportunityInterestSetupParamsCollection GetSalesOpportunityInterestSetupList();
	}
}
