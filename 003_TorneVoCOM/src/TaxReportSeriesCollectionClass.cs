/*
 * Wraps a COM collection of TaxReportSeries elements and exposes enumeration, lookup, appending
 * and XML output. Creating the class with new makes COM build the object registered under its
 * GUID. Every extern member is then answered by that object, so the element list and its order
 * live on the server side. The class itself has no fields, and no call needs to come before
 * another on this side.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("B69F1DD8-E760-42A1-8E55-C7078C936DB5")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public partial class TaxReportSeriesCollectionClass : TaxReportSeriesCollection, ITaxReportSeriesCollection, global::System.Collections.IEnumerable
	{
	
		/// <summary>
		/// The custom marshaler adapts the server's IEnumVARIANT, fetched through the standard
		/// new-enumerator id -4, to a managed IEnumerator, which lets foreach work. Elements come
		/// out as object; cast each to TaxReportSeries. The restricted flag keeps scripting clients
		/// from seeing the member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(-4))]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)(0x0001))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
	
		/// <summary>
		/// Because the index is a VARIANT, an int, a string or another convertible value can be
		/// passed. Which ones the server accepts, and what happens on an index out of range, are
		/// decided there and show up as an exception on failure. DispId 0 makes it the late-bound
		/// default member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TaxReportSeries Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	
		/// <summary>
		/// Returns a TaxReportSeries interface reference from the server; nothing is passed in.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		public virtual extern global::TorneVoCOM.TaxReportSeries Add();
	
		/// <summary>
		/// bstrFileName is handed over as a BSTR without checks here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The returned BSTR becomes a managed string, and the marshaler frees the original.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
}
