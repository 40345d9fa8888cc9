#pragma warning disable 1591

namespace TorneVoCOM
{
	
	/// <summary>
	/// Dispatch interface for a line-oriented object. SetCurrentLine takes only an int, and Add
	/// takes nothing, so whatever Add acts on must already be held inside the COM object rather
	/// than passed as an argument. The TypeLibTypeFlags value cast here is the same on every
	/// dispatch interface and I-prefixed interface in the file. It only describes the interface to
	/// type-library tooling and changes no managed behaviour.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("E644A5ED-C97E-4EE8-8191-E20EBC9508AB")]
	public interface EmployeeRolesInfo
	{
		/// <summary>
		/// DispId 6 is the number a late-bound caller uses to reach this member, and
		/// EmployeeRolesInfoClass repeats it. Keep the two in step when changing either. The int is
		/// passed by value and is not range-checked on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void SetCurrentLine([System.Runtime.InteropServices.InAttribute()] int LineNum);
		
		/// <summary>
		/// Add has no parameters and returns void, so there is no result to test. A failing HRESULT
		/// from the COM object reaches the caller only as an exception thrown by the interop layer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		void Add();
	}
	
	/// <summary>
	/// Empty on purpose: ComImport together with CoClass lets new IEmployeeRolesInfo() compile to
	/// the creation of EmployeeRolesInfoClass. Inheriting EmployeeRolesInfo supplies all the
	/// members, and the Guid matches both the base interface and the class.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeRolesInfoClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("E644A5ED-C97E-4EE8-8191-E20EBC9508AB")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeRolesInfo : EmployeeRolesInfo
	{
	}
	
	/// <summary>
	/// Creatable wrapper. Constructing it asks COM to create the class whose CLSID is this Guid,
	/// and the construction throws if no such class is registered on the machine.
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
	/// only the interfaces listed. The wrapper keeps the COM object alive until it is collected or
	/// released with Marshal.ReleaseComObject.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("E644A5ED-C97E-4EE8-8191-E20EBC9508AB")]
	public class EmployeeRolesInfoClass : IEmployeeRolesInfo, EmployeeRolesInfo
	{
		/// <summary>
		/// extern with MethodImplOptions.InternalCall means there is no IL body. The runtime routes
		/// the call through COM interop to the object's member with DispId 6, the same one the
		/// interface declares.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual extern void SetCurrentLine(int LineNum);
		
		/// <summary>
		/// This single member satisfies Add on both EmployeeRolesInfo and IEmployeeRolesInfo, so
		/// calls through either interface, or through the class itself, arrive here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		public virtual extern void Add();
	}
	
	/// <summary>
	/// Selector for EmployeeRolesSetupService.GetDataInterface. The values 0 to 2 cross to COM as
	/// plain integers, so renumbering them changes what the COM object is asked for, even though
	/// the C# names stay the same.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("57313609-8D47-4EDC-B46E-4F00191D4720")]
	public enum EmployeeRolesSetupServiceDataInterfaces
	{
		/// <summary>
		/// Value 0. Its name matches the EmployeeRoleSetup type that the service's Add and Update
		/// members take.
		/// </summary>
		erssEmployeeRoleSetup = 0,
		/// <summary>
		/// Value 1. Its name matches the collection type returned by GetEmployeeRoleSetupList.
		/// </summary>
		erssEmployeeRoleSetupParamsCollection = 1,
		/// <summary>
		/// Value 2. C# still allows any integer to be cast to this enum, for example
		/// (EmployeeRolesSetupServiceDataInterfaces)7. Such a value is sent unchanged, and only the
		/// COM object decides how to answer it.
		/// </summary>
		erssEmployeeRoleSetupParams = 2,
	}
	
