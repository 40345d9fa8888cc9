/*
 * Wraps the creatable COM service that stores mobile add-on settings. AddMobileAddOnSetting takes
 * a setting and returns a MobileAddOnSettingParams object. That params object, or one from
 * GetMobileAddOnSettingList, is what GetMobileAddOnSetting and DeleteMobileAddOnSetting take back.
 * UpdateMobileAddOnSetting takes the setting object itself. GetDataInterface and its XML variants
 * return untyped IDispatch objects that callers cast, with the kind chosen by
 * MobileAddOnSettingServiceDataInterfaces. All members are extern InternalCall.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// Bound by GUID with no generated class interface, reached through IMobileAddOnSettingService
	/// and MobileAddOnSettingService.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5A9911F0-2178-4A48-910C-9D3F032D821C")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class MobileAddOnSettingServiceClass : IMobileAddOnSettingService, MobileAddOnSettingService
    {

		// Methods
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.MobileAddOnSettingServiceDataInterfaces enumMSDI);
		

		/// <summary>
		/// Builds a data object from the XML in the named file. The result comes back as a plain
		/// object that must be cast to the expected interface.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Same as GetDataInterfaceFromXMLFile, with the XML passed directly as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// Takes a parameter object and returns the matching setting. Failures reach the caller as
		/// exceptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		public virtual extern MobileAddOnSetting GetMobileAddOnSetting([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MobileAddOnSettingParams pIMobileAddOnSettingParams);

		/// <summary>
		/// The setting goes in and a MobileAddOnSettingParams comes out. Keep that object for later
		/// GetMobileAddOnSetting or DeleteMobileAddOnSetting calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MobileAddOnSettingParams AddMobileAddOnSetting([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MobileAddOnSetting pIMobileAddOnSetting);
		

		/// <summary>
		/// Takes the setting object itself, not its parameters, and returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void UpdateMobileAddOnSetting([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MobileAddOnSetting pIMobileAddOnSetting);
		

		/// <summary>
		/// Takes the parameter object, as GetMobileAddOnSetting does, and returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		public virtual extern void DeleteMobileAddOnSetting([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MobileAddOnSettingParams pIMobileAddOnSettingParams);
		

		/// <summary>
		/// Returns the parameter objects as a MobileAddOnSettingParamsCollection. Its entries can
		/// be passed to GetMobileAddOnSetting or DeleteMobileAddOnSetting.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MobileAddOnSettingParamsCollection GetMobileAddOnSettingList();

	}
}
