/*
 * Binds one AssetClass COM object whose state moves as XML: ToXMLFile and ToXMLString write it
 * out, FromXMLFile and FromXMLString read it in, and GetXMLSchema returns a string as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[TypeLibType((short) 2)]
	[ClassInterface((short) 0)]
	[ComImport]
	[Guid("16CA20C5-C10E-4DBA-BE47-68BF56CAE120")]
	public class AssetClassClass : IAssetClass, AssetClass
	{
		/// <summary>
		/// The path crosses as a BSTR in one direction only, marked [In]; errors from the COM side
		/// arrive as exceptions.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern string GetXMLSchema();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
