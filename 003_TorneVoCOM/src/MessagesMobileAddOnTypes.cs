/*
 * Declares enums whose explicit integer values cross the COM boundary as plain numbers, so they
 * must keep matching the native side.
 */
namespace TorneVoCOM {

	/// <summary>
	/// The GUID gives the enum a fixed identity in the type library.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("67797A49-6E1E-4663-BE0B-CD366318FB16")]
	public enum MobileAppReportChoiceEnum
	{
		marSystemReport = 0,
		marCustomizedReport = 1,
	}

	[System.Runtime.InteropServices.GuidAttribute("5A56432F-1580-4C1C-9CB7-67B9C7F55CC9")]
	public enum MobileAddonSettingTypeEnum
	{
		mastModule = 0,
		mastHome = 1,
	}

	/// <summary>
	/// MessagesServiceClass.GetDataInterface takes a value of this enum to choose which data
	/// interface it returns.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("951F299C-1508-4A34-B0AB-13A4CABF7641")]
	public enum MessagesServiceDataInterfaces
	{
		msdiMessage = 0,
		msdiMessageHeader = 1,
		msdiMessageHeaders = 2,
	}

	/// <summary>
	/// MobileAddOnSettingServiceClass.GetDataInterface takes a value of this enum to choose which
	/// data interface it returns.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("DFBB730B-27A1-49C6-9CF6-B4E6ADC8C4AF")]
	public enum MobileAddOnSettingServiceDataInterfaces
	{
		maossMobileAddOnSetting = 0,
		maossMobileAddOnSettingParamsCollection = 1,
		maossMobileAddOnSettingParams = 2,
	}

}
