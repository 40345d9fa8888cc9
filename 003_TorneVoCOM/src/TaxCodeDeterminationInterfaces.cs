#pragma warning disable CS1591

namespace TorneVoCOM
{
	
	
	/// <summary>
	/// ComImport tells the runtime that no managed class implements this interface; a cast to it
	/// from a COM object makes the runtime call QueryInterface with the GUID below, so changing
	/// that GUID stops the cast from working. No InterfaceType attribute is given, so the interface
	/// is treated as dual. Early-bound calls then use vtable slots in declaration order, so members
	/// must not be reordered, inserted or removed. Late-bound callers use the DispId numbers
	/// instead, and those must match the server's. The TypeLibType value is passed through as type
	/// library flags without change.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("9AA8D14C-3AB3-44F0-BEDD-0AB156BD2A9D")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxDefinitions
	{
		
		/// <summary>
		/// Add takes no argument and returns nothing, so any entry it creates or changes is chosen
		/// entirely inside the COM object. Like every member in this document it carries
		/// InternalCall and has no managed body, so the runtime dispatches the call through the
		/// wrapper. Signatures here do not opt into PreserveSig. A failing HRESULT from the server
		/// therefore comes back to the caller as a thrown exception, typically COMException, and
		/// not as a return value. Callers that need to tell success from failure must catch that
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void Add();
		
		/// <summary>
		/// Delete, like Add, passes nothing to the server, so what it removes depends only on state
		/// held by the COM object. SetCurrentLine below is the only member of this interface that
		/// takes a position. Code that must work on one particular line therefore has no other
		/// argument through which to name it. The DispId values 1, 2 and 3 follow the declaration
		/// order here. Adding a member between them would shift both the vtable slots and the
		/// expected numbering, and would misroute calls to the server.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void Delete();
		
        /// <param name="LineNum">int LineNum</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void SetCurrentLine([System.Runtime.InteropServices.InAttribute()] int LineNum);
	}
	
	/// <summary>
	/// The service ties the determination types together. GetTaxCodeDeterminationList returns a
	/// list whose Item yields TaxCodeDeterminationParams. Passing one of those to
	/// GetTaxCodeDetermination returns the matching TaxCodeDetermination, and
	/// UpdateTaxCodeDetermination sends one back. AddTaxCodeDetermination takes a determination and
	/// returns params, and DeleteTaxCodeDetermination takes params. The three GetDataInterface
	/// methods return a bare IDispatch object, chosen by an enum value, a file name or an XML
	/// string, which the caller must cast to the wanted interface. DispIds jump from 3 to 10; both
	/// numbering and member order must stay as the server defines them.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("68FA6F71-028F-434E-AAA4-32B8BBB67CC4")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxCodeDeterminationsService
	{
		
        /// <param name="enumMSDI">TaxCodeDeterminationsServiceDataInterfaces enumMSDI</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TaxCodeDeterminationsServiceDataInterfaces enumMSDI);
		
        /// <param name="bstrFileName">string bstrFileName</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <param name="bstrXMLString">string bstrXMLString</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
        /// <param name="pITaxCodeDeterminationParams">TaxCodeDeterminationParams pITaxCodeDeterminationParams</param>
		/// <returns>TaxCodeDetermination</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TaxCodeDetermination GetTaxCodeDetermination([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDeterminationParams pITaxCodeDeterminationParams);
		
        /// <param name="pITaxCodeDetermination">TaxCodeDetermination pITaxCodeDetermination</param>
		/// <returns>TaxCodeDeterminationParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TaxCodeDeterminationParams AddTaxCodeDetermination([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDetermination pITaxCodeDetermination);
		
        /// <param name="pITaxCodeDetermination">TaxCodeDetermination pITaxCodeDetermination</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void UpdateTaxCodeDetermination([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDetermination pITaxCodeDetermination);
		
        /// <param name="pITaxCodeDeterminationParams">TaxCodeDeterminationParams pITaxCodeDeterminationParams</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		void DeleteTaxCodeDetermination([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDeterminationParams pITaxCodeDeterminationParams);
		
		/// <returns>TaxCodeDeterminationsParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationsParams GetTaxCodeDeterminationList();
	}

