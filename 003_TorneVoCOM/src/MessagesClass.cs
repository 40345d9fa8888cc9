/*
 * Wraps a creatable COM messages object with two extern calls, Add, which returns an int, and
 * AddDataColumn, which attaches a titled text column tied to an object type and key.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;

	/// <summary>
	/// Bound to the COM class by GUID, with no generated class interface.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C397C564-B506-4649-9C12-E4B63BBD7711")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class MessagesClass : IMessages, Messages
    {

		// Methods
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Add();

		/// <summary>
		/// The three strings are marshalled as BSTRs. The BoObjectTypes argument crosses COM as its
		/// integer value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AddDataColumn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Title, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, TorneVoCOM.BoObjectTypes Object, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ObjectKey);
	}
}
