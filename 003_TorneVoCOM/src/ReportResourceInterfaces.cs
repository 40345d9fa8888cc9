/*
 * Declares managed views of COM interfaces for a report layout service, a report type service and
 * their data objects, so .NET code can call a COM server through them. The two services take and
 * return parameter objects, layouts and report types, while the data objects and three collections
 * can write themselves as XML to a file or string and report an XML schema. The collections
 * enumerate through the COM new-enumerator member, are indexed by a VARIANT through Item, and grow
 * through Add. Because these are ComImport declarations, the server supplies every behaviour, and
 * the attributes here only fix GUIDs, dispatch IDs, member order and how each argument is
 * marshaled.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	#region IReportLayout_TranslationLines Interface

	/// <summary>
	/// ComImport with this GUID binds the interface to the server's interface ID. With no
	/// InterfaceType attribute it is treated as dual, so the members below must stay in the
	/// server's vtable order, and reordering, inserting or removing one would call the wrong slot.
	/// DefaultMember("Item") lets late-bound callers index the collection without naming Item.
	/// </summary>
	[ComImport]
	[Guid("33201180-255B-46DF-A8C4-E8A7E2855353")]
	[TypeLibType((short)0x1040)]
	[DefaultMember("Item")]
	public interface IReportLayout_TranslationLines : IEnumerable
	{
		/// <summary>
		/// Dispatch ID -4 is the COM new-enumerator member. The custom marshaler wraps the server's
		/// IEnumVARIANT as a .NET IEnumerator, and new hides IEnumerable.GetEnumerator so foreach
		/// goes through this marshaled version.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Dispatch ID 0 makes Item the default value member. The index crosses as a VARIANT, so
		/// which key kinds are accepted and what happens on an out-of-range index are decided by
		/// the server.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayout_TranslationLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayout_TranslationLine Add();

		/// <summary>
		/// Strings cross as BSTRs, so a null managed string reaches the server as a null BSTR.
		/// </summary>
		[DispId(3)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		/// <summary>
		/// Remove is declared only on this collection, so the layout and type parameter collections
		/// have no way to drop an element through these interfaces. A failing HRESULT surfaces as
		/// an exception, as for every method here.
		/// </summary>
		[DispId(6)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
	}

	#endregion IReportLayout_TranslationLines Interface
	#region IReportLayoutsParams Interface

	/// <summary>
	/// Same shape as the translation-line collection but without Remove, so it has one fewer vtable
	/// slot and its dispatch IDs stop at 5.
	/// </summary>
	[ComImport]
	[Guid("16209A8A-D1E6-4820-A4B4-DB43EBEE8BFA")]
	[TypeLibType((short)0x1040)]
	[DefaultMember("Item")]
	public interface IReportLayoutsParams : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayoutParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayoutParams Add();

		[DispId(3)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();
	}

	#endregion IReportLayoutsParams Interface
	#region IReportLayoutsService Interface

	/// <summary>
	/// Has no DefaultMember and no IEnumerable base. Dispatch IDs 1 to 3 produce data objects and
	/// 10 to 21 cover layout operations, while declaration order still sets the vtable slots.
	/// </summary>
	[ComImport]
	[Guid("E5CFF30C-8D7D-4F36-A505-B2BA0EC0CB21")]
	[TypeLibType((short)0x1040)]
	public interface IReportLayoutsService
	{
		/// <summary>
		/// The enum argument is passed as its underlying integer. The result is typed only as
		/// IDispatch, so callers must cast it to one of the interfaces here or use late binding.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterface([In] ReportLayoutsServiceDataInterfaces enumMSDI);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		[DispId(10)]
		void SetDefaultReport([In, MarshalAs(UnmanagedType.Interface)] DefaultReportParams ppIDefaultReportParams);

		/// <summary>
		/// Looks up a DefaultReportParams from a ReportParams, so one ReportParams can also feed
		/// GetDefaultReportLayout and GetReportLayoutList.
		/// </summary>
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DefaultReportParams GetDefaultReport([In, MarshalAs(UnmanagedType.Interface)] ReportParams pIReportParams);

		/// <summary>
		/// Returns a ReportLayoutParams, the same type that DeleteReportLayout and GetReportLayout
		/// take back.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayoutParams AddReportLayout([In, MarshalAs(UnmanagedType.Interface)] ReportLayout pIReportLayout);

		[DispId(13)]
		void DeleteReportLayout([In, MarshalAs(UnmanagedType.Interface)] ReportLayoutParams pIReportLayoutParams);

		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayout GetReportLayout([In, MarshalAs(UnmanagedType.Interface)] ReportLayoutParams pIReportLayoutParams);

		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayout GetDefaultReportLayout([In, MarshalAs(UnmanagedType.Interface)] ReportParams pIReportParams);

		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayoutsParams GetReportLayoutList([In, MarshalAs(UnmanagedType.Interface)] ReportParams pIReportParams);

		[DispId(17)]
		void UpdateLanguageReport([In, MarshalAs(UnmanagedType.Interface)] ReportLayout ppIReportLayout);

		/// <summary>
		/// The ReportLayoutParams returned here is the type DeleteReportLayoutAndMenu accepts.
		/// </summary>
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportLayoutParams AddReportLayoutToMenu([In, MarshalAs(UnmanagedType.Interface)] ReportLayout ppIReportLayout, [In, MarshalAs(UnmanagedType.BStr)] string MenuID);

		[DispId(19)]
		void DeleteReportLayoutAndMenu([In, MarshalAs(UnmanagedType.Interface)] ReportLayoutParams ppIReportLayoutParams);

		/// <summary>
		/// Returns nothing, so a failure is seen only as the COM error that the runtime turns into
		/// an exception.
		/// </summary>
		[DispId(20)]
		void Print([In, MarshalAs(UnmanagedType.Interface)] ReportLayoutPrintParams ppIReportLayoutPrintParams);

		[DispId(21)]
		void UpdatePrinterSettings([In, MarshalAs(UnmanagedType.Interface)] ReportLayout pIReportLayout);
	}

	#endregion IReportLayoutsService Interface
	#region IReportParams Interface

	/// <summary>
	/// IReportParams, IReportType, IReportTypeParams and IResource declare the same five members
	/// with the same dispatch IDs, yet each has its own GUID, so they are distinct interfaces and
	/// code written against one does not accept another.
	/// </summary>
	[ComImport]
	[Guid("0B4E873F-65FD-4638-9339-84D197CF8109")]
	[TypeLibType((short)0x1040)]
	public interface IReportParams
	{
		[DispId(1)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		/// <summary>
		/// FromXMLFile and FromXMLString take XML as input, the reverse direction of ToXMLFile and
		/// ToXMLString. The collection interfaces have no such pair.
		/// </summary>
		[DispId(4)]
		void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);

	}

	#endregion IReportParams Interface
	#region IReportType Interface

	[ComImport]
	[Guid("41776B28-16AF-4699-B4FC-475989790FB8")]
	[TypeLibType((short)0x1040)]
	public interface IReportType
	{
		[DispId(1)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[DispId(4)]
		void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);

	}

	#endregion IReportType Interface
	#region IReportTypeParams Interface

	[ComImport]
	[Guid("CF724A90-EFB8-41EB-A2C6-A8EDF1C258CE")]
	[TypeLibType((short)0x1040)]
	public interface IReportTypeParams
	{
		[DispId(1)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[DispId(4)]
		void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);

	}

	#endregion IReportTypeParams Interface
	#region IReportTypesParams Interface

	/// <summary>
	/// Same shape as IReportLayoutsParams, again with no Remove.
	/// </summary>
	[ComImport]
	[Guid("343A6016-2B36-4522-B0E9-477A062EF6DB")]
	[TypeLibType((short)0x1040)]
	[DefaultMember("Item")]
	public interface IReportTypesParams : IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportTypeParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportTypeParams Add();

		[DispId(3)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

	}

	#endregion IReportTypesParams Interface
	#region IReportTypesService Interface

	/// <summary>
	/// Dispatch IDs 1 to 3 match the layout service's data-object members, and 10 to 14 cover
	/// report type operations.
	/// </summary>
	[ComImport]
	[Guid("2DC3C9A3-A237-4DB3-A0BC-AB92D24ED68E")]
	[TypeLibType((short)0x1040)]
	public interface IReportTypesService
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterface([In] ReportTypesServiceDataInterfaces enumMSDI);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportType GetReportType([In, MarshalAs(UnmanagedType.Interface)] ReportTypeParams pIReportTypeParams);

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportTypeParams AddReportType([In, MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		[DispId(12)]
		void UpdateReportType([In, MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		/// <summary>
		/// Unlike DeleteReportLayout, this takes the full ReportType rather than the parameter
		/// object AddReportType returns.
		/// </summary>
		[DispId(13)]
		void DeleteReportType([In, MarshalAs(UnmanagedType.Interface)] ReportType pIReportType);

		/// <summary>
		/// Takes no argument, whereas GetReportLayoutList needs a ReportParams.
		/// </summary>
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportTypesParams GetReportTypeList();
	}

	#endregion IReportTypesService Interface
	#region IResource Interface

	/// <summary>
	/// Follows the same five-member XML pattern as the other data interfaces, under its own GUID.
	/// </summary>
	[ComImport]
	[Guid("6D6329A4-2887-4F7D-9928-D0EA30BE3C97")]
	[TypeLibType((short)0x1040)]
	public interface IResource
	{
		[DispId(1)]
		void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[DispId(4)]
		void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	#endregion IResource Interface
}
