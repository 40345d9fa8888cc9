/*
 * Declares a dispatch-only COM interface over a set of Recipient objects, with calls made through
 * IDispatch. It offers enumeration, item lookup, Add, and XML export or schema for the set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
namespace TorneVoCOM
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("CE2AC3A6-339A-4F3B-9C70-600FC4A6F2DE"), DefaultMember("Item")]
	public interface RecipientCollection : IEnumerable
	{
		#region Methods
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		new System.Collections.IEnumerator GetEnumerator ();
		
		/// <summary>
		/// vtIndex crosses as a VARIANT, so any value the component accepts as an index can be
		/// passed.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		Recipient Item ([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		Recipient Add ();
		
		void ToXMLFile ([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString ();
		
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema ();
		#endregion
	}
}
