/*
 * COM-imported collection with one extern method, SetCurrentLine, which forwards the int line
 * number as DispId 2; it has no Add or Delete.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("89BD7B04-5C1F-41DC-8B8C-4F8CFFA716CD")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StockTransfer_ApprovalRequestsClass : StockTransfer_ApprovalRequests, IStockTransfer_ApprovalRequests
	{
	
		[DispId(2)]
		public virtual extern void SetCurrentLine(
			int LineNum);
	}
}
