/*
 * COM-imported class with the same five XML methods at DispIds 1 to 5 as StateClass. Each one
 * forwards to the COM object, with paths and XML text passed as BSTRs.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("979EB99E-C8C7-4558-ADF5-DCB1BED01451")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(((short)(2)))]
	[ComImport()]
	public class TargetGroupClass : TargetGroup, ITargetGroup
	{
	
		/// <summary>
		/// File methods take only a path, while FromXMLString takes the XML text itself.
		/// </summary>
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
