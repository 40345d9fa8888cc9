/*
 * Imports a creatable COM collection of discount lines. Item and Remove locate a line by a VARIANT
 * index, Add returns a new line, and the XML methods work on the whole collection. Each call is
 * forwarded through COM interop, so the managed code keeps no state.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// DefaultMember("Item") lets late-bound callers index the object without naming Item.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C15B6D2B-EA40-48FC-990E-6CE5EB32B7E4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DiscountLinesClass : IDiscountLines, DiscountLines, IEnumerable
	{
		/// <summary>
		/// DispId -4 marks this as the COM new-enumerator. The custom marshaler turns the native
		/// IEnumVARIANT into an IEnumerator so foreach can run over the lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern IEnumerator GetEnumerator();

		#region Methods

		/// <summary>
		/// DispId 0 is the COM default-value slot and matches the DefaultMember attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DiscountLine Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		public virtual extern DiscountLine Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		#endregion
	}
}
