/*
 * Imports a creatable COM collection of discount group lines. Callers can index it, add and remove
 * lines, write it to XML, and walk it with foreach. Item and Remove take a VARIANT index, and Add
 * returns the new line as an interface pointer. Every call is forwarded to the native object
 * through COM interop.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// DefaultMember makes Item the default member, so late-bound callers can index the collection
	/// directly.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("42A94963-F8E1-42C1-AD17-6C1AD0433352")]
	public class DiscountGroupLineCollectionClass : IDiscountGroupLineCollection, DiscountGroupLineCollection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach work. FRestricted hides the
		/// method from type-library browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		#region Methods

		/// <summary>
		/// DispId 0 is the default-value slot and matches DefaultMember. vtIndex is passed as a
		/// VARIANT, and the managed side does no range or type check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DiscountGroupLine Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		public virtual extern DiscountGroupLine Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)][In] object vtIndex);

		#endregion
	}
}
