/*
 * Binds a single ApprovalTemplateUser COM object: each extern method is forwarded by the runtime,
 * strings cross as BSTRs, and the object can be written to or loaded from XML, either in a file or
 * in memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[Guid("C636E409-2B25-451B-90CE-B34F4C700180")]
	[ComImport]
	public class ApprovalTemplateUserClass : IApprovalTemplateUser, ApprovalTemplateUser
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(2)]
		public virtual extern string ToXMLString();

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Paired with ToXMLFile, this reads the file path passed as a BSTR; any COM error comes
		/// back as an exception.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
