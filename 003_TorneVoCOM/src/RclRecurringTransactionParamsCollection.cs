/*
 * Declares a dispatch-only COM interface over a set of RclRecurringTransactionParams objects, with
 * all calls made late-bound through IDispatch. It supports enumeration, lookup by a VARIANT index,
 * appending through Add, and XML export or schema retrieval for the whole set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("028494FE-DB4E-4162-9CB8-91E6B2722E54"), DefaultMember("Item")]
	public interface RclRecurringTransactionParamsCollection : IEnumerable
	{
		#region Methods
		/// <summary>
		/// Declaring GetEnumerator with new lets this marshaler adapt the component's IEnumVARIANT
		/// into the IEnumerator that foreach uses.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		new System.Collections.IEnumerator GetEnumerator ();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		RclRecurringTransactionParams Item ([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		RclRecurringTransactionParams Add ();
		
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		#endregion
	}
}
