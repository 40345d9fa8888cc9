/*
 * COM-imported class with the same three methods as the data-area class, but at DispIds 11 to 13
 * rather than 13, 14 and 16, so each class keeps its own numbering.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[TypeLibType(((short)(2)))]
	[Guid("36E908CF-6A46-413F-8BD6-C027651A58EA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class SpecialPricesQuantityAreasClass : SpecialPricesQuantityAreas, ISpecialPricesQuantityAreas
	{
	
		[DispId(11)]
		public virtual extern void SetCurrentLine(int LineNum);
	
		[DispId(12)]
		public virtual extern void Add();
	
		[DispId(13)]
		public virtual extern void Delete();

	}
}
