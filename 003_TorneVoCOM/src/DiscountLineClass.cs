/*
 * Imports a creatable COM class for one discount line, which can be written to or read from XML as
 * a file or a string, or can supply its schema. Each extern method has no managed body and goes
 * through COM interop to the native object. Strings travel as BSTRs, and DispIds 1 to 5 fix each
 * method's late-bound slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport]
	[Guid("4821A00E-CC17-4B2F-99A7-61D49901AC89")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DiscountLineClass : IDiscountLine, DiscountLine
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
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(0x3)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The parameter is marked In, so the string is marshaled only toward the native object and
		/// nothing is copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x4)]
		public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x5)]
		public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)][In] string bstrXML);

		#endregion
	}
}
