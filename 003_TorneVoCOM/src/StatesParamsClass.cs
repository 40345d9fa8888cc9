/*
 * COM-imported collection of StateParams objects. Add returns a StateParams, Item fetches one by
 * an index, and GetEnumerator lets foreach walk the collection. The whole collection can be
 * written out as XML, but unlike the single-item classes it has no From methods.
 */
namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;


	[Guid("80DB1499-68B7-473B-B0A7-CE7F0F1FCECF")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(((short)(2)))]
	[ComImport()]
	[DefaultMember("Item")]
	public class StatesParamsClass : StatesParams, IStatesParams
	{
	
		/// <summary>
		/// The custom marshaler wraps the COM enumerator as a .NET IEnumerator, which is what lets
		/// foreach walk the collection.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(((short)(1)))]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();


		/// <summary>
		/// vtIndex is marshaled as a VARIANT, so the managed type of the index decides the variant
		/// type the COM side receives.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StateParams Item(
			[MarshalAs(UnmanagedType.Struct), In] object vtIndex);


		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StateParams Add();


		[DispId(3)]
		public virtual extern void ToXMLFile(
			[MarshalAs(UnmanagedType.BStr), In] string bstrFileName);


		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();


		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}
}
