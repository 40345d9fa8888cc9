/*
 * Imports a creatable COM class whose Add, Delete and SetCurrentLine calls go straight to the
 * native object through COM interop, with no managed logic between.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("63F3E235-30B2-4C42-8A9A-5953779F0C4E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DiscountGroupsClass : IDiscountGroups, DiscountGroups
	{
		#region Methods

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1)]
		public virtual extern void Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x2)]
		public virtual extern void Delete();

		/// <summary>
		/// LineNum is a plain int passed by value, and the managed side does no range check before
		/// the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x3)]
		public virtual extern void SetCurrentLine(int LineNum);

		#endregion
	}
}
