/*
 * Declares managed views of COM types so .NET code can create and call objects that live in a
 * registered native COM server. The interfaces fix the method layout and dispatch IDs. The
 * ComImport classes bind to a CLSID so that `new` creates the native object. The enums carry the
 * integers those methods exchange. No member has a managed body: every call is routed by the
 * runtime's COM interop layer to the native object, with strings crossing as BSTRs, indexes as
 * VARIANTs and objects as interface pointers. Service types hand out objects through
 * GetDataInterface or Get and GetList, and collection types expose Item, Add and a COM enumerator.
 */
namespace TorneVoCOM
{
	/// <summary>
	/// A dual, dispatchable collection interface; TypeLibType 4160 is TypeLibTypeFlags.FDual |
	/// FDispatchable, so callers can bind early through the vtable or late through IDispatch.
	/// DefaultMember("Item") lets late-bound callers index the collection without naming Item.
	/// Because early-bound calls use vtable slots in declaration order, members must not be
	/// reordered, inserted or removed here unless the native type library changes the same way.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.Guid("35d0f9fc-c8f9-4300-8d8b-d03a165f95fb")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IWorkflowTaskOutputObjectCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// The `new` redeclaration is required because a COM-imported interface's vtable holds only
		/// the methods it declares itself, so the inherited IEnumerable.GetEnumerator would have no
		/// slot of its own. DispId -4 is the standard DISPID_NEWENUM, and TypeLibFunc 1 is
		/// FRestricted. The custom marshaler wraps the native IEnumVARIANT as a managed
		/// IEnumerator, so foreach yields each element as object, and the caller must cast it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
			"shalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 is DISPID_VALUE, which pairs with DefaultMember so Item acts as the default
		/// indexer. vtIndex is marshaled as a VARIANT, so a boxed int or a string both cross
		/// unchanged in type, and the native side alone decides which index forms it accepts. A
		/// failing HRESULT is thrown as an exception because PreserveSig is not set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.WorkflowTaskOutputObject Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// Takes no arguments, so the element it returns starts with whatever state the native side
		/// gives it. Unlike IndividualCountersClass, this interface declares no Remove.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.WorkflowTaskOutputObject Add();
		/// <summary>
		/// The string is copied into a BSTR for the call. Here the XML members carry DispIds 3 to
		/// 5, while the data classes below give ToXMLFile DispId 1, so late-bound code cannot reuse
		/// a DispId across these types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns a BSTR that the marshaler converts to a managed string and then frees, so the
		/// caller owns only the managed copy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		/// <summary>
		/// DispId 5 here; the same method name is DispId 3 on the single-object classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// A dual, dispatchable service interface with no default member and no enumerator. Its DispIds
	/// jump from 3 to 10; late-bound callers use those exact numbers, so they must match the native
	/// type library rather than be renumbered.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.Guid("a27571db-c339-4f98-ad14-bed9a1acd230")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IWorkflowTaskService
	{
		/// <summary>
		/// The enum crosses as its underlying int, and the result is marshaled as IDispatch and
		/// typed object. The caller must cast the result to the interface it expects. That cast
		/// performs a QueryInterface and throws InvalidCastException if the native object lacks the
		/// interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.WorkflowTaskServiceDataInterfaces enumMSDI);
		/// <summary>
		/// Same object-typed, IDispatch result as GetDataInterface, but chosen from the contents of
		/// the named file; the path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Like GetDataInterfaceFromXMLFile, but the XML arrives as text in a BSTR instead of a
		/// path.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		/// <summary>
		/// The parameter object crosses as an interface pointer, not a copy, so the native side
		/// works on the same object the caller built.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(10)]
		void Complete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.WorkflowTaskCompleteParams pIWorkflowTaskCompleteParams);
		/// <summary>
		/// Takes a parameter object and returns a collection interface; as with every member here,
		/// a failing HRESULT becomes an exception, not a special return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.WorkflowTaskCollection GetApprovalTaskList([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.WorkflowApprovalTaskListParams pIWorkflowApprovalTaskListParams);
	}
	
	/// <summary>
	/// A creatable COM class; TypeLibType 2 is FCanCreate, and the Guid is the CLSID. `new
	/// ImportFileParamClass()` asks COM to create the registered native object and throws a
	/// COMException if that class is not registered. ClassInterfaceType.None means no class
	/// interface is generated, so these virtual extern methods are routed to the native object's
	/// interface slots.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("6a174fba-0ed4-4619-bc5f-2df68bb53c89")]
	public class ImportFileParamClass : TorneVoCOM.IImportFileParam, TorneVoCOM.ImportFileParam
	{
		/// <summary>
		/// DispIds 1 to 5 in this order are shared by each single-object class in this namespace,
		/// which keeps late-bound XML calls uniform across them. The path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns a managed copy of the native BSTR; later changes to the object do not alter a
		/// string already returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// Takes no input and returns a BSTR converted to a managed string, like ToXMLString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// Takes a path as a BSTR. Any failure is raised as an exception, since no return value is
		/// declared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// The text counterpart of FromXMLFile; the whole string is copied into one BSTR for the
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// A COM enum identified by its own Guid. Its values are explicit and sequential (0 to 3), not
	/// bit flags, and they must stay equal to the native type library's values because only the
	/// integer crosses. A cast such as (ImportOrExportTypeEnum)7 compiles and is passed through
	/// unchecked.
	/// </summary>
	[System.Runtime.InteropServices.Guid("55629e96-1176-42d9-86d7-91f50e9953ec")]
	public enum ImportOrExportTypeEnum
	{
		
		/// <summary>
		/// Zero is also default(ImportOrExportTypeEnum), so an unassigned field of this type reads
		/// as this member.
		/// </summary>
		et_IpmortsOrExports = 0,
		
		et_SEZ_Developer = 1,
		
		et_SEZ_Unit = 2,
		
		et_Deemed_ImportsOrExports = 3,
	}
	
	/// <summary>
	/// Another creatable COM class (FCanCreate) whose Guid is its CLSID; `new` creates the
	/// registered native object. Its five members have the same DispIds and signatures as
	/// ImportFileParamClass.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("db1e6cea-3579-44fb-8b64-0581ecc0082c")]
	public class IndiaSacCodeClass : TorneVoCOM.IIndiaSacCode, TorneVoCOM.IndiaSacCode
	{
		/// <summary>
		/// The path is copied into a BSTR for the call; failures surface as exceptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// The marshaler frees the native BSTR after copying it into the returned managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// Takes no input; the result is copied out of a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// DispId 4, matching the other single-object classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// The text form of FromXMLFile, passed as one BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// A creatable COM class that IndiaSacCodeServiceClass takes in Get and Delete and returns from
	/// Add. The same object type is also the element type of IndiaSacCodeParamsCollectionClass.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("f0aba3c9-e736-4957-b87e-c862102b5276")]
	public class IndiaSacCodeParamsClass : TorneVoCOM.IIndiaSacCodeParams, TorneVoCOM.IndiaSacCodeParams
	{
		/// <summary>
		/// Same DispId 1 as the other single-object classes; the path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns a managed copy of a native BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// Takes no input; the result is copied out of a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// Takes a path as a BSTR; no result is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Takes the XML text as one BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// A creatable collection class. It implements System.Collections.IEnumerable directly, so
	/// foreach works, and DefaultMember("Item") supports default indexing by late-bound callers.
	/// GetList on IndiaSacCodeServiceClass returns this collection's interface type.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("e9a70673-e14b-4e41-84aa-a37b1f1bae93")]
	public class IndiaSacCodeParamsCollectionClass : TorneVoCOM.IIndiaSacCodeParamsCollection, TorneVoCOM.IndiaSacCodeParamsCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// Public and virtual rather than `new`, since a class implements IEnumerable.GetEnumerator
		/// directly. The custom marshaler turns the native IEnumVARIANT into an IEnumerator whose
		/// elements are objects to be cast to IndiaSacCodeParams.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
			"shalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DISPID_VALUE, the default member. The index crosses as a VARIANT, and the native side
		/// decides whether an int, a string or another form is valid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndiaSacCodeParams Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// Takes no arguments and returns the new element as an interface pointer; the collection
		/// declares no Remove.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndiaSacCodeParams Add();
		/// <summary>
		/// Unlike the single-object classes, the XML members here start at DispId 3, after Item's 0
		/// and Add's 2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns one managed string copied from a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// DispId 5 here, not 3 as on the single-object classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// A creatable service class. Get and Delete take an IndiaSacCodeParams, Add takes an
	/// IndiaSacCode and returns an IndiaSacCodeParams, Update takes an IndiaSacCode, and GetList
	/// returns a params collection. So the params object returned by Add has the type that Get and
	/// Delete accept.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("16e01027-9f60-45aa-8493-44167666b327")]
	public class IndiaSacCodeServiceClass : TorneVoCOM.IIndiaSacCodeService, TorneVoCOM.IndiaSacCodeService
	{
		/// <summary>
		/// Returns an object marshaled as IDispatch; the caller casts it to the expected interface,
		/// and the cast throws InvalidCastException if QueryInterface fails. The
		/// IndiaSacCodeServiceDataInterfaces value crosses as its int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.IndiaSacCodeServiceDataInterfaces enumMSDI);
		/// <summary>
		/// Same object-typed result, chosen from a file whose path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Same object-typed result, chosen from XML text passed as one BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		/// <summary>
		/// Both argument and result are interface pointers, so the caller gets a live native object
		/// rather than a copy. A failing HRESULT is thrown as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndiaSacCode Get([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.IndiaSacCodeParams pIIndiaSacCodeParams);
		/// <summary>
		/// Returns an IndiaSacCodeParams, the type that Get and Delete take as input.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndiaSacCodeParams Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.IndiaSacCode pIIndiaSacCode);
		/// <summary>
		/// No result is declared, so success is shown only by the absence of an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(12)]
		public virtual extern void Update([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.IndiaSacCode pIIndiaSacCode);
		/// <summary>
		/// Takes the same parameter type as Get, not the IndiaSacCode that Update takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(13)]
		public virtual extern void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.IndiaSacCodeParams pIIndiaSacCodeParams);
		/// <summary>
		/// Takes no arguments and returns a collection that can be enumerated with foreach or
		/// indexed through Item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndiaSacCodeParamsCollection GetList();
	}
	
	/// <summary>
	/// Values passed to IndiaSacCodeServiceClass.GetDataInterface. They are explicit ints 0 to 2
	/// and must match the native type library; the shown code does not show which object type each
	/// value yields.
	/// </summary>
	[System.Runtime.InteropServices.Guid("7791a579-0cc9-426d-b585-959188db4cc4")]
	public enum IndiaSacCodeServiceDataInterfaces
	{
		
		/// <summary>
		/// Zero, so default(IndiaSacCodeServiceDataInterfaces) selects this member.
		/// </summary>
		iscIndiaSacCode = 0,
		
		iscIndiaSacCodeParamsCollection = 1,
		
		iscIndiaSacCodeParams = 2,
	}
	
	/// <summary>
	/// A creatable COM class that is the element type of IndividualCountersClass; its XML members
	/// use DispIds 1 to 5.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("9f70d025-dde0-40a0-aee0-55ed98739143")]
	public class IndividualCounterClass : TorneVoCOM.IIndividualCounter, TorneVoCOM.IndividualCounter
	{
		/// <summary>
		/// The path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns a managed copy of a native BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// Takes no input; the result is copied out of a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// Takes a path as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Takes the XML text as one BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// A creatable collection class like IndiaSacCodeParamsCollectionClass, plus Remove at DispId
	/// 6. It supports foreach and default indexing, and its elements are IndividualCounter objects.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("ac022443-1ac6-4cc3-8888-a74254719113")]
	public class IndividualCountersClass : TorneVoCOM.IIndividualCounters, TorneVoCOM.IndividualCounters, System.Collections.IEnumerable
	{
		/// <summary>
		/// Elements come back as objects through the IEnumVARIANT wrapper and must be cast to
		/// IndividualCounter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((short)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
			"shalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DISPID_VALUE, the default member; the VARIANT index form is for the native side to
		/// interpret.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndividualCounter Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// Takes no arguments and returns the new IndividualCounter as an interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern TorneVoCOM.IndividualCounter Add();
		/// <summary>
		/// DispId 3, after Item and Add, as in the other collection types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns one managed string copied from a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// DispId 5 on this collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// The index is marshaled as a VARIANT exactly like Item's, so the same index value can be
		/// passed to both methods. An index the native side refuses surfaces as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	}
	
	/// <summary>
	/// A creatable COM class with a different shape from the XML-based classes. Add and Update
	/// return int, GetByKey takes an int key and returns bool, and XML output goes through SaveXML,
	/// GetAsXML and SaveToFile. Its DispIds (4, 5, 7, 8, 11, 12) have gaps that must be kept as
	/// they are for late-bound callers.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("4e6d1836-16f8-4d8f-9bf8-0271f4856450")]
	public class IndustriesClass : TorneVoCOM.IIndustries, TorneVoCOM.Industries
	{
		/// <summary>
		/// Returns a plain int and not an exception-only result; the shown code does not define
		/// what the value means.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern int Add();
		/// <summary>
		/// Takes no arguments, so it acts on the object's current state and returns an int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern int Update();
		/// <summary>
		/// The key crosses by value as a 32-bit int, and the result comes back as bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(7)]
		public virtual extern bool GetByKey([System.Runtime.InteropServices.In()] int Code);
		/// <summary>
		/// Marked In and Out on a ref BSTR, so the caller's string is sent to the native side and
		/// the BSTR it leaves is copied back into the same variable. The caller's FileName may
		/// therefore hold a different value after the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(8)]
		public virtual extern void SaveXML([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
		/// <summary>
		/// Returns a managed copy of a native BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetAsXML();
		/// <summary>
		/// Unlike SaveXML, the file name is In only, so the caller's string is never changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(12)]
		public virtual extern void SaveToFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
	}
	
	/// <summary>
	/// Explicit sequential values 0 to 3, not bit flags, which must match the native type library
	/// because only the int crosses. Zero (ippYes) is also the default value of the type.
	/// </summary>
	[System.Runtime.InteropServices.Guid("d214f3c7-0d79-4299-9b03-f1e8427648a2")]
	public enum InstallmentPaymentsPossiblityEnum
	{
		
		ippYes = 0,
		
		ippNo = 1,
		
		ippCr = 2,
		
		ippRd = 3,
	}
	
	/// <summary>
	/// A creatable COM class with the same five XML members and DispIds 1 to 5 as the other
	/// single-object classes; `new` creates the registered native object.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(((short)(2)))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("13400bf0-8e18-4ca4-bca0-9fdff69fcf91")]
	public class IntegrationPackageConfigureClass : TorneVoCOM.IIntegrationPackageConfigure, TorneVoCOM.IntegrationPackageConfigure
	{
		/// <summary>
		/// The path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Returns a managed copy of a native BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		/// <summary>
		/// Takes no input; the result is copied out of a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		/// <summary>
		/// Takes a path as a BSTR; failures surface as exceptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		/// <summary>
		/// Takes the XML text as one BSTR; failures surface as exceptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
