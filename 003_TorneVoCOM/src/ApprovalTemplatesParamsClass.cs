/*
 * Wraps the COM collection of ApprovalTemplateParams entries; this class implements
 * ApprovalTemplatesParams, the type that ApprovalTemplatesServiceClass.GetApprovalTemplateList
 * returns. Every extern member is dispatched to the COM object. Callers enumerate it, index it
 * through Item, add entries, or export it as XML.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	[Guid("3984330B-A277-496F-9926-EBAA43351154")]
	[DefaultMember("Item")]
	[ClassInterface((short) 0)]
	[TypeLibType((short) 2)]
	[ComImport]
	public class ApprovalTemplatesParamsClass : IApprovalTemplatesParams, ApprovalTemplatesParams, System.Collections.IEnumerable
	{
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc((short) 1)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Each entry returned here has the type that GetApprovalTemplate and
		/// RemoveApprovalTemplate in ApprovalTemplatesServiceClass accept, so a listed item can be
		/// passed to them as it is.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern ApprovalTemplateParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		public virtual extern ApprovalTemplateParams Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
