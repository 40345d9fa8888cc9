/*
 * COM-imported class whose three extern methods, SetCurrentLine, Add and Delete, forward by DispId
 * to the COM object with no managed logic.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("7A1326F7-9545-4AAC-B875-C317CF7D76B4")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class SpecialPricesDataAreasClass : SpecialPricesDataAreas, ISpecialPricesDataAreas
	{
	
		[DispId(13)]
		public virtual extern void SetCurrentLine(int LineNum);
	
		[DispId(14)]
		public virtual extern void Add();
	
		[DispId(16)]
		public virtual extern void Delete();

	}
}
