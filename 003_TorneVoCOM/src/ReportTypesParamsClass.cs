/*
 * Declares a managed wrapper over a COM collection class. Because of ComImport, constructing it
 * with new activates the COM object whose CLSID is the Guid attribute, and each extern member is
 * forwarded to that object instead of running as managed code. Elements are read through Item,
 * which takes a VARIANT index as object, or through foreach. Item is the default member for
 * late-bound callers because of DefaultMember("Item") and DispId 0. Add takes no arguments and
 * returns a ReportTypeParams, and the other members write the collection as XML or return its
 * schema.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ReportTypesParams'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("0AE67F4C-4636-4B39-AB14-B5C669FB2DF0")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMember("Item")]
	public class ReportTypesParamsClass : IReportTypesParams, ReportTypesParams, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works, and FRestricted hides the member from
		/// object browsers.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		// method 'Item'
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportTypeParams Item([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vtIndex);

		// method 'Add'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportTypeParams Add();

		// method 'ToXMLFile'
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'ToXMLString'
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		// method 'GetXMLSchema'
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}

}
