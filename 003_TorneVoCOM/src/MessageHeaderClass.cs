/*
 * Wraps one message header COM object whose state can move to and from XML. ToXMLString and
 * ToXMLFile write it out, FromXMLString and FromXMLFile read it in, and GetXMLSchema returns
 * schema text. Each method is an extern InternalCall forwarded by COM interop, with strings
 * marshalled as BSTRs.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// Creatable COM class bound by its GUID. It has no generated class interface and exposes only
	/// IMessageHeader and MessageHeader.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("FF4507B4-AF5E-4599-89D6-B24974CE248E")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class MessageHeaderClass : IMessageHeader, MessageHeader
    {

		// Methods
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		

		/// <summary>
		/// Returns the header's XML as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		

		/// <summary>
		/// Schema text for the header, returned as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		

		/// <summary>
		/// Returns nothing, so a load shows up only in the object's later state. A failed HRESULT
		/// surfaces as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Counterpart of FromXMLFile that takes the XML itself instead of a file name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
