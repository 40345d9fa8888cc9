/*
 * Wraps one COM object whose methods move its contents to and from XML, either as a string or
 * through a named file, and return a schema string. Instances of this type are what
 * TaxWebSitesServiceClass takes to look up, remove or mark a default entry, and what it returns
 * from AddTaxWebSite and GetDefaultWebSite. new obtains the COM object by its GUID, and the class
 * adds no fields, so any state belongs to that object.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("6684E784-5C62-4636-B20E-8AAA5B20BBF2")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TaxWebSiteParamsClass : TaxWebSiteParams, ITaxWebSiteParams
	{
	
		/// <summary>
		/// Dispatch ids 1 to 5 have to stay matched with the type library for late-bound callers.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(1))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	
		/// <summary>
		/// The file name is marshaled as a BSTR, and server failures come back as exceptions.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// In-only BSTR, so the caller's string is left as it was.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
