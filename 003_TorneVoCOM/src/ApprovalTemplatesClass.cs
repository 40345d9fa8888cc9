/*
 * Wraps the COM collection of ApprovalTemplate objects; each extern call goes straight to the COM
 * object through the runtime. Item reads elements by index, Add creates them, and GetEnumerator
 * enumerates them. The set can be serialized to a file or a string, and GetXMLSchema returns a
 * string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[Guid("AA5DB4F6-0C6C-4453-B5C5-EC21CBC719A7")]
	[DefaultMember("Item")]
	[ComImport]
	public class ApprovalTemplatesClass : IApprovalTemplates, ApprovalTemplates, System.Collections.IEnumerable
	{
		[TypeLibFunc((short) 1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplate Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add returns the new element as an interface pointer; ApprovalTemplatesServiceClass
		/// accepts ApprovalTemplate objects of this type in AddApprovalTemplate and
		/// UpdateApprovalTemplate.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ApprovalTemplate Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(5)]
		public virtual extern string GetXMLSchema();
	}
}
