/*
 * Binds a creatable COM class to the Recipient collection, and new creates the component
 * registered under the Guid below. Each method is extern with InternalCall, so the runtime
 * forwards every call to the component under its DispId, and these numbers must match what the
 * component exposes.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("CE2AC3A6-339A-4F3B-9C70-600FC4A6F2DE")]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RecipientCollectionClass : IRecipientCollection
	{
		/// <summary>
		/// -4 is the standard new-enumerator dispatch number. FRestricted hides it from
		/// type-library browsing without stopping foreach.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern Recipient Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add takes no arguments and returns a Recipient interface pointer rather than accepting
		/// one.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Recipient Add();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern string GetXMLSchema();
	}
}
