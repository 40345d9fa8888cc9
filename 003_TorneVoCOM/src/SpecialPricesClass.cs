/*
 * Wraps a COM class so managed code can create it with new, which activates the COM class named by
 * the Guid. Each extern method has no managed body; the call goes to the COM member with the given
 * DispId, and strings cross as BSTRs.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[TypeLibType(((short)(2)))]
	[Guid("4F6D3681-33BD-41F5-BFEA-DE2059E4ADF4")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class SpecialPricesClass : SpecialPrices, ISpecialPrices
	{
	
		[DispId(1)]
		public virtual extern int Add();


		[DispId(8)]
		public virtual extern int Update();


		[DispId(9)]
		public virtual extern int Remove();


		[DispId(10)]
		public virtual extern bool GetByKey(
			[MarshalAs(UnmanagedType.BStr), In] string ItemCode, 
			[MarshalAs(UnmanagedType.BStr), In] string CardCode);


		/// <summary>
		/// With ref plus In and Out, the COM side may rewrite FileName, and the caller's variable
		/// holds that value after the call.
		/// </summary>
		[DispId(12)]
		public virtual extern void SaveXML(
			[MarshalAs(UnmanagedType.BStr), In, Out] ref string FileName);


		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAsXML();


		[DispId(15)]
		public virtual extern void SaveToFile(
			[MarshalAs(UnmanagedType.BStr), In] string FileName);


		/// <summary>
		/// Unlike GetByKey, the second key here is an int passed by value rather than a BSTR.
		/// </summary>
		[DispId(17)]
		public virtual extern bool GetByKeyDiscounts(
			[MarshalAs(UnmanagedType.BStr), In] string ItemCode, 
			[In] int PriceListNum);
	}
}
