/*
 * Wraps the creatable COM messages service, the entry point to the message types in this
 * namespace. GetInbox, GetOutbox and GetSentMessages each return a MessageHeaders collection. A
 * header taken from one of them is passed to GetMessage to obtain the full Message. SendMessage
 * takes a Message and returns a MessageHeader. GetDataInterface and its two XML variants return
 * untyped IDispatch objects that callers cast to the interface they need. All members are extern
 * InternalCall forwarded by COM interop.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// GUID-bound COM class with no generated class interface, reached through IMessagesService and
	/// MessagesService.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("4D2FFFD1-12AF-439B-9E32-049F24A661D8")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class MessagesServiceClass : IMessagesService, MessagesService
    {

		// Methods
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.MessagesServiceDataInterfaces enumMSDI);
		

		/// <summary>
		/// Builds a data object from the XML in the named file instead of from an enum value. The
		/// result arrives as a plain object, so the caller casts it to the interface it expects,
		/// and a wrong cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// Same as GetDataInterfaceFromXMLFile but takes the XML text directly. The string is sent
		/// as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// Returns headers only. Each full message still needs its own GetMessage call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		public virtual extern MessageHeaders GetInbox();
		

		/// <summary>
		/// Outbox headers, in the same MessageHeaders collection type as GetInbox.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		public virtual extern MessageHeaders GetOutbox();

		/// <summary>
		/// Sent-message headers, in the same collection type as GetInbox.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern MessageHeaders GetSentMessages();
		

		/// <summary>
		/// The header goes in as an interface pointer, typically one taken from the collections
		/// above, and the full Message comes back the same way.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		public virtual extern Message GetMessage([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MessageHeader pMessageHeader);
		

		/// <summary>
		/// Takes a Message, for instance one obtained from GetDataInterface with msdiMessage and
		/// cast, and returns a MessageHeader for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MessageHeader SendMessage([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.Message pMessage);
	}
}