	/// <summary>
	/// The list returned by GetTaxCodeDeterminationList. Item has DispId 0, the COM default member,
	/// and DefaultMember names it for reflection and late-bound callers. Its index is marshalled as
	/// a VARIANT, so any boxed value can be passed; which types and ranges the server accepts is up
	/// to the COM object. GetEnumerator uses DISPID_NEWENUM (-4), and
	/// EnumeratorToEnumVariantMarshaler wraps the COM enumerator as an IEnumerator, which is what
	/// lets foreach walk the list. Add returns a TaxCodeDeterminationParams, and the XML methods
	/// export the whole list. No Remove is declared on this list.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("A8AB919D-856C-4883-959D-57D7CB9C51F2")]
	[System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
	public interface ITaxCodeDeterminationsParams : System.Collections.IEnumerable
	{
		
        /// <param name="vtIndex">object vtIndex</param>
		/// <returns>TaxCodeDeterminationParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <returns>System.Collections.IEnumerator</returns>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();

        /// <returns>TaxCodeDeterminationParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationParams Add();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}

	/// <summary>
	/// Same collection shape as the params list, but the elements are
	/// TaxCodeDeterminationTCDKeyField. A Remove member is added at DispId 6. Item and Remove both
	/// take the index as a VARIANT, so a value that finds an element through Item has the same
	/// marshalled type that Remove expects. Whether such a key is accepted, and what happens on a
	/// missing one, is decided by the server and reported as an exception. Re-declaring
	/// GetEnumerator with the custom marshaler replaces the plain IEnumerable method, so the COM
	/// enumerator is converted to IEnumerator on return.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("6DC222A1-56F3-414E-90CE-0ED45B29E71A")]
	[System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
	public interface ITaxCodeDeterminationTCDKeyFields : System.Collections.IEnumerable
	{
		
        /// <param name="vtIndex">object vtIndex</param>
		/// <returns>TaxCodeDeterminationTCDKeyField</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDKeyField Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <returns>System.Collections.IEnumerator</returns>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
		
        /// <returns>TaxCodeDeterminationTCDKeyField</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDKeyField Add();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="vtIndex">object vtIndex</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	}
	
	/// <summary>
	/// A single TCD parameter object, as yielded by the TCD params list and passed to
	/// GetTaxCodeDeterminationTCD. ToXMLFile and FromXMLFile take a file name, and ToXMLString and
	/// FromXMLString carry the XML text itself. All four strings are marshalled as BStr, and
	/// GetXMLSchema returns a schema as a string. DispIds here start at 1 for ToXMLFile, while in
	/// the collection interfaces ToXMLFile is 3. The numbers are per interface, so a member copied
	/// between interfaces must keep the DispId that its own server interface assigns.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("63626757-D5E0-4EDF-9327-3E0450675541")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxCodeDeterminationTCDParams
	{
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <param name="bstrXML">string bstrXML</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The list returned by GetTaxCodeDeterminationTCDList on the TCD service. Its elements are
	/// TaxCodeDeterminationTCDParams, which is the argument type of GetTaxCodeDeterminationTCD.
	/// Reading an entry through Item or foreach and handing it to that call follows the path the
	/// two signatures set out. As with the first params list, no Remove is declared. Only Add, with
	/// DispId 2, changes the list from managed code. The VARIANT index, the DISPID_NEWENUM
	/// enumerator and the three XML members work as described for the first list.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("9076207C-1633-491E-A732-C21B04853BE7")]
	[System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
	public interface ITaxCodeDeterminationsTCDParams : System.Collections.IEnumerable
	{
		
        /// <param name="vtIndex">object vtIndex</param>
		/// <returns>TaxCodeDeterminationTCDParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <returns>System.Collections.IEnumerator</returns>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();

        /// <returns>TaxCodeDeterminationTCDParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDParams Add();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// One period element of a TCD entry, returned by Item or Add on the periods collection below.
	/// Its members match those of the TCD params and value interfaces one for one, with the same
	/// DispIds. What makes it a separate interface to the runtime is its own GUID. Casting a
	/// wrapper to this type therefore needs a COM object that answers QueryInterface for that GUID,
	/// and a wrapper that only implements the params or value interface will throw
	/// InvalidCastException. The FromXML methods replace its state from a file or text.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("F7EE3E65-45C5-4937-A71A-F2719E89862F")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxCodeDeterminationTCDPeriod
	{
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <param name="bstrXML">string bstrXML</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// Collection of TaxCodeDeterminationTCDPeriod elements. It has Item at DispId 0, a marshalled
	/// enumerator at -4, Add at 2, XML export at 3 to 5 and Remove at 6, the same layout as the key
	/// field and value collections. Because foreach goes through the COM enumerator, how a Remove
	/// or Add during iteration affects the walk is decided by the server. Holding the IEnumerator
	/// is not a managed snapshot. Add returns the element type directly, so its fields are set
	/// through that returned reference.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("833DEBAA-F895-4D59-8266-2FF9688CFD46")]
	[System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
	public interface ITaxCodeDeterminationTCDPeriods : System.Collections.IEnumerable
	{
		
        /// <param name="vtIndex">object vtIndex</param>
		/// <returns>TaxCodeDeterminationTCDPeriod</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDPeriod Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <returns>System.Collections.IEnumerator</returns>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
		
		/// <returns>TaxCodeDeterminationTCDPeriod</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDPeriod Add();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="vtIndex">object vtIndex</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	}

	/// <summary>
	/// One value element of a TCD entry, obtained through the values collection below. Apart from
	/// its GUID it has the same five XML members and DispIds 1 to 5 as the period and params
	/// element interfaces. As with those, these element interfaces offer no Remove or Delete, so
	/// removal happens only through the owning collection's Remove. ToXMLString returns the element
	/// as BStr text, and FromXMLString takes XML text in that same BStr form. Any parse or
	/// validation failure comes back from the server as an exception.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("F3756D89-A91A-4750-B571-D0BC5BFFD204")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxCodeDeterminationTCDValue
	{
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <param name="bstrXML">string bstrXML</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// Collection of TaxCodeDeterminationTCDValue elements, built the same way as the key field and
	/// period collections. Item's attributes are listed in a different order than in the other
	/// collections, but attribute order has no effect. Member order does matter, because it sets
	/// the vtable slots: Item, GetEnumerator, Add, ToXMLFile, ToXMLString, GetXMLSchema, Remove. A
	/// member added to this interface must go at the end and take a DispId the server defines.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("434758C6-AF94-4A91-9F3C-608B43F7FD2E")]
	[System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
	public interface ITaxCodeDeterminationTCDValues : System.Collections.IEnumerable
	{
		
        /// <param name="vtIndex">object vtIndex</param>
		/// <returns>TaxCodeDeterminationTCDValue</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDValue Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <returns>System.Collections.IEnumerator</returns>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
		
		/// <returns>TaxCodeDeterminationTCDValue</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationTCDValue Add();
		
        /// <param name="bstrFileName">string bstrFileName</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <returns>string</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
        /// <param name="vtIndex">object vtIndex</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	}
	
	/// <summary>
	/// Service for the TCD data. GetTaxCodeDeterminationTCDList returns the TCD params list, an
	/// entry passed to GetTaxCodeDeterminationTCD returns a TaxCodeDeterminationTCD, and
	/// UpdateTaxCodeDeterminationTCD writes one back. Unlike the first service, it declares no add
	/// or delete. Update is declared before Get, at DispId 10, and that order and numbering must be
	/// kept for the vtable and for late binding. The GetDataInterface methods again return a bare
	/// IDispatch object, chosen by a TaxCodeDeterminationsTCDServiceDataInterfaces value, a file
	/// name or an XML string.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("4B829CAC-A275-4A0D-A3EF-0323D641CE25")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITaxCodeDeterminationsTCDService
	{
		
        /// <param name="enumMSDI">TaxCodeDeterminationsTCDServiceDataInterfaces enumMSDI</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TaxCodeDeterminationsTCDServiceDataInterfaces enumMSDI);
		
        /// <param name="bstrFileName">string bstrFileName</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
        /// <param name="bstrXMLString">string bstrXMLString</param>
		/// <returns>object</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
        /// <param name="pITaxCodeDeterminationTCD">TaxCodeDeterminationTCD pITaxCodeDeterminationTCD</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void UpdateTaxCodeDeterminationTCD([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDeterminationTCD pITaxCodeDeterminationTCD);
		
        /// <param name="pITaxCodeDeterminationTCDParams">TaxCodeDeterminationTCDParams pITaxCodeDeterminationTCDParams</param>
		/// <returns>TaxCodeDeterminationTCD</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TaxCodeDeterminationTCD GetTaxCodeDeterminationTCD([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaxCodeDeterminationTCDParams pITaxCodeDeterminationTCDParams);
		
		/// <returns>TaxCodeDeterminationsTCDParams</returns>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TaxCodeDeterminationsTCDParams GetTaxCodeDeterminationTCDList();
	}
}
#pragma warning restore CS1591
