/*
 * Declares a dispatch-only COM interface over a set of ReconciliationBankStatementLine objects,
 * with every call made late-bound through IDispatch. It supports enumeration, item lookup by a
 * VARIANT index, Add, and XML export or schema retrieval for the whole set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("DE5B8DFD-8E90-4DDF-978D-E58D3B7C2D62"), DefaultMember("Item")]
	public interface ReconciliationBankStatementLines : IEnumerable
	{
		#region Methods
		/// <summary>
		/// GetEnumerator is declared with new so that this marshaler can wrap the component's
		/// IEnumVARIANT as a .NET IEnumerator.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		new System.Collections.IEnumerator GetEnumerator ();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		ReconciliationBankStatementLine Item ([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		ReconciliationBankStatementLine Add ();
		
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		#endregion
	}
}
