/*
 * Declares COM interfaces so that .NET code can call objects implemented by a COM server. Every
 * method is an InternalCall with no managed body, so the runtime's interop layer forwards each
 * call to the server. Three shapes recur. Collection interfaces offer an enumerator, a default
 * Item accessor, Add and XML export. Record interfaces can be written to and read from XML as a
 * file or a string. IDunningTermsService and IDynamicSystemStrings carry their own operations. The
 * dunning types connect through the service: its list call returns a collection whose Item yields
 * the same params type that its add call returns and its get and delete calls accept.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	/// <summary>
	/// The Guid is the interface identifier that a cast on the COM object asks for, so it must
	/// equal the IID in the server's type library. With no InterfaceType attribute the interface is
	/// treated as dual, so early-bound calls use vtable slots and the members must keep their
	/// declared order.
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("831AB766-3423-4E64-8EB1-42614102CDC7")]
	[DefaultMember("Item")]
	public interface IDunningTermLines : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enumerator slot. The custom marshaler turns the
		/// server's IEnumVARIANT into a managed IEnumerator, so foreach works over the collection.
		/// The new modifier puts this marshaled method in place of the inherited
		/// IEnumerable.GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 together with DefaultMember makes Item the default member, so late-bound
		/// callers can index the collection directly. vtIndex is passed as a VARIANT, which means
		/// this declaration does not limit the index to a number or a key; the server decides what
		/// it accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermLine Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add takes no arguments and hands back the element as a DunningTermLine. DispId 1 is not
		/// used in this interface, so the numbering jumps from 0 to 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermLine Add();

		/// <summary>
		/// Strings marked BStr are converted to COM BSTRs for the call, and a null string is passed
		/// as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		/// <summary>
		/// Among the four collection interfaces here, only this one has Remove. It takes the same
		/// VARIANT index that Item does.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);
	}

	/// <summary>
	/// The record interfaces offer both export and import, each in a file form and a string form.
	/// GetXMLSchema returns the schema as a string, which lets the XML be checked before
	/// FromXMLString or FromXMLFile is called.
	/// </summary>
	[ComImport]
	[Guid("FD8BF391-0B78-4E71-80BF-6CA34CE66BED")]
	[TypeLibType(4160)]
	public interface IDunningTermParams
	{
		/// <summary>
		/// DispIds belong to each interface separately. ToXMLFile is DispId 1 here but DispId 3 on
		/// the collection interfaces, so the numbers cannot be copied from one interface to
		/// another.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// This collection has no Remove member. Its Item returns DunningTermParams, the type that
	/// IDunningTermsService passes to GetDunningTerm and DeleteDunningTerm.
	/// </summary>
	[ComImport]
	[Guid("E0E5F6AB-18E3-45F8-A9DA-D2AB88B08A54")]
	[TypeLibType(4160)]
	[DefaultMember("Item")]
	public interface IDunningTermsParams : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermParams Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermParams Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();
	}

	/// <summary>
	/// AddDunningTerm and UpdateDunningTerm take a full DunningTerm, while DeleteDunningTerm and
	/// GetDunningTerm take a DunningTermParams. A DunningTermParams returned by AddDunningTerm, or
	/// read from the collection that GetDunningTermList returns, is therefore of the type those two
	/// calls accept.
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("788DDDE0-9FE1-4653-8F1A-DCBFF4DD0B49")]
	public interface IDunningTermsService
	{
		/// <summary>
		/// The result is marshaled as IDispatch and typed as object. Callers must cast it or use
		/// late binding, because nothing in this declaration fixes which interface comes back for a
		/// given enumMSDI value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterface([In] DunningTermsServiceDataInterfaces enumMSDI);

		/// <summary>
		/// This call returns the same untyped IDispatch result as GetDataInterface, but takes a
		/// file name in place of the enum value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermParams AddDunningTerm([In][MarshalAs(UnmanagedType.Interface)] DunningTerm pIDunningTerm);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void UpdateDunningTerm([In][MarshalAs(UnmanagedType.Interface)] DunningTerm pIDunningTerm);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void DeleteDunningTerm([In][MarshalAs(UnmanagedType.Interface)] DunningTermParams pIDunningTermParams);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTerm GetDunningTerm([In][MarshalAs(UnmanagedType.Interface)] DunningTermParams pIDunningTermParams);

		/// <summary>
		/// Each element is reached through Item on the returned DunningTermsParams collection. That
		/// collection has no Remove, so entries are deleted through DeleteDunningTerm instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DunningTermsParams GetDunningTermList();
	}

	/// <summary>
	/// Unlike the XML-based interfaces above, this one looks records up by key, and its Update,
	/// Remove and Add return int. The declaration does not state what those values mean, so callers
	/// must read them by the server's conventions.
	/// </summary>
	[ComImport]
	[Guid("910C52B1-ABDC-409F-80EE-D6219E33497E")]
	[TypeLibType(4160)]
	public interface IDynamicSystemStrings
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// ref with In and Out makes the BSTR two-way. The string is sent to the server, and
		/// whatever the server writes back replaces the caller's variable when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SaveXML([In][Out][MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAsXML();

		/// <summary>
		/// The three string keys are positional: form id, item number, then column number. All
		/// three are strings, so the compiler cannot catch swapped arguments, and a swap silently
		/// changes the lookup. The bool result is the server's answer to that lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool GetByKey([In][MarshalAs(UnmanagedType.BStr)] string bstrFormId, [In][MarshalAs(UnmanagedType.BStr)] string bstrItemNum, [In][MarshalAs(UnmanagedType.BStr)] string bstrColNum);

		/// <summary>
		/// For late-bound callers the DispIds 7, 8 and 15, not the member order, select these
		/// methods. Early-bound calls still depend on the order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		int Update();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int Remove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		int Add();
	}

	[ComImport]
	[TypeLibType(4160)]
	[Guid("CF8DEF12-5957-4464-87BA-7FF045C65E22")]
	public interface IECMActionStatusData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	[ComImport]
	[TypeLibType(4160)]
	[Guid("8D1FC387-094F-4D8F-9923-39C694769C36")]
	public interface IECMCodeParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// This has the same layout as the other collections, over ECMCodeParams: the -4 enumerator,
	/// Item at 0, Add at 2, then XML export at 3 to 5. It has no Remove.
	/// </summary>
	[ComImport]
	[TypeLibType(4160)]
	[Guid("F9795265-CCFF-46F8-9C47-83190C04CAB7")]
	[DefaultMember("Item")]
	public interface IECMCodeParamsCollection : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ECMCodeParams Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ECMCodeParams Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();
	}

	/// <summary>
	/// IEWBTransporter and IEWBTransporterParams declare identical members and DispIds, and only
	/// their Guids tell them apart. A cast to either one succeeds or fails depending on which IID
	/// the server object answers to.
	/// </summary>
	[ComImport]
	[Guid("D38C54FC-A7E4-49BD-BD48-EACDD25AC5D6")]
	[TypeLibType(4160)]
	public interface IEWBTransporter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	[ComImport]
	[TypeLibType(4160)]
	[Guid("BBF8902E-B6B3-4149-B22D-4164E046559A")]
	public interface IEWBTransporterParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void FromXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([In][MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// Item and Add return EWBTransporterParams. Like IDunningTermsParams and
	/// IECMCodeParamsCollection, this collection offers XML export but no import and no Remove.
	/// </summary>
	[ComImport]
	[Guid("07F77E79-B0AD-44DF-852C-6F75F050F0D9")]
	[TypeLibType(4160)]
	[DefaultMember("Item")]
	public interface IEWBTransporterParamsCollection : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		EWBTransporterParams Item([In][MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		EWBTransporterParams Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();
	}
}
