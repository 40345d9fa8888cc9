/*
 * Declares managed wrappers for COM classes that handle report layouts, their parameter objects,
 * print settings and translation lines, plus a service class that works on them. Each class is
 * marked ComImport with a GUID, so creating one with new asks COM for that class, and each extern
 * method has no managed body because the runtime forwards the call to the native object. The
 * collection classes expose Item as their default member at dispatch id 0 and an enumerator at id
 * -4, so late-bound callers can index and iterate them. Parameter objects move data in and out as
 * XML text or files. The service class takes these objects to add, fetch, delete, print and update
 * layouts.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	/// <summary>
	/// ReportLayoutItemsClass 
	/// </summary>
	[ComImport]
	[GuidAttribute("28729C80-FAA2-449D-8847-926D8A225E6A")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[DefaultMemberAttribute("Item")]
	public class ReportLayoutItemsClass : IReportLayoutItems, ReportLayoutItems, IEnumerable
	{
		/// <summary>
		/// Returns an enumerator over the items.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFuncAttribute((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A")]
		public virtual extern IEnumerator GetEnumerator();

		#region IReportLayoutItems Members

		/// <summary>
		/// Item sits at dispatch id 0, which matches DefaultMemberAttribute("Item") on the class,
		/// so a late-bound caller writing items(x) reaches this method. The index crosses as a
		/// VARIANT, so it can carry a number or a string, and the native object decides what it
		/// accepts.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportLayoutItem Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
		/// <summary>
		/// Add takes no arguments and returns the new element as a COM interface pointer that the
		/// runtime wraps. The native element stays alive for as long as that wrapper holds it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayoutItem Add();
		/// <summary>
		/// The file name is marshaled as a BSTR. The method returns void, so a failing write can
		/// only show up as a failing HRESULT, which the runtime raises as an exception.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// The BSTR result is converted by the marshaler into a managed string, so the caller has
		/// no native memory to free.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		/// <summary>
		/// Late-bound callers bind to these methods by dispatch number rather than by name, so
		/// renumbering ids 3 to 5 here breaks any IDispatch caller that relies on them.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		#endregion

	}

	/// <summary>
	/// ReportLayoutParamsClass 
	/// </summary>
	[ComImport]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("AC6E5992-362B-4007-8C90-1AA8DF3B3BA2")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public partial class ReportLayoutParamsClass : IReportLayoutParams, ReportLayoutParams
	{

		#region IReportLayoutParams Members

		/// <summary>
		/// Each parameter class in this file declares the same five members at dispatch ids 1 to 5:
		/// write to a file, write to a string, get a schema, read from a file and read from a
		/// string. The collection classes here declare only the writing and schema members, not the
		/// reading ones.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		/// <summary>
		/// FromXMLFile and FromXMLString are the loading counterparts of the two To methods and
		/// return nothing. A bad path or malformed input can therefore only be reported through an
		/// exception raised from the native HRESULT.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}

	/// <summary>
	/// ReportLayoutPrintParamsClass 
	/// </summary>
	[ComImport]
	[GuidAttribute("6162B662-5834-44EC-9A3A-6E36B4EB227F")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class ReportLayoutPrintParamsClass : IReportLayoutPrintParams, ReportLayoutPrintParams
	{

		#region IReportLayoutPrintParams Members

		/// <summary>
		/// Objects of this class implement ReportLayoutPrintParams, the only argument type the
		/// service's Print method takes.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// A print parameter object can be filled from XML here before it is handed to Print.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}

	/// <summary>
	/// ReportLayout_TranslationLineClass 
	/// </summary>
	[ComImport]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("E8F14B2A-6381-4A84-8BF2-A4DA70A9F684")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class ReportLayout_TranslationLineClass : IReportLayout_TranslationLine, ReportLayout_TranslationLine
	{

		#region IReportLayout_TranslationLine Members

		/// <summary>
		/// The translation line collection returns its elements typed as
		/// ReportLayout_TranslationLine, which this class implements. An element read from that
		/// collection therefore exposes the same five XML members.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}

	/// <summary>
	/// ReportLayout_TranslationLinesClass 
	/// </summary>
	[ComImport]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[DefaultMemberAttribute("Item")]
	[GuidAttribute("49ABC0B0-082C-4F04-913B-199D08444440")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class ReportLayout_TranslationLinesClass : IReportLayout_TranslationLines, ReportLayout_TranslationLines, IEnumerable
	{
		/// <summary>
		/// Returns an enumerator over the translation lines.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute((short)1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A")]
		public virtual extern IEnumerator GetEnumerator();

		#region IReportLayout_TranslationLines Members

		/// <summary>
		/// Item on the translation line collection uses the same VARIANT index convention as the
		/// other collections and returns the element as an interface pointer.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportLayout_TranslationLine Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayout_TranslationLine Add();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		/// <summary>
		/// Remove takes the same VARIANT index type as Item, at dispatch id 6. Of the three
		/// collections in this file, only this one declares a Remove method.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern  void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
		#endregion

	}

	/// <summary>
	/// ReportLayoutsParamsClass 
	/// </summary>
	[ComImport]
	[DefaultMemberAttribute("Item")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("B9580913-6CE6-48EC-84CF-E22544326D60")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class ReportLayoutsParamsClass : IReportLayoutsParams, ReportLayoutsParams, IEnumerable
	{
		/// <summary>
		/// Returns an enumerator over the report layout parameters.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute((short)1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler,MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A")]
		public virtual extern IEnumerator GetEnumerator();

		#region IReportLayoutsParams Members

		/// <summary>
		/// Item returns ReportLayoutParams, the type that GetReportLayout and DeleteReportLayout
		/// take. An element of a list from GetReportLayoutList can therefore be passed straight to
		/// those service calls.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReportLayoutParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayoutParams Add();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		#endregion

	}

	/// <summary>
	/// ReportLayoutsServiceClass 
	/// </summary>
	[ComImport]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("B11BE4C5-0512-4150-A932-336EBF71547F")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class ReportLayoutsServiceClass : IReportLayoutsService, ReportLayoutsService
	{

		#region IReportLayoutsService Members

		/// <summary>
		/// The result is marshaled as IDispatch and typed as object, so the caller must cast it to
		/// the interface that matches the enum value it passed. For example,
		/// rlsdiReportLayoutPrintParams (4) pairs with ReportLayoutPrintParams according to the
		/// enum's own comments. A cast to an interface the native object does not support throws
		/// InvalidCastException.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern  object GetDataInterface([In]ReportLayoutsServiceDataInterfaces enumMSDI);
		/// <summary>
		/// No enum is passed to this method or to GetDataInterfaceFromXMLString, so the caller
		/// learns the returned type only by casting, for example with as followed by a null check.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern  object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern  object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
		/// <summary>
		/// SetDefaultReport takes a DefaultReportParams. GetDefaultReport at id 11 returns that
		/// same type for a given ReportParams, so the two form a set/get pair.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern  void SetDefaultReport([MarshalAs(UnmanagedType.Interface), In] DefaultReportParams ppIDefaultReportParams);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  DefaultReportParams GetDefaultReport([MarshalAs(UnmanagedType.Interface), In] ReportParams pIReportParams);
		/// <summary>
		/// AddReportLayout turns a ReportLayout into ReportLayoutParams. Keep that result, because
		/// GetReportLayout, DeleteReportLayout and DeleteReportLayoutAndMenu take
		/// ReportLayoutParams, not the layout itself.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayoutParams AddReportLayout([MarshalAs(UnmanagedType.Interface), In] ReportLayout pIReportLayout);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern  void DeleteReportLayout([MarshalAs(UnmanagedType.Interface), In] ReportLayoutParams pIReportLayoutParams);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayout GetReportLayout([MarshalAs(UnmanagedType.Interface), In] ReportLayoutParams pIReportLayoutParams);
		/// <summary>
		/// GetDefaultReportLayout goes straight from ReportParams to a ReportLayout.
		/// GetReportLayoutList, declared next, takes the same ReportParams but returns a
		/// ReportLayoutsParams collection, whose items then have to go through GetReportLayout.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayout GetDefaultReportLayout([MarshalAs(UnmanagedType.Interface), In] ReportParams pIReportParams);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayoutsParams GetReportLayoutList([MarshalAs(UnmanagedType.Interface), In] ReportParams pIReportParams);
		/// <summary>
		/// UpdateLanguageReport takes a ReportLayout and returns nothing, so any outcome reaches
		/// the caller only through the layout object or through an exception.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern  void UpdateLanguageReport([MarshalAs(UnmanagedType.Interface), In] ReportLayout ppIReportLayout);
		/// <summary>
		/// The menu identifier is passed as a BSTR next to the layout. The ReportLayoutParams
		/// result has the same type that DeleteReportLayoutAndMenu at id 19 takes.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  ReportLayoutParams AddReportLayoutToMenu([MarshalAs(UnmanagedType.Interface), In] ReportLayout ppIReportLayout, [MarshalAs(UnmanagedType.BStr), In] string MenuID);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern  void DeleteReportLayoutAndMenu([MarshalAs(UnmanagedType.Interface), In] ReportLayoutParams ppIReportLayoutParams);
		/// <summary>
		/// Print takes only a print parameter object. That object can come from
		/// ReportLayoutPrintParamsClass or from GetDataInterface called with
		/// rlsdiReportLayoutPrintParams.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern  void Print([MarshalAs(UnmanagedType.Interface), In] ReportLayoutPrintParams ppIReportLayoutPrintParams);
		/// <summary>
		/// UpdatePrinterSettings, like UpdateLanguageReport, takes a ReportLayout and returns void,
		/// so failures come back only as exceptions raised from the native HRESULT.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern  void UpdatePrinterSettings([MarshalAs(UnmanagedType.Interface), In] ReportLayout pIReportLayout);
		#endregion

	}

	/// <summary>
	/// ReportLayoutsServiceDataInterfaces 
	/// </summary>
	[GuidAttribute("39738303-E813-42B3-885D-217ACE2DC3E9")	]	
	public enum ReportLayoutsServiceDataInterfaces
	{
		/// <summary>
		/// Specifying that the interface should be "DefaultReportParams" 
		/// </summary>
		rlsdiDefaultReportParams = 0,
		/// <summary>
		/// Specifying that the interface should be "ReportParams" 
		/// </summary>
		rlsdiReportParams = 1,
		/// <summary>
		/// Specifying that the interface should be "ReportLayoutParams" 
		/// </summary>
		rlsdiReportLayoutParams = 2,
		/// <summary>
		/// Specifying that the interface should be "ReportLayout" 
		/// </summary>
		rlsdiReportLayout = 3,
		/// <summary>
		/// Specifying that the interface should be "ReportLayoutPrintParams" 
		/// </summary>
		rlsdiReportLayoutPrintParams = 4,
	}

	/// <summary>
	/// ReportParamsClass 
	/// </summary>
	[ComImport]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("5B9ECA1D-2E75-42EC-BCF2-FBD84756B8B1")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class ReportParamsClass : IReportParams, ReportParams
	{

		#region IReportParams Members

		/// <summary>
		/// ReportParams is the input type for GetDefaultReport, GetDefaultReportLayout and
		/// GetReportLayoutList. Filling one of these objects from XML is one way to build that
		/// input.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// FromXMLString takes the whole document as a single BSTR argument, so no file access is
		/// needed on the caller's side.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}

	/// <summary>
	/// ReportTypeClass 
	/// </summary>
	[ComImport]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("8FA3D085-7415-4301-8262-C977EB250400")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class ReportTypeClass : IReportType, ReportType
	{

		#region IReportType Members

		/// <summary>
		/// No service method in this file takes or returns ReportType. Its only members are the
		/// five XML members shared with the other parameter classes.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// As in the other parameter classes, the load methods here return nothing and report
		/// failures only through exceptions.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}

	/// <summary>
	/// ReportTypeParamsClass 
	/// </summary>
	[ComImport]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("6A5583E4-CC36-4360-982B-135BAD6BBFD2")]
	public class ReportTypeParamsClass : IReportTypeParams, ReportTypeParams
	{

		#region IReportTypeParams Members

		/// <summary>
		/// ReportTypeParams is likewise not used by any service method in this file and declares
		/// the same five XML members at dispatch ids 1 to 5.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern  void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string ToXMLString();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  string GetXMLSchema();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern  void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// The dispatch ids 4 and 5 for the two load methods match those used by every parameter
		/// class in this file. Late-bound code can therefore call FromXMLString by number on any of
		/// these classes.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern  void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
		#endregion

	}
}
