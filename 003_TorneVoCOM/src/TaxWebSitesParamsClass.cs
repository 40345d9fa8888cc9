/*
 * Wraps a COM collection of TaxWebSiteParams elements; TaxWebSitesServiceClass.GetTaxWebSiteList
 * hands out one of these. Enumerating it or calling Item yields TaxWebSiteParams references that
 * can be passed back to that service's GetTaxWebSite, RemoveTaxWebSite or SetAsDefault. The class
 * carries no managed state. new creates the COM object registered under its GUID, and each extern
 * member is forwarded to it, so the element list is held on the server.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("93780531-1F63-4CD5-9F32-2A232E2679C5")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public partial class TaxWebSitesParamsClass : TaxWebSitesParams, ITaxWebSitesParams, global::System.Collections.IEnumerable
	{
	
		/// <summary>
		/// Id -4 is the standard new-enumerator slot. The custom marshaler exposes the returned
		/// IEnumVARIANT as a managed IEnumerator so foreach works, and each element is an object
		/// that has to be cast to TaxWebSiteParams. The restricted flag hides it from scripting
		/// clients.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(-4))]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)(0x0001))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
	
		/// <summary>
		/// vtIndex is marshaled as a VARIANT, so the server decides which value types select an
		/// element. An index it rejects comes back as an exception. DispId 0 marks the late-bound
		/// default member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxWebSiteParams Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	
		/// <summary>
		/// Takes no input and returns a TaxWebSiteParams reference produced by the server.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxWebSiteParams Add();
	
		/// <summary>
		/// The path goes as a BSTR with no validation on this side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The returned BSTR is copied to a managed string and freed by the marshaler.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
}
