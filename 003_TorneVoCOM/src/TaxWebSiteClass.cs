/*
 * Wraps a single COM object that can export itself as XML (returned text or a written file),
 * return a schema string, and be filled from an XML file or string. new creates the COM object
 * registered under its GUID, and every extern call is forwarded to it. The managed class therefore
 * holds nothing of its own, and calls made one after another on an instance all see the same
 * server-side state.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("051656EB-47C7-4435-B61D-D4135C235EA5")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TaxWebSiteClass : TaxWebSite, ITaxWebSite
	{
	
		/// <summary>
		/// Dispatch ids 1 to 5 must keep matching the type library for IDispatch-based callers.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(1))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	
		/// <summary>
		/// A BSTR path goes to the server; an error it reports as a failing HRESULT is thrown here
		/// as an exception.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The XML text is sent in only; the caller's string reference is not changed by the call.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
