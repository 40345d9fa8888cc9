/*
 * Exposes a COM collection of ApprovalTemplateTerm objects to .NET; each member is an extern
 * InternalCall stub that the runtime routes to the COM object, raising an exception when the call
 * fails. Callers walk it with foreach, read or append elements through Item and Add, and write the
 * whole set out as XML.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[DefaultMember("Item")]
	[Guid("B9DE72FD-C04A-4585-9850-73B6E3E58ADB")]
	[ComImport]
	public class ApprovalTemplateTermsClass : IApprovalTemplateTerms, ApprovalTemplateTerms, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator slot; the custom marshaler adapts the returned
		/// IEnumVARIANT to IEnumerator, and TypeLibFunc 1 marks the method restricted.
		/// </summary>
		[TypeLibFunc((short) 1)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplateTerm Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplateTerm Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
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
