/*
 * COM-imported class whose extern methods forward by DispId to the COM object. Add returns the COM
 * call's int as is, and the XML methods save or return text as BSTRs.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("CBC0A7DF-E458-45B8-B640-955215643708")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StockTakingClass : StockTaking, IStockTaking
	{
	
		[DispId(1)]
		public virtual extern int Add();


		/// <summary>
		/// Because FileName is ref with In and Out, the COM side may write a new value back into
		/// the caller's variable.
		/// </summary>
		[DispId(7)]
		public virtual extern void SaveXML(
			[MarshalAs(UnmanagedType.BStr), In, Out] ref string FileName);


		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAsXML();

	
		[DispId(9)]
		public virtual extern void SaveToFile(
			[MarshalAs(UnmanagedType.BStr), In] string FileName);

	
		/// <summary>
		/// Both keys are BSTRs, and the order is item code first, then warehouse code.
		/// </summary>
		[DispId(11)]
		public virtual extern bool GetByKey(
			[MarshalAs(UnmanagedType.BStr), In] string bstrItemCode, 
			[MarshalAs(UnmanagedType.BStr), In] string bstrWhsCode);
	}
}
