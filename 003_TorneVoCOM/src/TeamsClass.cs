/*
 * Wraps a COM object that exports its data as XML (to a file, through a ref string, or as a
 * returned string), changes records with Add, Update and Remove, and looks one up by integer key.
 * new creates the object registered under its GUID. Every extern call is forwarded to it, and
 * since the class has no fields, any current record that GetByKey or the changing calls act on is
 * held in that object. The int results of Add, Update and Remove come from the server unchanged.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("65ABB505-DD62-4C94-8E7B-BF63BC35E51E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TeamsClass : Teams, ITeams
	{
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(1))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SaveToFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The string is marshaled both in and out as a BSTR, so whatever the server writes back
		/// replaces the caller's variable after the call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		public virtual extern void SaveXML([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.OutAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrFileName);
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetAsXML();
	
		/// <summary>
		/// The int comes straight from the server; this class gives it no meaning and performs no
		/// check on it.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000006))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Add();
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000007))]
		public virtual extern int Update();
	
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000008))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int Remove();
	
		/// <summary>
		/// lTeamID is passed as a 32-bit int, and the bool result comes straight from the server.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000009))]
		public virtual extern bool GetByKey([global::System.Runtime.InteropServices.InAttribute()] int lTeamID);
	}
}
