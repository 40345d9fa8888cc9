/*
 * Declares COM interfaces so that .NET code can drive objects in a native component through
 * runtime-callable wrappers. The interfaces come in two shapes. Record interfaces have five
 * members: they write the record to an XML file or string, return an XML schema, and load state
 * back from a file or string. Collection interfaces are enumerable, return records by index and
 * through Add, and serialize the whole set, but cannot load it. Every member is a native call, so
 * each GUID, dispatch id and declaration order must keep matching the server's type library.
 */
namespace TorneVoCOM
{
#pragma warning disable 108 // new keyword hiding

	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C4E9B9D3-2C7D-4921-9A6D-E40A0494B240")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPM_DocumentsCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the standard COM id for a collection's enumerator. The custom
		/// marshaler turns the IEnumVARIANT the server hands back into a managed IEnumerator, and
		/// that is what lets foreach walk the collection. Each element arrives as an object
		/// converted from a VARIANT, so callers cast it to the record type they need.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Dispatch id 0 is the COM default-value member, which pairs with DefaultMember on the
		/// interface. The index is marshaled as a VARIANT, so a boxed int, string or other value
		/// passes through unchanged. The server decides which kinds it accepts, where numbering
		/// starts and how an unknown index is reported. A failing HRESULT reaches managed code as
		/// an exception, not as a null result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_DocumentData Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object vtIndex);
		
		/// <summary>
		/// Takes no arguments, so any values the returned record needs are set through that
		/// record's own members after the call. The interface pointer that comes back is wrapped in
		/// a runtime-callable wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_DocumentData Add();
		
