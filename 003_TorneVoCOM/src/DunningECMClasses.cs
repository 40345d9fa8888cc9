/*
 * Declares managed wrappers for COM classes and enums so that .NET code can create and call
 * objects from a COM type library. Each class is marked ComImport with a Guid, so constructing it
 * with new asks COM to create the object with that class ID. Every extern InternalCall method has
 * no managed body; the runtime routes each call to the matching member of the COM object through
 * the interfaces the class lists. Strings cross the boundary as BSTRs, interface results come back
 * as COM interface pointers, and collection indexes travel as VARIANTs. No data is kept on the
 * managed side, so all state lives in the COM objects.
 */
namespace TorneVoCOM
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
    /// <summary>
    /// TypeLibType value 2 is the FCanCreate flag, so the class can be instantiated directly.
    /// ClassInterfaceType.None means no class interface is generated, and callers work through the
    /// interfaces the class implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("8C9A31B4-0BEA-4A72-8D4E-F4C00F683E6B"), ComImport, TypeLibType((short) 2)]
	public class DunningLettersClass : IDunningLetters, DunningLetters
	{
		/// <summary>
		/// DispIds identify members for late-bound IDispatch calls and must match the numbers the
		/// COM server assigns, or late-bound callers reach the wrong member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern int Add();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern int Update();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern int Remove();
		/// <summary>
		/// The int key is passed by value. By default the bool result crosses COM as a
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern bool GetByKey([In] int lID);
		/// <summary>
		/// In and Out on a ref BSTR send the caller's string in and copy back whatever the COM
		/// method leaves there, so the variable may hold a different file name after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
		/// <summary>
		/// 0x13 is decimal 19, so the DispIds in this class run 9, 10, 11, 12, 13, 19, 20 and are
		/// not contiguous.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
		public virtual extern string GetAsXML();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
	}
	/// <summary>
	/// DispIds 1 to 5 map to the same five XML members here and in DunningTermLineClass,
	/// DunningTermParamsClass, ECMActionStatusDataClass and ECMCodeParamsClass, so a late-bound
	/// caller can use one set of numbers across all five classes.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("C56982FE-CF84-47FD-9FE3-5E983ED0C419"), ComImport, TypeLibType((short) 2)]
	public class DunningTermClass : IDunningTerm, DunningTerm
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	[ComImport, TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), Guid("AEDDBC24-5587-4895-A37D-E41F54A42A44")]
	public class DunningTermLineClass : IDunningTermLine, DunningTermLine
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// DefaultMember("Item") together with Item's DispId 0 makes Item the default member, so
	/// languages with default-property syntax can index the collection directly. Implementing
	/// IEnumerable lets C# use foreach on it.
	/// </summary>
	[ComImport, DefaultMember("Item"), Guid("8529DA4C-CD2E-4D6B-95F9-E4BE53D72883"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
	public class DunningTermLinesClass : IDunningTermLines, DunningTermLines, IEnumerable
	{
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The COM object hands back an IEnumVARIANT, which the custom
		/// marshaler wraps as an IEnumerator. TypeLibFunc value 1 is the restricted flag, which
		/// hides the member from ordinary member lists.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so the boxed value
		/// keeps its type; for example, an int 2 arrives as VT_I4 and a string as VT_BSTR. Which
		/// index types are accepted is decided by the COM object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		public virtual extern DunningTermLine Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
		/// <summary>
		/// Takes no arguments and returns an interface pointer, which is wrapped as
		/// DunningTermLine.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DunningTermLine Add();
		/// <summary>
		/// The collection's XML members sit at DispIds 3 to 5 because 0 and 2 are taken by Item and
		/// Add. Unlike the single-item classes, this wrapper declares no FromXMLFile or
		/// FromXMLString for the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// Uses the same VARIANT index form as Item.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
	}
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("7BD692D0-D375-4754-AC78-310F1035CEF8"), TypeLibType((short) 2)]
	public class DunningTermParamsClass : IDunningTermParams, DunningTermParams
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// Has the same shape as DunningTermLinesClass, but its items are DunningTermParams and it
	/// declares no Remove.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComImport, DefaultMember("Item"), TypeLibType((short) 2), Guid("FB73DAFB-EA3A-4D1B-9EFC-57F68BF26A2E")]
	public class DunningTermsParamsClass : IDunningTermsParams, DunningTermsParams, IEnumerable
	{
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		public virtual extern DunningTermParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DunningTermParams Add();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern string GetXMLSchema();
	}
	[ClassInterface(ClassInterfaceType.None), Guid("C18E808F-F2E2-4D1D-8F5F-5CCE8C2D274B"), ComImport, TypeLibType((short) 2)]
	public class DunningTermsServiceClass : IDunningTermsService, DunningTermsService
	{
		/// <summary>
		/// The result is marshaled as a bare IDispatch object, so callers must cast it to the
		/// interface they need. The enum argument is sent as its integer value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterface([In] DunningTermsServiceDataInterfaces enumMSDI);
		/// <summary>
		/// Returns an untyped IDispatch object in the same way, built from an XML file path instead
		/// of an enum value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
		/// <summary>
		/// AddDunningTerm returns the same DunningTermParams type that DeleteDunningTerm and
		/// GetDunningTerm take, and GetDunningTermList returns a collection of that type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DunningTermParams AddDunningTerm([MarshalAs(UnmanagedType.Interface), In] DunningTerm pIDunningTerm);
		/// <summary>
		/// DispIds in this class jump from 3 to 10, and they must stay as the type library defines
		/// them.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateDunningTerm([MarshalAs(UnmanagedType.Interface), In] DunningTerm pIDunningTerm);
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteDunningTerm([MarshalAs(UnmanagedType.Interface), In] DunningTermParams pIDunningTermParams);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern DunningTerm GetDunningTerm([In, MarshalAs(UnmanagedType.Interface)] DunningTermParams pIDunningTermParams);
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DunningTermsParams GetDunningTermList();
	}
	/// <summary>
	/// The members have no explicit values, so they are numbered from 0: dtsDunningTerm is 0,
	/// dtsDunningTermLines 1, dtsDunningTermLine 2, dtsDunningTermsParams 3 and
	/// dtsDunningTermParams 4. Reordering or inserting members changes the number that
	/// GetDataInterface sends.
	/// </summary>
	[Guid("07A4A7EF-00A7-4695-BFD8-8CE64F7D8E78")]
	public enum DunningTermsServiceDataInterfaces
	{
		dtsDunningTerm,
		dtsDunningTermLines,
		dtsDunningTermLine,
		dtsDunningTermsParams,
		dtsDunningTermParams
	}
	/// <summary>
	/// GetByKey here takes three BSTR strings instead of the single int used by
	/// DunningLettersClass. Add sits at DispId 15, after Update at 7 and Remove at 8.
	/// </summary>
	[Guid("EAA25EB5-36C7-4AC8-936E-6AA6CF421FDD"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
	public class DynamicSystemStringsClass : IDynamicSystemStrings, DynamicSystemStrings
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		/// <summary>
		/// As with DunningLettersClass.SaveXML, the ref file name can come back changed.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), In, Out] ref string pbstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern string GetAsXML();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string bstrFormId, [In, MarshalAs(UnmanagedType.BStr)] string bstrItemNum, [In, MarshalAs(UnmanagedType.BStr)] string bstrColNum);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern int Update();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Remove();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern int Add();
	}
	/// <summary>
	/// Implicit numbering gives ecdNormal the value 0 and ecdStatement the value 1. Those integers
	/// are what cross COM.
	/// </summary>
	[Guid("83B82E04-3278-4460-AED5-2D32BCB5A876")]
	public enum ECDPostingTypeEnum
	{
		ecdNormal,
		ecdStatement
	}
	/// <summary>
	/// The Guid is the COM class ID passed to object creation. The XML members follow the same
	/// DispId 1 to 5 layout as the other single-item classes.
	/// </summary>
	[TypeLibType((short) 2), Guid("37C9DDE2-4D3B-4299-9A8F-F17817BAF483"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class ECMActionStatusDataClass : IECMActionStatusData, ECMActionStatusData
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern string GetXMLSchema();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// The Guid is the COM class ID used when creating the object. The members use the shared
	/// DispId 1 to 5 XML layout.
	/// </summary>
	[Guid("9D4443B9-6BCC-40A9-B991-49662CE8D9FD"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType((short) 2)]
	public class ECMCodeParamsClass : IECMCodeParams, ECMCodeParams
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
	/// <summary>
	/// Has the same shape as DunningTermsParamsClass, with ECMCodeParams items: Item at DispId 0,
	/// Add at 2, XML members at 3 to 5, and no Remove declared.
	/// </summary>
	[ComImport, DefaultMember("Item"), Guid("4B10084F-3DDF-46F7-9116-5154457D9E12"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None)]
	public class ECMCodeParamsCollectionClass : IECMCodeParamsCollection, ECMCodeParamsCollection, IEnumerable
	{
		/// <summary>
		/// The DISPID_NEWENUM enumerator is wrapped by the same custom marshaler, so foreach over
		/// this collection yields its items as objects.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ECMCodeParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern ECMCodeParams Add();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern string ToXMLString();
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// Implicit numbering gives edocGenerate the value 0, edocGenerateLater 1 and edocNotRelevant
	/// 2. Inserting a member before the last would shift the values seen by COM.
	/// </summary>
	[Guid("FECE5730-13C6-4B79-BED5-5BCD1887A2BA")]
	public enum EDocGenerationTypeEnum
	{
		edocGenerate,
		edocGenerateLater,
		edocNotRelevant
	}
}
