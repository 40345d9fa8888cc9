/*
 * Binds the creatable COM class for a recipient, and new creates the component registered under
 * the Guid below. Each extern InternalCall method carries no managed body, and the runtime
 * forwards it to the component by its DispId, numbered 1 to 5.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;
namespace TorneVoCOM
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("5C9EBDA2-D0B1-487D-BEA0-DCDB44D6A56B")]

	[ClassInterface(ClassInterfaceType.None)]
	public class RecipientClass : IRecipient
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML comes back as a BSTR that is marshaled into a managed string, instead of being
		/// written to a file.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
