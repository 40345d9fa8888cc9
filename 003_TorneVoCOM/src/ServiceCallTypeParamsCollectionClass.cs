/*
 * Declares a COM-imported collection of ServiceCallTypeParams objects that supports foreach,
 * indexing through Item, adding through Add, and XML output. GetEnumerator carries DISPID_NEWENUM
 * and a custom marshaler that wraps the native IEnumVARIANT as a managed IEnumerator, and that is
 * what lets the class implement IEnumerable. Item carries DispId 0, the COM default member, which
 * agrees with the DefaultMemberAttribute, so late-bound code can index the object without naming
 * Item. There is no member here that reads XML in.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember points reflection and late binding at Item. The Guid is the CLSID used by new.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("62F0798F-B9DB-43CB-B3BA-5C499E271143")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallTypeParamsCollectionClass : IServiceCallTypeParamsCollection, ServiceCallTypeParamsCollection, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// FRestricted (1) hides the enumerator from scripting clients, and DispId -4 is
        /// DISPID_NEWENUM. The split string is concatenated at compile time into a single
        /// assembly-qualified type name for the custom marshaler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        [global::System.Runtime.InteropServices.DispId(-4)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT from any object. The COM object decides which types
        /// and values it accepts and how it fails on a bad index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallTypeParams Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns a ServiceCallTypeParams interface pointer, wrapped by the runtime, and passes no
        /// arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ServiceCallTypeParams Add();
        /// <summary>
        /// DispIds 3 to 5 here differ from ServiceCallTypeParamsClass, where ToXMLFile is DispId 1,
        /// so DISPIDs must be taken per type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The marshaler converts the returned BSTR and frees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns the schema as an unparsed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