	/// <summary>
	/// Service for role setups whose signatures chain together. AddEmployeeRoleSetup takes an
	/// EmployeeRoleSetup and returns EmployeeRoleSetupParams. That params type is what
	/// GetEmployeeRoleSetup and DeleteEmployeeRoleSetup accept, while UpdateEmployeeRoleSetup takes
	/// the full setup again. GetEmployeeRoleSetupList returns a collection whose Item yields the
	/// same params type, so any listed entry can be passed to Get or Delete.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("1E3842BA-EAE5-4CAC-A134-0328B7986BBC")]
	public interface EmployeeRolesSetupService
	{
		/// <summary>
		/// The return is marshaled as IDispatch into a plain object, so the caller must cast it.
		/// For example, a caller passing erssEmployeeRoleSetupParams (value 2) that expects
		/// EmployeeRoleSetupParams casts to that interface. The cast queries the COM object and
		/// throws InvalidCastException if the interface is not supported.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([System.Runtime.InteropServices.InAttribute()] EmployeeRolesSetupServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// The file name crosses as a BSTR, and the file is opened by the COM object, not by
		/// managed code. As with GetDataInterface, the result comes back as an untyped IDispatch
		/// object and must be cast by the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Same contract as the file variant, but it takes the XML text itself. A null C# string is
		/// marshaled as a null BSTR, and the COM object alone decides how to treat that.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// DispIds jump from 3 to 10 here, and late-bound callers must use these exact numbers. The
		/// returned EmployeeRoleSetupParams is the type that GetEmployeeRoleSetup and
		/// DeleteEmployeeRoleSetup take.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeRoleSetupParams AddEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetup pIEmployeeRoleSetup);
		
		/// <summary>
		/// Unlike Get and Delete, this member takes the setup object itself rather than its params.
		/// It returns nothing, so any failure reaches the caller only as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void UpdateEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetup pIEmployeeRoleSetup);
		
		/// <summary>
		/// Accepts a params object, such as one returned by AddEmployeeRoleSetup or one taken from
		/// the list collection. Because of UnmanagedType.Interface, passing null sends a null
		/// interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void DeleteEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetupParams pIEmployeeRoleSetupParams);
		
		/// <summary>
		/// Maps a params object back to a full EmployeeRoleSetup. The returned interface is wrapped
		/// in a new runtime callable wrapper, or in one the runtime already holds for that COM
		/// object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeRoleSetup GetEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetupParams pIEmployeeRoleSetupParams);
		
		/// <summary>
		/// Takes no filter argument. The returned collection can be enumerated with foreach through
		/// its DispId -4 member or indexed through Item.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeRoleSetupParamsCollection GetEmployeeRoleSetupList();
	}
	
	/// <summary>
	/// Creation alias for the role setup service: new IEmployeeRolesSetupService() builds an
	/// EmployeeRolesSetupServiceClass because of the CoClass attribute.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeRolesSetupServiceClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("1E3842BA-EAE5-4CAC-A134-0328B7986BBC")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeRolesSetupService : EmployeeRolesSetupService
	{
	}
	
	/// <summary>
	/// Creatable wrapper for the service. Its Guid doubles as the CLSID passed to COM on
	/// construction, and construction throws if that class is not registered.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("1E3842BA-EAE5-4CAC-A134-0328B7986BBC")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EmployeeRolesSetupServiceClass : IEmployeeRolesSetupService, EmployeeRolesSetupService
	{
		/// <summary>
		/// The enum argument is marshaled as its underlying int. erssEmployeeRoleSetup therefore
		/// arrives as 0, and erssEmployeeRoleSetupParams arrives as 2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] EmployeeRolesSetupServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Forwards the BSTR file name to the COM object's DispId 2 member. The untyped result
		/// still needs a cast on the caller's side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Forwards the XML text to DispId 3. The string is copied into a BSTR for the duration of
		/// the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// DispId 10 on this service is the add operation. The EmployeeStatusService below uses 10
		/// for its Get instead, so DispIds cannot be copied from one service to the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeRoleSetupParams AddEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetup pIEmployeeRoleSetup);
		
		/// <summary>
		/// DispId 11. The interface pointer for the setup is passed in, and nothing is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		public virtual extern void UpdateEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetup pIEmployeeRoleSetup);
		
		/// <summary>
		/// DispId 12. It takes the params type, not the setup, which matches the interface
		/// declaration above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void DeleteEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetupParams pIEmployeeRoleSetupParams);
		
		/// <summary>
		/// DispId 13. It returns a wrapped EmployeeRoleSetup for the params passed in.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeRoleSetup GetEmployeeRoleSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeRoleSetupParams pIEmployeeRoleSetupParams);
		
		/// <summary>
		/// DispId 14. It returns the params collection, which the runtime exposes to foreach
		/// through EnumeratorToEnumVariantMarshaler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeRoleSetupParamsCollection GetEmployeeRoleSetupList();
	}
	
