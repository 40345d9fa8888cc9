/*
 * Declares managed definitions of interfaces implemented by an external COM component, so .NET
 * code can call its objects through runtime callable wrappers. Each interface is bound to the
 * component by its GUID, and because no InterfaceType attribute is given, the runtime treats each
 * one as dual: early-bound calls go through vtable slots in declaration order, while DispId values
 * serve late-bound IDispatch callers. Data objects share one XML set: write to a file or string,
 * read the schema, and load from a file or string. Collections add indexed access, enumeration and
 * Add. The two service interfaces create data objects and add, fetch, update, delete and list
 * records, using params objects to name a record. No member uses PreserveSig, so a failing HRESULT
 * from any call surfaces as a managed exception instead of a return code.
 */
namespace TorneVoCOM
{
	/// <summary>
	/// ComImport with Guid means the runtime uses this GUID as the interface ID when a COM object
	/// is cast to this type; if the object does not answer for that ID, the cast throws
	/// InvalidCastException. Member order here must match the component's vtable, so inserting,
	/// removing or reordering members shifts every later call onto the wrong slot. The
	/// SuppressMessage attributes only silence code-analysis rules and have no run-time effect.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("2CE582CB-83A3-49C0-AF0B-5C7F6EA88B0B")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface IMultiLanguageTranslations
	{
		#region Methods

		/// <summary>
		/// The file name is marshaled as a BSTR and only passed in; the component decides how the
		/// path is resolved. A failure reported by the component arrives as an exception, not as a
		/// return value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void SaveToFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// In and Out on a ref string make the marshaler send the caller's string as a BSTR and
		/// copy back whatever BSTR the component leaves there. After the call, the caller's
		/// variable may hold a different string than the one passed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		void SaveXML ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrFileName);

		/// <summary>
		/// The component returns a BSTR, which the marshaler copies into a managed string and then
		/// frees, so the caller owns nothing native afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetAsXML ();

		/// <summary>
		/// Dispatch IDs jump from 3 to 6 here and later to 9. Each ID must equal the one the
		/// component publishes, so renumbering to close gaps would break late-bound callers.
		/// Without a MarshalAs, the bool is exchanged in the COM default form, a VARIANT_BOOL. The
		/// key is a 32-bit signed integer passed by value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		bool GetByKey ([System.Runtime.InteropServices.In] int lAbsEntry);

		/// <summary>
		/// The returned int is the method's retval, not the HRESULT; an error HRESULT throws before
		/// any value is returned. With no parameters, any input Add uses must already be held by
		/// the object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		int Add ();

		/// <summary>
		/// Takes no arguments, like Add, so it works only from state already held by the object;
		/// the int result comes back the same way as Add's.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		int Update ();

		/// <summary>
		/// Same calling shape as Add and Update: no inputs, an int retval, and failures raised as
		/// exceptions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		int Remove ();

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Element type for the payments collection below; it carries only the shared XML set of five
	/// members. Declaration order fixes their vtable slots, so keep it in step with the component.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("738D011A-EA2A-4205-B009-53C7C64D73DD")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1700:DoNotNameEnumValuesReserved", MessageId="Item", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface IMultiplePayment
	{
		#region Methods

		/// <summary>
		/// Writes the object's XML to the named file; the name crosses as a BSTR and is only read
		/// by the call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the same XML as a managed string copied from the component's BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the XML schema as a string. No argument is taken, so the text depends only on
		/// the object's type or state.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Loads from the named file. The method returns nothing, so any effect appears in the
		/// object's own state or as an exception on failure.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// String counterpart of FromXMLFile: the XML text itself is passed as a BSTR rather than a
		/// path.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Collection of MultiplePayment items. Inheriting IEnumerable lets foreach walk it, and
	/// DefaultMember marks Item as the default member for reflection and late-bound callers.
	/// GetEnumerator is declared first to keep the component's slot order.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("4207538F-AAC0-4EDD-9002-6F710410D5C6")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1700:DoNotNameEnumValuesReserved", MessageId="Item", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Reflection.DefaultMember ("Item")]
	public interface IMultiplePayments : System.Collections.IEnumerable
	{
		#region Properties

		/// <summary>
		/// DispId -4 is the standard COM ID for a new enumerator. The component hands back an
		/// IEnumVARIANT, and the custom marshaler wraps it as a managed IEnumerator, so each
		/// element comes out typed as object and must be cast. The new keyword redeclares
		/// IEnumerable.GetEnumerator so that calls through this interface use this marshaled slot.
		/// The marshaler's assembly name must resolve at run time, or the call fails.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFunc(1)]
		#pragma warning disable 109
		new System.Collections.IEnumerator GetEnumerator ();
		#pragma warning restore 109

		/// <summary>
		/// DispId 0 is the COM default-value ID, so late-bound callers can write the index directly
		/// after the collection. The index is marshaled as a VARIANT, so a number or a string can
		/// be passed; which forms and ranges are accepted is decided by the component, and a
		/// rejected index comes back as an exception. The returned interface pointer is wrapped in
		/// a runtime callable wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.MultiplePayment Item ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		#endregion Properties

		#region Methods

		/// <summary>
		/// Takes no arguments and returns a MultiplePayment wrapper, which the caller then fills in
		/// through that object's own members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.MultiplePayment Add ();

		/// <summary>
		/// Writes the whole collection as XML to the named file, not a single item.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the collection's XML as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the schema for the collection's XML.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Takes the same VARIANT index as Item, so an index form that works for Item is the form
		/// to pass here. Whether later indexes shift after a removal is up to the component.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		void Remove ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Data object that the NCM service's Add and Update take and its Get returns. Its members are
	/// only the shared XML set, so every field is read and written through XML.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("8ED60CF1-3116-4C89-A77D-B67ED48F2F22")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INCMCodeSetup
	{
		#region Methods

		/// <summary>
		/// Serializes the setup to the named file as XML.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the setup's XML as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the XML schema for a setup object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Loads a setup from the named file into this object; a failure raises an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads a setup from XML text held in a string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Params object returned by the service's AddNCMCodeSetup and accepted by GetNCMCodeSetup and
	/// DeleteNCMCodeSetup, so it is the value that names one stored setup. It has the same five XML
	/// members as the setup itself.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("C48ABD4C-43C8-4776-87E7-337D661050C2")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INCMCodeSetupParams
	{
		#region Methods

		/// <summary>
		/// Writes these params as XML to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns these params as an XML string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the schema that these params' XML follows.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Loads params from the named file, for example to rebuild a value to pass to
		/// GetNCMCodeSetup.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads params from XML text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Collection of NCMCodeSetupParams, returned by GetNCMCodeSetupList. Unlike the payments
	/// collection, it declares no Remove, so items are deleted through the service instead.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("B14AF4AA-36E3-4C09-9BEF-6DCED4B5EBFB")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1700:DoNotNameEnumValuesReserved", MessageId="Item", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Reflection.DefaultMember ("Item")]
	public interface INCMCodeSetupParamsCollection : System.Collections.IEnumerable
	{
		#region Properties

		/// <summary>
		/// Same enumerator pattern as the payments collection: DispId -4 with the enumerator custom
		/// marshaler, so foreach yields objects to cast to NCMCodeSetupParams.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFunc(1)]
		#pragma warning disable 109
		new System.Collections.IEnumerator GetEnumerator ();
		#pragma warning restore 109

		/// <summary>
		/// Default member indexed by a VARIANT; the returned params can be passed straight to
		/// GetNCMCodeSetup or DeleteNCMCodeSetup.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NCMCodeSetupParams Item ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a new params item; whether it also exists in stored data depends on the
		/// component, since nothing here passes it to the service.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NCMCodeSetupParams Add ();

		/// <summary>
		/// Writes every params item in the collection as XML to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the collection's XML as a string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the schema for the collection's XML.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Service for NCM code setups. By signature, a record flows like this: a data object from
	/// GetDataInterface is filled and passed to AddNCMCodeSetup, which returns params; those
	/// params, or items from GetNCMCodeSetupList, go to GetNCMCodeSetup to fetch the full object or
	/// to DeleteNCMCodeSetup to delete it; UpdateNCMCodeSetup takes the full object back.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("1470A4FE-6338-4FC7-AD95-D6E2CB4DBB20")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INCMCodesSetupService
	{
		#region Methods

		/// <summary>
		/// Returned as IDispatch, so the result is a plain object that the caller must cast to the
		/// interface matching the enum value passed in. The object holds a COM reference until its
		/// wrapper is collected or released.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface ([System.Runtime.InteropServices.In] TorneVoCOM.NCMCodesSetupServiceDataInterfaces enumMSDI);

		/// <summary>
		/// Builds a data object from an XML file. It still comes back as an untyped IDispatch
		/// object, so the caller must know the type the XML describes before casting.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Like GetDataInterfaceFromXMLFile, but reads the XML from a string. Unlike the data
		/// objects' FromXMLString, it returns a new object rather than filling an existing one.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// Takes a filled setup object and returns params for it; keep those params for later Get
		/// or Delete calls. Rejection by the component is raised as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NCMCodeSetupParams AddNCMCodeSetup ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NCMCodeSetup pINCMCodeSetup);

		/// <summary>
		/// Returns nothing, so the component works out which stored setup to change from the setup
		/// object itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void UpdateNCMCodeSetup ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NCMCodeSetup pINCMCodeSetup);

		/// <summary>
		/// Identifies the setup to delete by params, not by the full object, so an item from
		/// GetNCMCodeSetupList can be passed directly.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		void DeleteNCMCodeSetup ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NCMCodeSetupParams pINCMCodeSetupParams);

		/// <summary>
		/// Maps params back to the full setup object, the reverse direction of AddNCMCodeSetup.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NCMCodeSetup GetNCMCodeSetup ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NCMCodeSetupParams pINCMCodeSetupParams);

		/// <summary>
		/// Returns a collection of params, not full setups; call GetNCMCodeSetup with each item to
		/// load its details.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NCMCodeSetupParamsCollection GetNCMCodeSetupList ();

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Data object for NF models, used by the NF model service in the same way as NCMCodeSetup is
	/// used by its service, with the same five XML members in the same order.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("35E59851-3F5C-40B3-9613-BCC32E3B97B8")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INFModel
	{
		#region Methods

		/// <summary>
		/// Writes the model as XML to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the model's XML as a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the XML schema for a model.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Loads a model from an XML file into this object; a failure raises an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads a model from XML text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Params type that names one stored NF model: returned by the service's Add and taken by its
	/// Get and Delete.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("14B86DBB-49A3-4893-B5E8-5B0B396CFF04")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INFModelParams
	{
		#region Methods

		/// <summary>
		/// Writes these params as XML to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns these params as XML text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the schema for the params' XML.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		/// <summary>
		/// Loads params from an XML file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Loads params from an XML string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void FromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Collection of NFModelParams, returned by the service's GetList. It follows the same layout
	/// and slot order as the NCM params collection, with no Remove.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("85830213-6564-4BBA-95DD-246624D1A4D2")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1700:DoNotNameEnumValuesReserved", MessageId="Item", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Reflection.DefaultMember ("Item")]
	public interface INFModelsParams : System.Collections.IEnumerable
	{
		#region Properties

		/// <summary>
		/// Standard COM enumerator slot, wrapped by the custom marshaler so foreach works; each
		/// element must be cast to NFModelParams.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFunc(1)]
		#pragma warning disable 109
		new System.Collections.IEnumerator GetEnumerator ();
		#pragma warning restore 109

		/// <summary>
		/// Default indexed member taking a VARIANT index; each result can be passed to the
		/// service's Get or Delete.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NFModelParams Item ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a new params item created by the collection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NFModelParams Add ();

		/// <summary>
		/// Writes the whole params list as XML to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		void ToXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Returns the whole params list as XML text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString ();

		/// <summary>
		/// Returns the schema for the list's XML.
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema ();

		#endregion Methods

	}
}

namespace TorneVoCOM
{
	/// <summary>
	/// Same contract and dispatch IDs as the NCM code setup service, with shorter method names:
	/// Add, Update, Delete, Get and GetList in place of the NCMCodeSetup-suffixed names. The vtable
	/// order is the same, so both must stay aligned with the component.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("BC55E0FC-ADC0-4DF6-9F2A-5CD35E4F5A75")]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Multiple", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1715:Identifiers should have correct prefix", Justification="Provided by vendor.")]
	public interface INFModelsService
	{
		#region Methods

		/// <summary>
		/// Returns an untyped IDispatch object chosen by the enum value; cast it to the matching NF
		/// model interface before use.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface ([System.Runtime.InteropServices.In] TorneVoCOM.NFModelsServiceDataInterfaces enumMSDI);

		/// <summary>
		/// Creates a data object from an XML file and returns it untyped.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Creates a data object from XML text held in a string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Provided by vendor.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Provided by vendor.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// Adds a filled model and returns the params that name it; keep them for later Get or
		/// Delete calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NFModelParams Add ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NFModel pINFModel);

		/// <summary>
		/// Writes changes from a full model object; the method returns nothing and reports failure
		/// only by throwing.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		void Update ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NFModel pINFModel);

		/// <summary>
		/// Deletes the model named by the params passed in.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		void Delete ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NFModelParams pINFModelParams);

		/// <summary>
		/// Fetches the full model for a params value, whether it came from Add or from GetList.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NFModel Get ([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.NFModelParams pINFModelParams);

		/// <summary>
		/// Lists params for stored models; load each one's full object with Get.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.NFModelsParams GetList ();

		#endregion Methods
	}
}
