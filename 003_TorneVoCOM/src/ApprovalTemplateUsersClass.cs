/*
 * Wraps the COM collection that holds ApprovalTemplateUser entries, the element type that
 * ApprovalTemplateUserClass binds. The runtime sends every extern call to the COM object: foreach
 * goes through GetEnumerator, Item fetches an element by a VARIANT index, Add returns a new
 * element, and the remaining methods export the set as XML.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[DefaultMember("Item")]
	[ClassInterface((short) 0)]
	[Guid("EE8E76CB-5ABF-4220-B5A9-DC11A34F042F")]
	[ComImport]
	public class ApprovalTemplateUsersClass : IApprovalTemplateUsers, ApprovalTemplateUsers, System.Collections.IEnumerable
	{
		[TypeLibFunc((short) 1)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 plus DefaultMember makes Item the default member, so late-bound callers can
		/// index the collection directly; the COM side decides which index kinds it accepts.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplateUser Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplateUser Add();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
