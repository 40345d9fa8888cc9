/*
 * COM-imported line collection that exposes only SetCurrentLine and Add; unlike the transfer lines
 * class, it has no Delete.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("64955EE9-3D37-4ACB-8633-CEE036A6A423")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(((short)(2)))]
	[ComImport()]
	public class StockTransferLinesBinAllocationsClass : StockTransferLinesBinAllocations, IStockTransferLinesBinAllocations
	{
	
		[DispId(12)]
		public virtual extern void SetCurrentLine(
			int LineNum);
	
		[DispId(13)]
		public virtual extern void Add();

	}
}
