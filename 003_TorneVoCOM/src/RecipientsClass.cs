/*
 * Binds a creatable COM class with two forwarded calls: SetCurrentLine, which takes an int, and
 * Add, which takes nothing. Unlike the collection classes, this Add returns no object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;
namespace TorneVoCOM
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("921DBA91-7B93-4AEB-859C-C4452CA0F739")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RecipientsClass : IRecipients
	{
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCurrentLine(int LineNum);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Add();
	}
}
