/*
 * Wraps a COM object with two calls, selecting a line by number and an argument-free Add. Neither
 * returns a value, so results are observable only through the object's own state, and failures
 * only as exceptions. new creates the object by its GUID, and the class has no fields.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("D562FBDC-788B-4D80-B9EB-9238CC4EF91C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	public partial class TeamMembersClass : TeamMembers, ITeamMembers
	{
	
		/// <summary>
		/// LineNum is a plain 32-bit int; the server decides what range is valid.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		public virtual extern void SetCurrentLine(int LineNum);
	
		/// <summary>
		/// No arguments and no result; a failing HRESULT becomes an exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		public virtual extern void Add();
	}
}
