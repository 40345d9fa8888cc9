/*
 * Wraps one COM object and exposes its XML round trip. The To methods hand out XML as a string or
 * write it to a named file, and the From methods pass a file name or an XML string back in. As a
 * ComImport class it keeps no managed state: new creates the COM object registered under its GUID,
 * and each extern call runs in that same object. That means a From call followed by a To call on
 * one instance both act on the same server-side data.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("9B4D2E09-CE62-49C7-BF5D-0D9BC6BD9F81")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TaxReportSeriesClass : TaxReportSeries, ITaxReportSeries
	{
	
		/// <summary>
		/// Dispatch ids 1 to 5 here have to stay in step with the type library for callers that
		/// invoke through IDispatch.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(1))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(2))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		public virtual extern string GetXMLSchema();
	
		/// <summary>
		/// The path travels as a BSTR. A failure the server reports as an HRESULT comes back from
		/// this call as an exception.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(4))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// bstrXML is marshaled in only, so the caller's string is never replaced.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
