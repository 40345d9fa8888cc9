/*
 * COM-imported class with the same five XML methods at the same DispIds 1 to 5 as StateClass, each
 * forwarded to the COM object.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("9A92B21A-A70D-489C-86EC-47E379581650")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(((short)(2)))]
	[ComImport()]
	public class StateParamsClass : StateParams, IStateParams
	{
	
		/// <summary>
		/// The To and From file methods take only a path, and FromXMLString takes the XML text
		/// itself.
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
