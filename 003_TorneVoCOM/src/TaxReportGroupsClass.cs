/*
 * Wraps a COM collection of TaxReportGroup elements so managed code can enumerate it, fetch or
 * append elements, and get XML text from it or write it to a file. The class has no fields or
 * method bodies. Because it is a ComImport class, creating it with new asks COM for the object
 * registered under its GUID, and each extern method is forwarded to that object. A failing HRESULT
 * from any call surfaces as an exception. State shared between calls, such as the elements added
 * so far, lives in the COM object and not in this class.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("7FD8CD14-6E6B-4B4F-801A-0155E5389896")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public partial class TaxReportGroupsClass : TaxReportGroups, ITaxReportGroups, global::System.Collections.IEnumerable
	{
	
		/// <summary>
		/// DispId -4 is the standard new-enumerator slot. The custom marshaler turns the
		/// IEnumVARIANT returned by the server into a managed IEnumerator, which is what lets
		/// foreach run over this class. Each item arrives typed as object and has to be cast to
		/// TaxReportGroup. The restricted flag hides the member from scripting clients.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(-4))]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)(0x0001))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
	
		/// <summary>
		/// DispId 0 makes this the default member for late-bound callers. vtIndex is sent as a
		/// VARIANT, so how it selects an element is decided by the server.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxReportGroup Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	
		/// <summary>
		/// No arguments cross, so the caller works with the element only through the returned
		/// TaxReportGroup reference.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		public virtual extern global::TorneVoCOM.TaxReportGroup Add();
	
		/// <summary>
		/// The name is passed as a BSTR with no check on this side, so an empty or null name
		/// reaches the server as it is.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The marshaler copies the returned BSTR into a managed string and frees the BSTR.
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
