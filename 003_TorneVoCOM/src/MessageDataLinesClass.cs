/*
 * Declares a creatable COM wrapper for a collection of MessageDataLine objects. Every member is
 * extern with InternalCall, so no managed body runs here and COM interop forwards each call to the
 * object registered under the class GUID. Callers can walk the lines with foreach through
 * GetEnumerator, which carries DispId -4, the standard new-enum slot, and a marshaler that turns
 * the COM enumerator into an IEnumerator. They can read one line through Item, append one with
 * Add, and export the collection as XML text, as an XML file or as schema text.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport and the GUID bind this type to the registered COM class. ClassInterfaceType.None
	/// generates no class interface of its own, so access goes through the implemented interfaces.
	/// DefaultMember names Item as the default member.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("6956AD8B-4137-40EE-8614-DBC251938619")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public class MessageDataLinesClass : IMessageDataLines, MessageDataLines, System.Collections.IEnumerable
    {

		// Methods
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFuncAttribute((short) 1)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// DispId 0 makes Item the default value for late-bound callers. The index is marshalled as
		/// a VARIANT, so the COM side decides which index kinds it accepts and what happens when an
		/// index is out of range.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		public virtual extern MessageDataLine Item([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add takes no arguments and hands back the MessageDataLine interface, so the caller fills
		/// in the new line through that returned object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MessageDataLine Add();

		/// <summary>
		/// The path is sent as a BSTR. A failing HRESULT from the COM side, for example for a path
		/// that cannot be written, reaches managed callers as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML comes back as a BSTR and is converted to a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// Schema text returned as a BSTR.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}

}
