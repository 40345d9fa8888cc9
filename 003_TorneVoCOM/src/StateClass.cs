/*
 * COM-imported class whose extern methods forward by DispId to the COM object. The file methods
 * take a path and the string methods take or return XML text, all as BSTRs. GetXMLSchema returns a
 * string and takes no input.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("06ACC334-F4CD-4259-B2A8-149807E97E6C")]
	[TypeLibType(((short)(2)))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class StateClass : State, IState
	{
	
		[DispId(1)]
		public virtual extern void ToXMLFile(
			[MarshalAs(UnmanagedType.BStr), In] string bstrFileName);


		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();


		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();


		[DispId(4)]
		public virtual extern void FromXMLFile(
			[MarshalAs(UnmanagedType.BStr), In] string bstrFileName);


		[DispId(5)]
		public virtual extern void FromXMLString(
			[MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
}
