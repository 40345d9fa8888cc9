/*
 * Declares a dispatch-only COM interface over a set of RclRecurringTransaction objects, so every
 * call goes through IDispatch into the unmanaged component. Callers can enumerate the set, fetch
 * or append items, and export the whole set as XML or read its schema.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("FE263116-6F42-4871-ADE8-3F2292E898E5"), DefaultMember("Item")]
	public interface RclRecurringTransactionCollection : IEnumerable
	{
		#region Methods
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator so this marshaler applies, turning the
		/// component's IEnumVARIANT into a .NET IEnumerator that foreach can walk.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		new System.Collections.IEnumerator GetEnumerator ();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		RclRecurringTransaction Item ([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		RclRecurringTransaction Add ();
		
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		#endregion
	}
}
