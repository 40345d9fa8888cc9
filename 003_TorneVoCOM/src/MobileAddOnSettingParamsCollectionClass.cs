/*
 * Declares a creatable COM wrapper for a collection of MobileAddOnSettingParams, the type that
 * MobileAddOnSettingServiceClass.GetMobileAddOnSettingList returns. GetEnumerator carries DispId
 * -4, the new-enum slot, and a custom marshaler that turns the COM enumerator into an IEnumerator,
 * so foreach works over the entries. Item reads one entry, Add appends one, and the collection can
 * be exported as XML text, to a file, or described by schema text. Each entry can be passed on to
 * GetMobileAddOnSetting or DeleteMobileAddOnSetting. All members are extern InternalCall.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// GUID-bound COM class with no generated class interface. DefaultMember names Item as the
	/// default member.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("A2068334-9AA7-460D-8CA9-D0BFC678C362")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public class MobileAddOnSettingParamsCollectionClass : IMobileAddOnSettingParamsCollection, MobileAddOnSettingParamsCollection, System.Collections.IEnumerable
    {

		// Methods
		
		[System.Runtime.InteropServices.TypeLibFuncAttribute((short) 1)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		

		/// <summary>
		/// DispId 0 makes Item the default value. The VARIANT index lets the COM side decide which
		/// index kinds it accepts and how it reports a missing entry.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MobileAddOnSettingParams Item([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Returns the newly added parameter object for the caller to populate. Add takes no
		/// arguments.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MobileAddOnSettingParams Add();
		

		/// <summary>
		/// The path is sent as a BSTR. A failed write shows up as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		

		/// <summary>
		/// Whole collection as XML, converted from a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		

		/// <summary>
		/// Schema text for the collection, as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern string GetXMLSchema();
	}
}
