/*
 * Declares .NET wrappers for COM classes, so managed code can create them with new and call them
 * through COM. No method here has a managed body: extern together with
 * MethodImplOptions.InternalCall hands each call to the runtime, which passes it to the COM object
 * behind the wrapper. The types come in two kinds. Collection classes offer an enumerator, an Item
 * accessor and an Add that returns an element interface, so callers move from a collection to its
 * elements. Element classes write themselves out as XML text or a file and can be loaded again
 * from either. Every string parameter and return value crosses as a BSTR.
 */
using System.Runtime.CompilerServices;

namespace TorneVoCOM
{
	/// <summary>
	/// The Guid is the CLSID that new hands to COM activation, so changing it points the wrapper at
	/// a different COM class or at none. TypeLibType value 2 is FCanCreate and ClassInterface value
	/// 0 is ClassInterfaceType.None. DefaultMember("Item") names Item as the default member,
	/// matching its DispId 0.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.Guid("F7DD8F87-3273-4F57-A0FA-FCC6B48A5680")]
	[global::System.Reflection.DefaultMember("Item")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_OpenIssuesCollectionClass : IPMS_OpenIssuesCollection, PMS_OpenIssuesCollection, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the COM
		/// IEnumVARIANT the object returns in an IEnumerator, and that is what lets foreach walk
		/// this collection. TypeLibFunc value 1 is FRestricted, the flag COM expects on the
		/// enumerator member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.InteropServices.TypeLibFunc((short)1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 is DISPID_VALUE, so late-bound callers reach Item as the default member.
		/// vtIndex is passed as a VARIANT, so the COM server decides which index types and ranges
		/// it accepts. A failed HRESULT from the server comes back to .NET as an exception, not as
		/// a null result.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_OpenIssueData Item([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add takes no arguments and returns the new element's interface, so any setup of the new
		/// element is done through the returned object after this call.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_OpenIssueData Add();

		/// <summary>
		/// The path in bstrFileName is passed as it stands, so a relative path is resolved by the
		/// COM server's process, not by this wrapper.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the serialized collection as a managed string converted from the BSTR the server
		/// allocates. The caller releases nothing.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// GetXMLSchema takes no input and returns its schema text as a string. It is separate from
		/// ToXMLString, so a caller who needs both makes two calls.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// Element class with no enumerator and no default member. Besides the three output members the
	/// collections also have, it adds FromXMLFile and FromXMLString, so its state can be written
	/// out and read back. The DispIds run 1 to 5 here, while the collection classes start their
	/// shared members at 2.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("47DCD600-8CA1-4A6F-BB3B-FBE58886B023")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_StageAttachementClass : IPMS_StageAttachement, PMS_StageAttachement
	{
		/// <summary>
		/// Writes this one element, not a collection, to the file named by bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// DispId 2 here, while a collection's ToXMLString uses DispId 4. Late-bound callers that
		/// call by DispId must use the number that matches the class.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for this element type as a managed string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Loads the element from the XML file at bstrFileName. Whether this replaces or merges
		/// existing state is decided by the COM server.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Same loading path as FromXMLFile, but bstrXML carries the XML text itself, not a path,
		/// so XML from ToXMLString can be passed straight back in.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// Collection whose Item and Add return PMS_StageAttachement. PMS_StageAttachementClass above
	/// implements that interface, so elements got from here offer the same XML load and save
	/// members. It has the same attributes as the other collections: FCanCreate, no class
	/// interface, Item as default member.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("62010EAD-7AB3-45C5-97F3-3C17499EDE79")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Reflection.DefaultMember("Item")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_StageAttachementsClass : IPMS_StageAttachements, PMS_StageAttachements, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Same enumerator wiring as the other collections. Removing the marshaler or the DispId -4
		/// would stop foreach from reaching the COM enumerator.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.InteropServices.TypeLibFunc((short)1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The index crosses as a VARIANT, as in every collection here. A number or a string is
		/// boxed into object and the marshaler turns it into the matching VARIANT type.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_StageAttachement Item([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Each call returns the interface of a newly added attachment element, so repeated calls
		/// add repeated elements.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_StageAttachement Add();

		/// <summary>
		/// Saves every attachment held by the collection in one file. It is a single COM call, not
		/// a loop over Item.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Same DispId 4 as in the other collections, where element classes use DispId 2 for this
		/// member.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns schema text for the collection as a string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// Element class with the same five XML members and DispIds 1 to 5 as
	/// PMS_StageAttachementClass. PMS_StagesCollectionClass below returns its PMS_StageData
	/// interface from Item and Add.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("7B44B9B5-8A27-4E0E-8432-8763E13429B7")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_StageDataClass : IPMS_StageData, PMS_StageData
	{
		/// <summary>
		/// Writes this stage element to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns this stage element as XML text. The text can be given back to FromXMLString on
		/// the same or another instance.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for the stage element.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Reads the stage element's state from the XML file at bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Reads the stage element's state from the XML text in bstrXML.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// Collection of stage elements. The attributes and member layout are the same as the other
	/// collections, with PMS_StageData as the element type.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Reflection.DefaultMember("Item")]
	[global::System.Runtime.InteropServices.Guid("33BCF15E-0FED-49AE-A1B0-3E9B654B22C5")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_StagesCollectionClass : IPMS_StagesCollection, PMS_StagesCollection, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Exposes the COM enumerator as IEnumerator so foreach can yield each stage element.
		/// Elements arrive as object and must be cast to PMS_StageData.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.InteropServices.TypeLibFunc((short)1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Default member. Late-bound access with an index resolves here through DispId 0.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_StageData Item([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Adds a stage and returns its PMS_StageData interface for setting it up.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_StageData Add();

		/// <summary>
		/// Writes the whole stage collection to one file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the whole stage collection as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the collection's schema text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// Element class with the five XML members. No collection in this document returns its
	/// PMS_SummaryData interface, so instances come from new or from code elsewhere.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("59736C7D-49B4-4BE4-B748-592313445B63")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_SummaryDataClass : IPMS_SummaryData, PMS_SummaryData
	{
		/// <summary>
		/// Writes the summary element to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the summary element as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for the summary element.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Loads the summary element from the XML file at bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads the summary element from the XML text in bstrXML.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// Element class for work orders with the same five XML members. PMS_WorkOrdersCollectionClass
	/// below hands out its PMS_WorkOrderData interface.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("60451A04-090C-46A6-B688-897E0D7D2364")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_WorkOrderDataClass : IPMS_WorkOrderData, PMS_WorkOrderData
	{
		/// <summary>
		/// Writes the work order to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the work order as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for a work order.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Loads the work order from the XML file at bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads the work order from the XML text in bstrXML.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// Collection of work orders, with the same attributes as the other collections. Only the
	/// attribute order differs, and order has no effect on attributes.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("A8B8983C-C45C-42FE-91CB-671EE99205F4")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Reflection.DefaultMember("Item")]
	[global::System.Runtime.InteropServices.ComImport]
	public class PMS_WorkOrdersCollectionClass : IPMS_WorkOrdersCollection, PMS_WorkOrdersCollection, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Enumerator member. foreach gets each work order as object, which must be cast to
		/// PMS_WorkOrderData.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.InteropServices.TypeLibFunc((short)1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Returns the work order at vtIndex through DispId 0.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_WorkOrderData Item([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Adds a work order and returns its interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PMS_WorkOrderData Add();

		/// <summary>
		/// Writes all work orders to one file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns all work orders as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the collection's schema text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// Collection of activity elements. It follows the same layout as the PMS_ collections,
	/// returning PM_ActivityData from Item and Add.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("DD115D94-314F-46AD-8846-4C25D46A80D3")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Reflection.DefaultMember("Item")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PM_ActivitiesCollectionClass : IPM_ActivitiesCollection, PM_ActivitiesCollection, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Enumerator member for foreach over activities, wired through DISPID_NEWENUM and the
		/// custom marshaler.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(-4)]
		[global::System.Runtime.InteropServices.TypeLibFunc((short)1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Returns the activity at vtIndex. The server decides which index values are valid.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(0)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PM_ActivityData Item([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Adds an activity and returns its PM_ActivityData interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern PM_ActivityData Add();

		/// <summary>
		/// Writes all activities to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns all activities as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the activity collection's schema text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// Element class for one activity. It implements the PM_ActivityData interface that
	/// PM_ActivitiesCollectionClass returns, so collection items can be cast to it to use the load
	/// members.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("7158F4FE-C6D4-4D45-826F-CFD557037A88")]
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PM_ActivityDataClass : IPM_ActivityData, PM_ActivityData
	{
		/// <summary>
		/// Writes the activity to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the activity as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for an activity.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Loads the activity from the XML file at bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads the activity from the XML text in bstrXML.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// Element class for a document attachment, with the five XML members. No collection here
	/// returns PM_DocAttachement, so instances come from new or from elsewhere.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface((short)0)]
	[global::System.Runtime.InteropServices.Guid("91197D9A-CB6E-41AA-BE5B-5A82BA50BB74")]
	[global::System.Runtime.InteropServices.TypeLibType((short)2)]
	[global::System.Runtime.InteropServices.ComImport]
	public class PM_DocAttachementClass : IPM_DocAttachement, PM_DocAttachement
	{
		/// <summary>
		/// Writes the attachment to the named file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the attachment as XML text.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(2)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Returns the schema text for the attachment.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(3)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Loads the attachment from the XML file at bstrFileName.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads the attachment from the XML text in bstrXML. Errors reported by the server come
		/// back as exceptions.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
