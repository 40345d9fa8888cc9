/*
 * Declares a creatable COM wrapper for a collection of MessageHeader objects, the type that
 * MessagesServiceClass returns from GetInbox, GetOutbox and GetSentMessages. All members are
 * extern InternalCall, so COM interop forwards every call to the native object. GetEnumerator uses
 * DispId -4, the new-enum slot, so foreach works over the headers. Item reads one header, Add
 * appends one, and three more calls export the collection as XML or schema text. A header taken
 * from here is what MessagesServiceClass.GetMessage expects as input.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// GUID-bound COM class with no generated class interface. DefaultMember makes Item the default
	/// member.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("D03750AE-84B3-4539-A931-36AAA98C4EBB")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public class MessageHeadersClass : IMessageHeaders, MessageHeaders, System.Collections.IEnumerable
    {

		// Methods
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFuncAttribute((short) 1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		

		/// <summary>
		/// DispId 0 marks Item as the default value member. The index travels as a VARIANT, so the
		/// COM side decides which index kinds are valid and how out-of-range input is reported.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		public virtual extern MessageHeader Item([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Returns the newly added MessageHeader interface for the caller to fill in. Add takes no
		/// arguments.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MessageHeader Add();
		

		/// <summary>
		/// The file name goes over as a BSTR. Write failures come back as exceptions from the
		/// failed HRESULT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Whole collection as XML, marshalled back from a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string ToXMLString();
		

		/// <summary>
		/// Schema text for the collection, returned as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
