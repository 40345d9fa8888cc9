/*
 * COM-imported service that links State, StateParams and StatesParams. GetDataInterface and its
 * two XML variants return a late-bound IDispatch object. AddState takes a State and returns a
 * StateParams, GetState and DeleteState take a StateParams, and GetStateList returns the
 * StatesParams collection.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("EA05A4CC-F1C8-41C4-8F84-64A9D9CA9883")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StatesServiceClass : StatesService, IStatesService
	{
	
		/// <summary>
		/// The enum crosses COM as its int value, for example ssStatesParams as 1. The result is
		/// IDispatch, so callers must cast it to the interface they expect.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface(
			[In] StatesServiceDataInterfaces enumMSDI);


		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile(
			[MarshalAs(UnmanagedType.BStr), In] string bstrFileName);


		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString(
			[MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);


		/// <summary>
		/// The StateParams it returns has the type that GetState and DeleteState accept, so a
		/// caller can keep it for those calls.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StateParams AddState(
			[MarshalAs(UnmanagedType.Interface), In] State pIState);


		[DispId(11)]
		public virtual extern void UpdateState(
			[MarshalAs(UnmanagedType.Interface), In] State pIState);


		[DispId(12)]
		public virtual extern void DeleteState(
			[MarshalAs(UnmanagedType.Interface), In] StateParams pIStateParams);


		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern State GetState(
			[MarshalAs(UnmanagedType.Interface), In] StateParams pIStateParams);


		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StatesParams GetStateList();
	}
}
