/*
 * Imports a creatable COM class for one discount group line, which can be written to or read from
 * XML as a file or a string, or can supply its schema. No method has a managed body, so each call
 * goes through COM interop to the native object. Strings cross the boundary as BSTRs, and
 * late-bound callers reach each method through its DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// With ClassInterfaceType.None, only the listed interfaces are exposed and no class interface
	/// is generated.
	/// </summary>
	[ComImport]
	[Guid("C398281C-538B-4DC4-A226-B7905AEB4000")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DiscountGroupLineClass : IDiscountGroupLine, DiscountGroupLine
	{
		#region Methods

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x2)]
		[return: MarshalAs(UnmanagedType.BStr)]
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
		public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);

		#endregion
	}
}
