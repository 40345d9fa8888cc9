/*
 * Declares a COM-imported collection of ServiceCallStatusParams objects that supports foreach,
 * indexing through Item, growing with Add, and XML output. GetEnumerator carries DISPID_NEWENUM
 * and a custom marshaler that wraps the COM IEnumVARIANT as a managed IEnumerator, which is what
 * lets the class implement IEnumerable. Item carries DispId 0, the COM default member, which
 * matches the DefaultMemberAttribute, so late-bound callers can index the object directly. Unlike
 * the single-object classes, it has no member that reads XML in.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember names Item for reflection and late binding. The Guid is the CLSID used when
    /// the class is created with new.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("9D2F3E85-AF82-4AF9-AB62-9B210FA52B46")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallStatusParamsCollectionClass : IServiceCallStatusParamsCollection, ServiceCallStatusParamsCollection, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// TypeLibFunc value 1 is FRestricted, which hides this member from scripting clients.
        /// DispId -4 is DISPID_NEWENUM. The three literals are joined at compile time into one
        /// assembly-qualified name for EnumeratorToEnumVariantMarshaler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        [global::System.Runtime.InteropServices.DispId(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so any object can be passed. Which index types and
        /// ranges are accepted, and what happens when an index is out of range, is decided by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallStatusParams Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes no arguments and returns a ServiceCallStatusParams interface pointer wrapped in a
        /// runtime callable wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallStatusParams Add();
        /// <summary>
        /// The XML members here use DispIds 3 to 5, while ToXMLFile is DispId 1 in
        /// ServiceCallStatusParamsClass, so late-bound code must not assume that the two types
        /// share DISPIDs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
