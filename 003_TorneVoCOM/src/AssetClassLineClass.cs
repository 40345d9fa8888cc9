/*
 * Binds one AssetClassLine COM object, the element type of AssetClassCollectionClass; each extern
 * method runs on the COM object through the runtime and exchanges XML as BSTR strings or file
 * paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("7C533758-97AF-43A5-B14A-D174870ACEC5")]
	[ClassInterface((short) 0)]
	[TypeLibType((short) 2)]
	[ComImport]
	public class AssetClassLineClass : IAssetClassLine, AssetClassLine
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(3)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// Reads XML from the named file into this line; a failure reported by COM is thrown as an
		/// exception.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}