	/// <summary>
	/// Record object that round-trips through XML. ToXMLString and ToXMLFile write it out,
	/// FromXMLString and FromXMLFile load it, and GetXMLSchema returns schema text. The same five
	/// members carry the same DispIds 1 to 5 on EmployeeStatusParams, EmployeeTransferDetail and
	/// EmployeeTransfer, so one DispId means the same operation across all four.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("94ED0A9A-86D3-4BD7-B382-60FEE3FD0650")]
	public interface EmployeeStatus
	{
		/// <summary>
		/// Writes to the named file through the COM object. The BSTR carries only the path, and the
		/// return is void, so an unwritable path shows up only as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// The returned BSTR is turned into a managed string, and the marshaler frees the native
		/// copy. The caller gets an ordinary string with nothing to release.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns schema text as a managed string. Callers can hold it to check XML before handing
		/// it to FromXMLString.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Returns void. Anything loaded from the file can therefore only show up in later calls on
		/// this same object, such as ToXMLString, unlike the service's GetDataInterfaceFromXMLFile,
		/// which returns an object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// String counterpart of FromXMLFile. The parameter name differs from the service's
		/// bstrXMLString, but both are marshaled the same way as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeStatus() creates EmployeeStatusClass through the CoClass
	/// attribute, with the same Guid as the dispatch interface.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeStatusClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("94ED0A9A-86D3-4BD7-B382-60FEE3FD0650")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeStatus : EmployeeStatus
	{
	}
	
