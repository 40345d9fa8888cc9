/*
 * Declares managed wrappers for COM classes that hold activity parameters, recipients, recipient
 * lists and locations; the runtime forwards every method body to the registered COM server.
 * Creating one with new asks COM for an object whose class id is the Guid attribute, so the server
 * must be registered on the machine. The single-item types move their state in and out as XML text
 * or files, and the collection types hand out elements through Item, Add and foreach. The
 * recipient list service ties them together: params objects go into Get and Delete, lists go into
 * Add and Update, and GetList returns a params collection.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	
	
	/// <summary>
	/// Wrapper for a single instance parameter set. ClassInterfaceType.None means no class
	/// interface is generated, so callers reach the members through the two interfaces it lists.
	/// The Guid is the class id COM uses when new is called, so changing it makes construction ask
	/// for a different class.
	/// </summary>
	[ComImport()]
	[Guid("869F134B-E012-418A-B519-FC5CBAC4E5F4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public class ActivityInstanceParamsClass : IActivityInstanceParams, TorneVoCOM.ActivityInstanceParams
	{
		
		/// <summary>
		/// Writes the object's state as XML to the named file. With extern and InternalCall, the
		/// runtime forwards the call to the COM object, and the file name is marshalled as a BSTR.
		/// A failure HRESULT from the server is raised as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns the state as XML text instead of writing a file. DispIds 1 to 5 are the numbers
		/// late-bound callers use, so they must match the numbers the COM server assigns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Takes no arguments and returns an XML schema as text, which a caller can use to check
		/// documents before passing them to FromXMLFile or FromXMLString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads state from an XML file. The [In] attribute means the file name only travels to the
		/// server and nothing is copied back into the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads state from XML text held in memory, with no file involved.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Wrapper for the parameters of an instances list. Its five XML members use the same dispatch
	/// numbers and BSTR marshalling as the single-instance wrapper above.
	/// </summary>
	[ComImport()]
	[Guid("8D12B6FF-AA47-441C-BA2F-C02A10890DCE")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public class ActivityInstancesListParamsClass : IActivityInstancesListParams, TorneVoCOM.ActivityInstancesListParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Collection of instance parameter sets. DefaultMember("Item") together with DispId(0) on Item
	/// makes Item the default member for late-bound callers, and IEnumerable lets foreach walk the
	/// collection. It exports XML but has no FromXML members, so in this class new elements come
	/// only from Add.
	/// </summary>
	[ComImport()]
	[Guid("90F5B36A-4621-44F8-BB72-8FC83DC756F2")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public class ActivityInstancesParamsClass : IActivityInstancesParams, TorneVoCOM.ActivityInstancesParams, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// DispId(-4) is the COM slot for a new enumerator. The custom marshaler wraps the
		/// IEnumVARIANT that the server returns as an IEnumerator, which is what lets foreach work.
		/// FRestricted hides the member from clients that browse the type library.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// vtIndex is marshalled as a VARIANT, so the caller can pass any value COM can wrap. The
		/// server decides which kinds of index it accepts and how it handles an index outside the
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityInstanceParams Item([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Takes no data, so any values for the new element must be set through the returned
		/// interface after the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityInstanceParams Add();
		
		/// <summary>
		/// The collection's XML members start at DispId 3 because 0 and 2 belong to Item and Add.
		/// These numbers differ from the single-item wrappers, so late-bound code cannot reuse one
		/// set of ids across types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// Wrapper for activity locations, shaped differently from the XML parameter types. It has Add,
	/// Update and a lookup by integer key, and its XML members are GetAsXML, SaveXML and
	/// SaveToFile. Its dispatch ids are not contiguous, so each one must stay as declared.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("1FE6EEB5-6D21-4EE0-AC7C-8A2B181080C8")]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public class ActivityLocationsClass : IActivityLocations, TorneVoCOM.ActivityLocations
	{
		
		/// <summary>
		/// Add and Update take no arguments and return an int, so they work on the values this
		/// object already holds. The server sets what the returned number means.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern int Add();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern int Update();
		
		/// <summary>
		/// The key goes to the server by value only, and the outcome comes back as a bool return.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool GetByKey([System.Runtime.InteropServices.In()] int lID);
		
		/// <summary>
		/// FileName is [In, Out] by ref. The server receives the caller's string and may hand back
		/// a different one, which then replaces the caller's variable, so pass a variable whose
		/// value may change.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void SaveXML([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [MarshalAs(UnmanagedType.BStr)] ref string FileName);
		
		/// <summary>
		/// Returns the XML as a string rather than writing it anywhere.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAsXML();
		
		/// <summary>
		/// Unlike SaveXML, the file name travels in only, so the caller's string is never replaced.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void SaveToFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
	}
	
	/// <summary>
	/// Wrapper for activity parameters. It has the same five XML members, with dispatch numbers 1
	/// to 5, as the instance parameter wrappers.
	/// </summary>
	[ComImport()]
	[Guid("A7420F65-B537-47B4-870C-CE7E3D98CB29")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityParamsClass : IActivityParams, TorneVoCOM.ActivityParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Wrapper for one recipient. This is the element type that the recipient collection's Item and
	/// Add return.
	/// </summary>
	[ComImport()]
	[Guid("DD1CE699-A18E-4E29-B4C2-B0FBD3A2E57A")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientClass : IActivityRecipient, TorneVoCOM.ActivityRecipient
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Collection of recipients. Unlike the instance parameter collection it also has Remove, so
	/// elements can be dropped using the same VARIANT index form that Item accepts.
	/// </summary>
	[ComImport()]
	[Guid("A2503C86-44D4-4BBA-85FE-38DC78416573")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientCollectionClass : IActivityRecipientCollection, TorneVoCOM.ActivityRecipientCollection, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Enumeration goes to the server through DispId -4. The marshaler wraps the returned
		/// IEnumVARIANT, so each element arrives typed as object and the caller casts it to the
		/// expected interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0 makes this the default member, so a late-bound call on the collection with an
		/// index and no member name reaches this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipient Item([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Returns the new recipient's interface. Its values are filled in through that interface
		/// because Add takes no arguments.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipient Add();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Takes its index as a VARIANT, the same form Item uses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Remove([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
	}
	
	/// <summary>
	/// Wrapper for a recipient list. The service's Get returns this type, and the service's Add and
	/// Update take it.
	/// </summary>
	[ComImport()]
	[Guid("BD32B78E-960F-43C4-A2A1-50C538D9A36D")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientListClass : IActivityRecipientList, TorneVoCOM.ActivityRecipientList
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Parameters that identify a recipient list. The service takes one in Get and Delete and
	/// returns one from Add.
	/// </summary>
	[ComImport()]
	[Guid("FA0951C3-9BF9-498A-AE25-96E4F0404A26")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientListParamsClass : IActivityRecipientListParams, TorneVoCOM.ActivityRecipientListParams
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Collection of recipient-list parameter sets, which is the type the service's GetList
	/// returns. It can be enumerated, indexed and added to, but it has no Remove.
	/// </summary>
	[ComImport()]
	[Guid("24BDDF4D-7FB0-4CF8-AD4E-0BBF71398920")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientListParamsCollectionClass : IActivityRecipientListParamsCollection, TorneVoCOM.ActivityRecipientListParamsCollection, System.Collections.IEnumerable
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Returns an ActivityRecipientListParams, the type that the service's Get and Delete take,
		/// so an element can be passed straight to them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipientListParams Item([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Returns the new params element; its values are set through that interface after the
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipientListParams Add();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// Service wrapper that works on whole recipient lists. Get turns a params object into an
	/// ActivityRecipientList, and Delete also takes a params object. Add stores a list and returns
	/// a params object, Update sends a changed list, and GetList returns a params collection. An
	/// edit can therefore run GetList, Item, Get, change the list, then Update.
	/// </summary>
	[ComImport()]
	[Guid("7B43DF50-B892-4304-BF34-DD3B06191734")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ActivityRecipientListsServiceClass : IActivityRecipientListsService, TorneVoCOM.ActivityRecipientListsService
	{
		
		/// <summary>
		/// Returns the data object for the kind named by the enum, marshalled as IDispatch. Because
		/// the static type is object, the caller casts it to the interface that matches the member
		/// passed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.In()] ActivityRecipientListsServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Builds a data object from an XML file. No enum is passed, so the kind of object comes
		/// from the file and the caller must check or cast the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Same as the file variant, but the XML comes from a string in memory.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Takes a params object and returns the matching list as an interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipientList Get([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ActivityRecipientListParams pIActivityRecipientListParams);
		
		/// <summary>
		/// Takes the list to store and returns a params object. That is the type Get and Delete
		/// take, so the returned value can be passed to them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipientListParams Add([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ActivityRecipientList pIActivityRecipientList);
		
		/// <summary>
		/// Returns nothing. A failure reported by the server arrives as an exception rather than as
		/// a result code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void Update([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ActivityRecipientList pIActivityRecipientList);
		
		/// <summary>
		/// Takes the params object, not the list, to say which list to delete.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern void Delete([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ActivityRecipientListParams pIActivityRecipientListParams);
		
		/// <summary>
		/// Takes no filter arguments and returns the params collection, which can be walked with
		/// foreach or Item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ActivityRecipientListParamsCollection GetList();
	}
	
	/// <summary>
	/// Selects which data object GetDataInterface returns. The numeric values are what cross to
	/// COM, so they must stay equal to the server's values; renumbering or reordering members would
	/// make existing calls ask for a different kind.
	/// </summary>
	[Guid("D7E1CAD7-DECA-4436-A174-75F253D869D9")]
	public enum ActivityRecipientListsServiceDataInterfaces
	{
		
		/// <summary>
		/// Value 0 is the enum's default, so an uninitialised variable of this type asks for a
		/// recipient list.
		/// </summary>
		arlsdiActivityRecipientList = 0,
		
		arlsdiActivityRecipientListParams = 1,
		
		arlsdiActivityRecipientListParamsCollection = 2,
		
		/// <summary>
		/// Values 3 and 4 cover single recipients and their collection.
		/// </summary>
		arlsdiActivityRecipient = 3,
		
		arlsdiActivityRecipientCollection = 4,
	}
}
