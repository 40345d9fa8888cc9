/*
 * Imports a creatable COM class for one distribution rule line, which can be written to or read
 * from XML as a file or a string, or can supply its schema. No method has a managed body, so each
 * call goes through COM interop to the native object. Strings cross as BSTRs, and late-bound
 * callers use the DispIds 1 to 5.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented interfaces and generates no class
	/// interface.
	/// </summary>
	[ComImport]
	[Guid("01EC1A1A-17D7-4A77-BCD5-2AE1B2FE4385")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DistributionRuleLineClass : IDistributionRuleLine, DistributionRuleLine
	{
		#region Methods

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0x2)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x4)]
		public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x5)]
		public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)][In] string bstrXML);

		#endregion
	}
}
