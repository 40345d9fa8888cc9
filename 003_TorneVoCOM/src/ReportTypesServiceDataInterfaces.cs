/*
 * Values for the argument of ReportTypesServiceClass.GetDataInterface, numbered 0 to 2.
 */
namespace TorneVoCOM
{


	[System.Runtime.InteropServices.Guid("2C6E40FB-9445-4287-AF7E-30699C64FC02")]
	public enum ReportTypesServiceDataInterfaces
	{
		rtsReportType = 0,
		rtsReportTypesParams = 1,
		rtsReportTypeParams = 2
	}

}
