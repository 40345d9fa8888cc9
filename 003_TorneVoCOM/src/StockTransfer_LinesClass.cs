/*
 * COM-imported transfer line collection; Add, SetCurrentLine and Delete forward to DispIds 1, 3
 * and 32 with no managed logic.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("9C11E37D-538D-4819-85D1-00048E759E11")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StockTransfer_LinesClass : StockTransfer_Lines, IStockTransfer_Lines
	{
	
		[DispId(1)]
		public virtual extern void Add();

	
		[DispId(3)]
		public virtual extern void SetCurrentLine(
			int LineNum);

	
		[DispId(32)]
		public virtual extern void Delete();
	}
}
