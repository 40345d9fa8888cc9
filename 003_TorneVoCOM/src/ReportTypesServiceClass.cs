using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ReportTypesService'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("EEDDBCFE-7934-4DE6-9B67-F43B454D3336")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ReportTypesServiceClass : IReportTypesService, ReportTypesService
	{
		// method 'GetDataInterface'
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.In] ReportTypesServiceDataInterfaces enumMSDI);

		// method 'GetDataInterfaceFromXMLFile'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'GetDataInterfaceFromXMLString'
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		// method 'GetReportType'
		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportType GetReportType([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ReportTypeParams pIReportTypeParams);

		// method 'AddReportType'
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportTypeParams AddReportType([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		// method 'UpdateReportType'
		[System.Runtime.InteropServices.DispId(12)]
		public virtual extern void UpdateReportType([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		// method 'DeleteReportType'
		[System.Runtime.InteropServices.DispId(13)]
		public virtual extern void DeleteReportType([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		// method 'GetReportTypeList'
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportTypesParams GetReportTypeList();
	}

}
