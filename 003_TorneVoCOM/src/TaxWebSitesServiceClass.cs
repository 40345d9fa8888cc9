/*
 * Wraps a COM service object that works with collections and single entries through the other
 * TorneVoCOM wrappers rather than with raw values. GetTaxWebSiteList and GetDefaultWebSite return
 * TaxWebSitesParams or TaxWebSiteParams references. A TaxWebSiteParams reference passed to
 * GetTaxWebSite yields a TaxWebSite, and a TaxWebSite goes into AddTaxWebSite, which returns a
 * TaxWebSiteParams, or into UpdateTaxWebSite. The GetDataInterface methods return late-bound
 * objects chosen by enum value or built from XML. The class holds no fields: new creates the COM
 * object by its GUID, and every call is forwarded there, so the stored entries and the default are
 * server state.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("1AF6323B-193A-4A12-A001-67993DA9310E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TaxWebSitesServiceClass : TaxWebSitesService, ITaxWebSitesService
	{
	
		/// <summary>
		/// The result is marshaled as IDispatch and typed object, so the caller has to cast it to
		/// the wrapper that fits the enum value it passed. A cast to an interface the object does
		/// not implement fails with InvalidCastException.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(1))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] global::TorneVoCOM.TaxWebSitesServiceDataInterfaces enumMSDI);
	
		/// <summary>
		/// The file name travels as a BSTR, and the object comes back as IDispatch typed object.
		/// The caller casts it to the expected interface, and a failed load or a wrong cast shows
		/// up as an exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Same IDispatch-to-object return as the file overload, but the XML text itself is sent in
		/// as a BSTR.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
	
		/// <summary>
		/// Takes a TaxWebSiteParams reference, for example one obtained from GetTaxWebSiteList or
		/// GetDefaultWebSite, and returns a TaxWebSite interface reference.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000a))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxWebSite GetTaxWebSite([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
	
		/// <summary>
		/// Returns a TaxWebSiteParams reference that can be fed to GetTaxWebSite, RemoveTaxWebSite
		/// or SetAsDefault later.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000b))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern global::TorneVoCOM.TaxWebSiteParams AddTaxWebSite([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.TaxWebSite pITaxWebSite);
	
		/// <summary>
		/// Returns nothing, so a failure reaches the caller only as an exception raised from the
		/// HRESULT.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000c))]
		public virtual extern void UpdateTaxWebSite([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.TaxWebSite pITaxWebSite);
	
		/// <summary>
		/// Takes the same TaxWebSiteParams kind of reference that GetTaxWebSite and SetAsDefault
		/// use.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000d))]
		public virtual extern void RemoveTaxWebSite([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
	
		/// <summary>
		/// The returned TaxWebSitesParams collection can be enumerated with foreach, and each item
		/// is cast to TaxWebSiteParams.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000e))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern global::TorneVoCOM.TaxWebSitesParams GetTaxWebSiteList();
	
		/// <summary>
		/// Passes the TaxWebSiteParams reference by interface; GetDefaultWebSite returns the same
		/// interface type.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x0000000f))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetAsDefault([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000010))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxWebSiteParams GetDefaultWebSite();
	}
}
