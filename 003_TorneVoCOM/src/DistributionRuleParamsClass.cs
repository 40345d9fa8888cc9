/*
 * Imports a creatable COM class for one distribution rule params object, which can be written to
 * or read from XML as a file or a string, or can supply its schema. Calls have no managed body and
 * are forwarded through COM interop. Strings travel as BSTRs, and DispIds 1 to 5 fix the
 * late-bound slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// ClassInterfaceType.None leaves only the listed interfaces visible to COM.
	/// </summary>
	[ComImport]
	[Guid("DB0B495A-9C94-4B49-8DB1-DEA4B58C73C2")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DistributionRuleParamsClass : IDistributionRuleParams, DistributionRuleParams
	{
		#region Methods

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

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
		public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x5)]
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);

		#endregion
	}
}