	/// <summary>
	/// Creatable status record. Construction asks COM for this CLSID, and each extern member below
	/// forwards to the matching DispId.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("94ED0A9A-86D3-4BD7-B382-60FEE3FD0650")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EmployeeStatusClass : IEmployeeStatus, EmployeeStatus
	{
		/// <summary>
		/// DispId 1, forwarded as a BSTR file name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2. The BSTR result becomes a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 3. Schema text comes back as a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// DispId 4. It loads from the named file into this object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5. It loads from the XML text into this object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Selector for EmployeeStatusService.GetDataInterface, using the same 0 to 2 layout as the
	/// role setup enum. essEmployeeStatusParams is 2 and is sent to COM as the integer 2.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("163DA404-47BE-499B-BBB0-8C01F322EC50")]
	public enum EmployeeStatusServiceDataInterfaces
	{
		/// <summary>
		/// Value 0. Its name matches EmployeeStatus, the type that Add and Update take.
		/// </summary>
		essEmployeeStatus = 0,
		essEmployeeStatusParamsCollection = 1,
		/// <summary>
		/// Value 2. Its name matches EmployeeStatusParams, the type returned by Add and taken by
		/// Get and Delete.
		/// </summary>
		essEmployeeStatusParams = 2,
	}
	
	/// <summary>
	/// Status service with the same shape as the role setup service, but with short member names
	/// and a different DispId order: here Get is 10, Add 11, Update 12, Delete 13 and GetList 14.
	/// On the role setup service, Add is 10 and Get is 13. Params objects from Add or from
	/// GetList's collection are the keys that Get and Delete accept.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("FA359427-6C08-4AA8-A043-C59A81BB8E63")]
	public interface EmployeeStatusService
	{
		/// <summary>
		/// Untyped IDispatch result. Cast it to the interface matching the enum value passed, and
		/// expect InvalidCastException if the COM object does not implement that interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([System.Runtime.InteropServices.InAttribute()] EmployeeStatusServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// The file is read by the COM object. The result needs the same caller-side cast as
		/// GetDataInterface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Takes the XML text as a BSTR and returns an untyped object, just like the file variant.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// DispId 10 here is Get, while the same number on the role setup service is Add. A
		/// late-bound caller reusing numbers across services would reach a different member.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeStatus Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatusParams pIEmployeeStatusParams);
		
		/// <summary>
		/// Takes the record and returns its params. Keep the returned object if the record will
		/// later be fetched or deleted through Get or Delete.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeStatusParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatus pIEmployeeStatus);
		
		/// <summary>
		/// Takes the full record, not its params, and returns nothing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatus pIEmployeeStatus);
		
		/// <summary>
		/// Takes a params object, for example one from Add or from an entry of GetList. A null
		/// argument goes across as a null interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatusParams pIEmployeeStatusParams);
		
		/// <summary>
		/// Has no parameters. The collection it returns is enumerable, indexable through Item, and
		/// serialisable through ToXMLString.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeStatusParamsCollection GetList();
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeStatusService() builds EmployeeStatusServiceClass.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeStatusServiceClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("FA359427-6C08-4AA8-A043-C59A81BB8E63")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeStatusService : EmployeeStatusService
	{
	}
	
	/// <summary>
	/// Creatable wrapper for the status service. Its Guid is the CLSID used on construction, and
	/// construction throws if the class is not registered.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.GuidAttribute("FA359427-6C08-4AA8-A043-C59A81BB8E63")]
	public class EmployeeStatusServiceClass : IEmployeeStatusService, EmployeeStatusService
	{
		/// <summary>
		/// The enum is passed as its underlying int, so essEmployeeStatusParamsCollection arrives
		/// as 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] EmployeeStatusServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// DispId 2. It forwards the file name and returns an untyped object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 3. It forwards the XML text and returns an untyped object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// DispId 10, the Get operation on this service.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeStatus Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatusParams pIEmployeeStatusParams);
		
		/// <summary>
		/// DispId 11. The record goes in, and its params come back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeStatusParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatus pIEmployeeStatus);
		
		/// <summary>
		/// DispId 12. The record goes in, and nothing comes back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatus pIEmployeeStatus);
		
		/// <summary>
		/// DispId 13. The params go in, and nothing comes back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] EmployeeStatusParams pIEmployeeStatusParams);
		
		/// <summary>
		/// DispId 14. It returns the status params collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeStatusParamsCollection GetList();
	}
	
	/// <summary>
	/// Params type for statuses. It has the same five XML members and DispIds as EmployeeStatus but
	/// its own Guid, so the two are not interchangeable in a cast. Add returns it, Get and Delete
	/// take it, and EmployeeStatusParamsCollection.Item yields it.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("23FB1FB9-0775-4E18-AA90-931A1FC9A999")]
	public interface EmployeeStatusParams
	{
		/// <summary>
		/// DispId 1, matching EmployeeStatus.ToXMLFile.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2. The BSTR result becomes a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 3. It returns this type's schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// DispId 4. It returns void, so loaded data stays in this object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5. It is the string counterpart of FromXMLFile.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeStatusParams() creates EmployeeStatusParamsClass. This lets a
	/// caller build a params object without going through the service.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeStatusParamsClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("23FB1FB9-0775-4E18-AA90-931A1FC9A999")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeStatusParams : EmployeeStatusParams
	{
	}
	
	/// <summary>
	/// Creatable params wrapper, constructed by CLSID through COM like the other classes in this
	/// file.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("23FB1FB9-0775-4E18-AA90-931A1FC9A999")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class EmployeeStatusParamsClass : IEmployeeStatusParams, EmployeeStatusParams
	{
		/// <summary>
		/// DispId 1, forwarded with the file name as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2, returning a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 3, returning schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// DispId 4, loading into this object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5, loading XML text into this object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Transfer detail record with the shared XML members at DispIds 1 to 5.
	/// EmployeeTransferDetails.Item and EmployeeTransferDetails.Add both return this type.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("05F0D981-435B-46CE-B13D-25D4A87B8088")]
	public interface EmployeeTransferDetail
	{
		/// <summary>
		/// DispId 1, writing to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2, returning the XML as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 3, returning schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// DispId 4, loading from a file into this object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5, loading from a string into this object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeTransferDetail() creates EmployeeTransferDetailClass.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeTransferDetailClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("05F0D981-435B-46CE-B13D-25D4A87B8088")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeTransferDetail : EmployeeTransferDetail
	{
	}
	
	/// <summary>
	/// Creatable wrapper for a single transfer detail. Its members forward to DispIds 1 to 5.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("05F0D981-435B-46CE-B13D-25D4A87B8088")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class EmployeeTransferDetailClass : IEmployeeTransferDetail, EmployeeTransferDetail
	{
		/// <summary>
		/// DispId 1. The file path crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2. The BSTR result becomes a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 3. It returns schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// DispId 4. It returns nothing, and data lands in this object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5. The XML text crosses as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Transfer record with the same five XML members and DispIds as the other records. Code gets
	/// one by creating EmployeeTransferClass, directly or through new IEmployeeTransfer().
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("38DFDAC8-1F86-4E1D-9CDE-00425A5143BA")]
	public interface EmployeeTransfer
	{
		/// <summary>
		/// DispId 1, writing to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2, returning the XML as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 3, returning schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// DispId 4, loading from a file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5, loading from a string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeTransfer() creates EmployeeTransferClass.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeTransferClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("38DFDAC8-1F86-4E1D-9CDE-00425A5143BA")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeTransfer : EmployeeTransfer
	{
	}
	
	/// <summary>
	/// Creatable transfer wrapper. Construction goes through COM by this CLSID.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("38DFDAC8-1F86-4E1D-9CDE-00425A5143BA")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EmployeeTransferClass : IEmployeeTransfer, EmployeeTransfer
	{
		/// <summary>
		/// DispId 1. It forwards the file name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 2. It returns a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 3. It returns schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// DispId 4. It loads from a file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 5. It loads from a string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Collection of EmployeeRoleSetupParams. DefaultMember("Item") marks Item as the default
	/// member for late binding and reflection, but C# still has to call Item(x), because Item is a
	/// method, not an indexer. Add takes no arguments and returns a params object, so the caller
	/// works on the returned object rather than passing one in. The collection serialises through
	/// ToXMLString and ToXMLFile but declares no From members.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("879F8B93-27BD-48D8-BFB9-34F47B572F48")]
	[System.Reflection.DefaultMember("Item")]
	public interface EmployeeRoleSetupParamsCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM id for a new enumerator. EnumeratorToEnumVariantMarshaler
		/// wraps the object's IEnumVARIANT as an IEnumerator, which lets foreach work. The new
		/// modifier hides IEnumerable.GetEnumerator so these attributes can be attached, and the
		/// split MarshalType pieces join at compile time into the same assembly-qualified name the
		/// class spells in one piece. The cast (TypeLibFuncFlags)1 is FRestricted, which the class
		/// states by name.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale"+
			"r, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
			"11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0 marks the COM default value member. The index is marshaled as a VARIANT, so
		/// Item(1) sends a 32-bit integer 1 and Item("x") sends a BSTR. Which kinds of key are
		/// accepted, and whether counting starts at 0 or 1, is decided by the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeRoleSetupParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. The returned params object is wrapped like any other interface result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeRoleSetupParams Add();
		
		/// <summary>
		/// Collections number their XML members 3 to 5, so ToXMLFile is DispId 3 here but DispId 1
		/// on the record types. Late-bound callers must use the collection's numbers.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4. It returns the whole collection as one managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 5. It returns the collection's schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeRoleSetupParamsCollection() creates
	/// EmployeeRoleSetupParamsCollectionClass, which lets a caller build a collection without the
	/// service.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeRoleSetupParamsCollectionClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("879F8B93-27BD-48D8-BFB9-34F47B572F48")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeRoleSetupParamsCollection : EmployeeRoleSetupParamsCollection
	{
	}
	
	/// <summary>
	/// Creatable collection wrapper. It lists IEnumerable explicitly as well, so the single extern
	/// GetEnumerator serves foreach over the class, over either interface, and over IEnumerable
	/// itself.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.GuidAttribute("879F8B93-27BD-48D8-BFB9-34F47B572F48")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class EmployeeRoleSetupParamsCollectionClass : IEmployeeRoleSetupParamsCollection, EmployeeRoleSetupParamsCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// FRestricted hides this member from type-library browsers and scripting clients, while
		/// foreach still reaches it through IEnumerable. The marshaler builds the managed
		/// IEnumerator from the COM enumerator on each call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0. Any boxed value passes as a VARIANT index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeRoleSetupParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. It returns an EmployeeRoleSetupParams.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeRoleSetupParams Add();
		
		/// <summary>
		/// DispId 3. It writes the collection to the named file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4. It returns the collection as XML text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 5. It returns schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// Collection of EmployeeStatusParams with the same member set and DispIds as the role setup
	/// params collection: -4 for the enumerator, 0 for Item, 2 for Add, and 3 to 5 for XML output.
	/// EmployeeStatusService.GetList returns it.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("BE95E658-AB86-4E24-AD11-AFD9B0A53833")]
	[System.Reflection.DefaultMember("Item")]
	public interface EmployeeStatusParamsCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Standard new-enumerator DispId, with the same custom marshaler and the same FRestricted
		/// flag value as on the role setup collection.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale"+
			"r, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
			"11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0. The index goes across as a VARIANT and yields an EmployeeStatusParams that Get
		/// or Delete can take.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeStatusParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. Takes nothing and returns a params object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeStatusParams Add();
		
		/// <summary>
		/// DispId 3, writing the collection to a file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4, returning the collection as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 5, returning schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeStatusParamsCollection() creates
	/// EmployeeStatusParamsCollectionClass by that class's own Guid, not by this interface's Guid.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeStatusParamsCollectionClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("BE95E658-AB86-4E24-AD11-AFD9B0A53833")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeStatusParamsCollection : EmployeeStatusParamsCollection
	{
	}
	
	/// <summary>
	/// Unlike every other class in this file, this Guid differs from its interface's Guid.
	/// Construction passes this Guid as the CLSID, while casts to the interface use
	/// BE95E658-AB86-4E24-AD11-AFD9B0A53833, so the two must not be swapped.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("005BAD14-CE69-445B-832E-03F279212ABB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMember("Item")]
	public class EmployeeStatusParamsCollectionClass : IEmployeeStatusParamsCollection, EmployeeStatusParamsCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// FRestricted by name, with DispId -4 and the IEnumVARIANT-to-IEnumerator marshaler, so
		/// foreach over the class works.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0. It takes a VARIANT index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeStatusParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. It returns a params object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeStatusParams Add();
		
		/// <summary>
		/// DispId 3. It writes to the named file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4. It returns XML as a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 5. It returns schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// Collection of EmployeeTransferDetail records, not params, with the same collection layout of
	/// DispIds -4, 0, 2, 3, 4 and 5. Item and Add both yield EmployeeTransferDetail objects, which
	/// carry their own XML members at DispIds 1 to 5.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("AAD58C85-8182-4A48-AC46-3D29F6E02F83")]
	[System.Reflection.DefaultMember("Item")]
	public interface EmployeeTransferDetails : System.Collections.IEnumerable
	{
		/// <summary>
		/// Standard new-enumerator DispId. The marshaler lets foreach walk the details as objects
		/// that can be cast to EmployeeTransferDetail.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale"+
			"r, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
			"11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0. The VARIANT index selects one transfer detail.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeTransferDetail Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. It takes nothing and returns an EmployeeTransferDetail.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		EmployeeTransferDetail Add();
		
		/// <summary>
		/// DispId 3. It writes all details to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4. It returns all details as one string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// DispId 5. It returns schema text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeTransferDetails() creates EmployeeTransferDetailsClass.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeTransferDetailsClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("AAD58C85-8182-4A48-AC46-3D29F6E02F83")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeTransferDetails : EmployeeTransferDetails
	{
	}
	
	/// <summary>
	/// Creatable details collection, constructed by the same Guid as its interface. It implements
	/// IEnumerable directly for foreach.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.GuidAttribute("AAD58C85-8182-4A48-AC46-3D29F6E02F83")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EmployeeTransferDetailsClass : IEmployeeTransferDetails, EmployeeTransferDetails, System.Collections.IEnumerable
	{
		/// <summary>
		/// FRestricted and DispId -4, with the same marshaler as the other collections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0. The index goes across as a VARIANT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeTransferDetail Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// DispId 2. It returns a transfer detail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern EmployeeTransferDetail Add();
		
		/// <summary>
		/// DispId 3. It writes to the named file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// DispId 4. It returns XML text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// DispId 5. It returns schema text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
	
	/// <summary>
	/// Line-oriented object with the same two members as EmployeeRolesInfo, but at different
	/// DispIds: SetCurrentLine is 3 here and 6 there, and Add is 4 here and 7 there. Late-bound
	/// code written for one will therefore not reach the same members on the other.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("9AF2EEA5-78E2-4CE5-A748-29C849AD9096")]
	public interface EmployeeSavingsPaymentInfo
	{
		/// <summary>
		/// DispId 3. The int line number is passed by value and is not checked on the managed side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void SetCurrentLine([System.Runtime.InteropServices.InAttribute()] int LineNum);
		
		/// <summary>
		/// DispId 4. It has no arguments and no result, so failures arrive only as exceptions.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void Add();
	}
	
	/// <summary>
	/// Creation alias: new IEmployeeSavingsPaymentInfo() creates EmployeeSavingsPaymentInfoClass.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(EmployeeSavingsPaymentInfoClass))]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4304)))]
	[System.Runtime.InteropServices.GuidAttribute("9AF2EEA5-78E2-4CE5-A748-29C849AD9096")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IEmployeeSavingsPaymentInfo : EmployeeSavingsPaymentInfo
	{
	}
	
	/// <summary>
	/// Creatable wrapper. Construction goes through COM by this CLSID and throws if the class is
	/// not registered.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("9AF2EEA5-78E2-4CE5-A748-29C849AD9096")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class EmployeeSavingsPaymentInfoClass : IEmployeeSavingsPaymentInfo, EmployeeSavingsPaymentInfo
	{
		/// <summary>
		/// Forwards to DispId 3. It has no IL body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void SetCurrentLine(int LineNum);
		
		/// <summary>
		/// Forwards to DispId 4, which serves both interfaces through this single member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void Add();
	}
}
#pragma warning restore 1591
