/*
 * Imports a creatable COM class for one distribution rule, which can be written to or read from
 * XML as a file or a string, or can supply its schema. Each extern method has no managed body and
 * is forwarded through COM interop to the native object. Strings are marshaled as BSTRs, and
 * DispIds 1 to 5 are the slots late-bound callers use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("07E15DBA-2CB3-40D0-BE23-686EBE7F192D")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DistributionRuleClass : IDistributionRule, DistributionRule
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

		/// <summary>
		/// The XML text is marshaled In only, so the native side receives a BSTR copy and nothing
		/// comes back through this parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x5)]
		public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)][In] string bstrXML);

		#endregion
	}
}
