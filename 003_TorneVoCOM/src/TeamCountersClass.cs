/*
 * Wraps a COM collection of TeamCounter elements. Besides enumeration, lookup by VARIANT index,
 * appending and XML output, it is the only collection here that also offers removal by index.
 * Creating it with new builds the COM object registered under its GUID, and each extern call runs
 * there, so the element list is server state. Item and Remove take the same VARIANT index type, so
 * an index that works for lookup can be passed to removal. What index an element has after another
 * is removed is decided by the server.
 */
namespace TorneVoCOM
{


    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(2))]
    [global::System.Runtime.InteropServices.GuidAttribute("0F12C5A3-38CD-4F9F-85D0-CC533B0882A8")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public partial class TeamCountersClass : TeamCounters, ITeamCounters, global::System.Collections.IEnumerable
	{
	
		/// <summary>
		/// The custom marshaler adapts the IEnumVARIANT returned through the standard
		/// new-enumerator id -4 to a managed IEnumerator, so foreach works over the class. Items
		/// come out as object and need a cast to TeamCounter. The restricted flag keeps the member
		/// out of scripting clients.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(-4))]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)(0x0001))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=@"System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
	
		/// <summary>
		/// DispId 0 makes this the late-bound default member. The VARIANT index lets an int, a
		/// string or another convertible value through, and the server decides which it accepts; a
		/// rejected index surfaces as an exception.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TeamCounter Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	
		/// <summary>
		/// Nothing is passed in; the TeamCounter reference returned is how the caller reaches the
		/// element.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000002))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::TorneVoCOM.TeamCounter Add();
	
		/// <summary>
		/// bstrFileName goes across as a BSTR without checks here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000003))]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
	
		/// <summary>
		/// The returned BSTR is copied into a managed string and freed by the marshaler.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000004))]
		public virtual extern string ToXMLString();
	
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000005))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	
		/// <summary>
		/// Returns nothing, so an index the server refuses is reported only through an exception
		/// raised from its HRESULT.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute((int)(0x00000006))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
	}
}
