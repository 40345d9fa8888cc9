/*
 * Imports a creatable COM collection of distribution rule lines. Callers can index it with a
 * VARIANT, add lines, serialize it to XML, fetch its schema and enumerate it with foreach. Each
 * call is forwarded to the native object through COM interop.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	/// <summary>
	/// DefaultMember makes Item the default member for late-bound indexing.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("635ED325-EEA5-4340-AA1A-5845D97CFCC1")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DistributionRuleLinesClass : IDistributionRuleLines, DistributionRuleLines, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator slot. The custom marshaler adapts IEnumVARIANT to
		/// IEnumerator, which is what makes foreach work, and FRestricted hides it from browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		#region Methods

		/// <summary>
		/// DispId 0 is the default-value slot. The index arrives as a VARIANT and is not checked on
		/// the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DistributionRuleLine Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		public virtual extern DistributionRuleLine Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		public virtual extern string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(5)]
		public virtual extern string GetXMLSchema();

		#endregion
	}
}
