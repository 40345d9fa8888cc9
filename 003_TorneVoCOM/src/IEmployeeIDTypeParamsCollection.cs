/*
 * Declares the managed binding for a dual COM collection of EmployeeIDTypeParams objects. Code can
 * iterate it with foreach through the bridged enumerator, fetch an element through Item, create
 * one through Add, and read its contents as strings through the XML members. This is the
 * collection type that IEmployeeIDTypeService.GetList returns.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Together with dispatch id 0 on Item, DefaultMember("Item") makes Item the default member, so
    /// indexing syntax in late-bound callers resolves to Item.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BDD8F465-17AF-49ED-AA8D-50A52B849D4F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeIDTypeParamsCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch id -4 is the standard COM id for a new enumerator. The custom marshaler
        /// presents the returned IEnumVARIANT as an IEnumerator, and "new" hides the inherited
        /// IEnumerable member so foreach reaches this slot.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so its type is checked by the COM object and not by
        /// the compiler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmployeeIDTypeParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Add returns the new element as a wrapper around an interface pointer, and the caller
        /// fills it in afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmployeeIDTypeParams Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
