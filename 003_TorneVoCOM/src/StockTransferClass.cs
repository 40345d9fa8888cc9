/*
 * COM-imported class whose extern methods each forward by DispId to the COM object. Most actions
 * return an int straight from COM. GetByKey takes a single int AbsEntry and returns a bool, and
 * the three XML methods save or return text.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("E2174012-44BF-4A47-B117-283D13C66C5E")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StockTransferClass : StockTransfer, IStockTransfer
	{
	
		[DispId(2)]
		public virtual extern int Add();


		[DispId(3)]
		public virtual extern bool GetByKey(
			int AbsEntry);


		[DispId(4)]
		public virtual extern int Update();


		[DispId(18)]
		public virtual extern int Remove();


		[DispId(19)]
		public virtual extern int Cancel();


		[DispId(20)]
		public virtual extern int Close();


		/// <summary>
		/// ref with In and Out lets the COM side rewrite FileName, and the caller sees that value
		/// after the call returns.
		/// </summary>
		[DispId(28)]
		public virtual extern void SaveXML(
			[MarshalAs(UnmanagedType.BStr), In, Out] ref string FileName);


		[DispId(32)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAsXML();

		[DispId(33)]
		public virtual extern void SaveToFile(
			[MarshalAs(UnmanagedType.BStr), In] string FileName);


		[DispId(39)]
		public virtual extern int GetApprovalTemplates();


		[DispId(40)]
		public virtual extern int SaveDraftToDocument();


		[DispId(55)]
		public virtual extern int HandleApprovalRequest();
	}
}
