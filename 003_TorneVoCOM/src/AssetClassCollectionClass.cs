/*
 * Wraps a COM collection whose elements are AssetClassLine objects, the type that
 * AssetClassLineClass binds. The runtime hands each extern member to the COM object. Foreach, Item
 * and Add give access to the lines, and ToXMLFile, ToXMLString and GetXMLSchema export the
 * collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[ComImport]
	[ClassInterface((short) 0)]
	[Guid("444F0F59-F2F9-4937-BC13-498E69F78DD8")]
	[DefaultMember("Item")]
	public class AssetClassCollectionClass : IAssetClassCollection, AssetClassCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 marks the enumerator slot that foreach uses; EnumeratorToEnumVariantMarshaler
		/// turns the COM IEnumVARIANT into an IEnumerator, and TypeLibFunc 1 hides the method as
		/// restricted.
		/// </summary>
		[TypeLibFunc((short) 1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern AssetClassLine Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AssetClassLine Add();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		public virtual extern string ToXMLString();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