		/// <summary>
		/// Only the path string crosses the boundary, as a BSTR. Resolving a relative path,
		/// overwriting an existing file and reporting a write failure all happen inside the server,
		/// and a failure comes back as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Returns the serialized collection as one BSTR. The marshaler copies it into a managed
		/// string and frees the native buffer, so the caller has nothing to release.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// This is the last member of the collection. Unlike the record interfaces, the collection
		/// has no FromXMLFile or FromXMLString, so through this interface a whole set can be
		/// written out and described by a schema but not rebuilt from XML.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	/// <summary>
	/// A record interface with no base interface and no indexer. Its dispatch ids run from 1 to 5.
	/// In a ComImport interface the order of the declarations is the order of the vtable slots the
	/// runtime calls through. Inserting, removing or reordering a member would send calls to the
	/// wrong native method with no compile-time error.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("0C9F91A0-226A-4ACE-A645-1466DFA239A8")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_DocumentData
	{
		/// <summary>
		/// Writes only this one record, unlike the collection method of the same name that writes
		/// every record the collection holds.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// The returned BSTR becomes a managed string. An empty or null result is whatever the
		/// server produces for a record with no content.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns the schema as text rather than as a file, so a caller that wants to check XML
		/// before passing it to FromXMLString has to load this string into a schema set itself.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Loads state into the object the caller already holds instead of returning a new one, so
		/// every reference to this wrapper sees the change. Input the server rejects surfaces as an
		/// exception from its HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// The XML text itself is passed as a BSTR and parsed on the native side. A null managed
		/// string reaches the server as a null BSTR, and the server decides how to treat it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// Has the same collection shape as the documents collection under its own IID, but Item and
	/// Add yield PM_DocAttachement. No shared base interface carries these members, so a change to
	/// one collection interface has to be repeated by hand in each interface that mirrors it.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("EA7ED4D0-024C-49E9-BC0C-2D056C9B5676")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPM_DocAttachements : System.Collections.IEnumerable
	{
		/// <summary>
		/// Declared with new because IEnumerable already has a GetEnumerator. Redeclaring it here
		/// is what attaches the dispatch id and the enumerator marshaler to the member.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// The record comes back already typed as PM_DocAttachement, unlike the objects yielded by
		/// enumeration. This makes indexed access the route that needs no cast.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_DocAttachement Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object vtIndex);
		
		/// <summary>
		/// Each call is a separate native request. A loop that calls Add n times makes n round
		/// trips into the component.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_DocAttachement Add();
		
		/// <summary>
		/// Writes the whole attachment set to the named file in one native call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Has dispatch id 5, the same as in the other collections. Ids only have to be unique
		/// within one interface, so matching numbers across interfaces do not clash.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	/// <summary>
	/// A record interface laid out exactly like the document record interface but with its own IID.
	/// An object that supports both can be cast to either, yet the two casts give separate managed
	/// interface types that cannot be used in place of each other.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("2F106F80-F708-42E0-AD13-F01FC042A4B5")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_StageData
	{
		/// <summary>
		/// Writes this single record to the named file. The call takes only a path, so the server
		/// picks any encoding or formatting details.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns the schema of this record type only. The stages collection has its own
		/// GetXMLSchema for the serialized set.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Reads the file on the native side. The managed caller never opens it, so file locks and
		/// missing-file errors are reported by the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Replaces this record's state from XML text held in memory, so no temporary file is
		/// needed between ToXMLString on one object and a load on another.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// A record interface of the same five-member shape, returned by the open-issues collection
	/// through Item and Add.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("398F1045-000A-4258-8CE5-37E9DB270373")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_OpenIssueData
	{
		/// <summary>
		/// Same contract as the other record ToXMLFile members: dispatch id 1, one BSTR path, no
		/// result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Gives back this issue's XML as a managed string copied from the server's BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Dispatch id 4 loads from a path. It is the inverse of the ToXMLFile member declared
		/// first in the interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Takes XML text. The marshaler copies the managed string into a BSTR for the call and
		/// frees it afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// A five-member record interface like the others. None of the interfaces in this file takes a
	/// parameter object; this one is passed around and filled only through its own XML members.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("04673C8A-68C1-4F73-A9D7-95BE8574DB44")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_SubprojectDocumentParams
	{
		/// <summary>
		/// The only way this interface exposes its contents to a file is this serializer, since it
		/// declares no properties.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Lets callers fetch the schema for this record type without creating sample XML first.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Loads from a file into this existing object. Whether fields missing from the file keep
		/// their old values is up to the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Loads from in-memory XML text, the last of the five members. Its dispatch id of 5 fixes
		/// it as the final slot.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// The single-record interface for stage attachments, which the stage attachments collection
	/// declared next hands out through Item and Add.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("ADE5BC26-23F3-4AAF-9744-D14B1E060CFB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_StageAttachement
	{
		/// <summary>
		/// Writes this one attachment record. The collection below writes the whole set instead.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Reports the XML schema for one attachment.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Loads state from a file path given as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Loads state from an XML string given as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// The collection counterpart of the stage attachment interface above. Its Item and Add return
	/// PM_StageAttachement, and it serializes the set but, like every collection here, cannot load
	/// it.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("7A25BE37-63B5-4F47-AB5F-367230FFE893")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPM_StageAttachements : System.Collections.IEnumerable
	{
		/// <summary>
		/// The enumerator member. The CustomMarshalers assembly named in the attribute has to be
		/// loadable at run time, or this call fails before it reaches the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// The VARIANT index goes to the server unchanged. Passing a long where the server expects
		/// a 32-bit integer relies on the server's own conversion.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_StageAttachement Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object vtIndex);
		
		/// <summary>
		/// Adding an item does not invalidate any managed variable holding an earlier item. Each
		/// variable holds its own wrapper around the object it was given.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_StageAttachement Add();
		
		/// <summary>
		/// Serializes every stage attachment in the collection to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Schema for the collection's XML, which wraps many attachment records.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	/// <summary>
	/// The collection whose Item and Add hand out PM_StageData records, with the same
	/// five-member-plus-enumerator layout as the other collections.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("62D50C26-8358-4556-AEA5-ACB44658B36D")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPM_StagesCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Enumeration via foreach drives native Next calls through the marshaler. Each step is a
		/// call into the server, not a read of a managed list.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Returns one stage record by VARIANT index. Dispatch id 0 also makes this the value
		/// late-bound callers reach when they apply an index to the collection object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_StageData Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object vtIndex);
		
		/// <summary>
		/// Returns a PM_StageData wrapper for the record the server hands back from Add.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_StageData Add();
		
		/// <summary>
		/// Dispatch id 3, the first serializer in the collection layout.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns the collection-level schema string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	/// <summary>
	/// The open-issues collection. It has the same member order and dispatch ids as the other
	/// collections, but Item and Add produce PM_OpenIssueData.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("D5670BFC-952C-4787-8379-43EFA86A45E9")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	public interface IPM_OpenIssuesCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Marshals the server's enumerator into a managed IEnumerator for foreach.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Looks up one open issue by a VARIANT index. If the server reports an unknown index, the
		/// caller sees an exception, not null.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_OpenIssueData Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.InAttribute()] object vtIndex);
		
		/// <summary>
		/// Takes no arguments. The returned record is then filled through its FromXML members or
		/// other server-side means.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PM_OpenIssueData Add();
		
		/// <summary>
		/// Writes all open issues to one file in a single native call.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// The final collection member. The order of the earlier declarations determines this
		/// member's vtable slot.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	/// <summary>
	/// A record interface with the same five members as the others. Code that handles several
	/// record kinds has to accept each interface type separately, since no shared base interface is
	/// declared.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("9BC88C4A-2C0D-4F79-B1B8-1E13529405CE")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_ProjectDocumentData
	{
		/// <summary>
		/// Writes this project record to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns this record type's schema as a string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Loads the project record from a file into the existing object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Loads the project record from XML text into the existing object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// A five-member record interface with the same dispatch ids, 1 to 5, as the other record
	/// interfaces.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("B604FE65-2D1A-4530-8211-1188A3C53369")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_SubprojectDocumentData
	{
		/// <summary>
		/// The path is marshaled as a BSTR and the server does the writing.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Returns this record's XML, copied into a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// The inverse of ToXMLFile for this record type.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Replaces state from an XML string. Errors the server raises are rethrown as managed
		/// exceptions.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
	/// <summary>
	/// The last record interface in the file, with the same layout as the other record interfaces.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("7873F2C0-DFE6-4DBB-BF74-076C6F863C2E")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	public interface IPM_ProjectDocumentParams
	{
		/// <summary>
		/// Serializes this parameter record to the named file.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ToXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns the schema this record's XML follows.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Loads the record's values from the file at the given path.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrFileName);
		
		/// <summary>
		/// Loads the record's values from XML text. As the final declaration, it occupies the last
		/// vtable slot of the interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void FromXMLString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string bstrXML);
	}
}
#pragma warning restore 108
