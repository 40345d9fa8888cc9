/*
 * Wraps a COM collection object as a .NET class that can be enumerated. The element type returned
 * by Item and Add is the DNFCodeSetupParams interface, the same interface DNFCodeSetupParamsClass
 * implements. Implementing IEnumerable and using dispatch id -4 lets `foreach` walk the COM
 * collection through its enumerator. DefaultMember("Item") together with dispatch id 0 makes Item
 * the default member for late-bound callers, so `coll(i)` resolves to `Item(i)`. Beyond element
 * access, the collection offers the same string-out members as the single-item class, but it has
 * no members that read strings back in.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DNFCodeSetupParamsCollectionClass coclass exposes the following interfaces:
    ///- DNFCodeSetupParamsCollection
    ///</summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("6A7BB82D-309D-4A45-818A-6FAB750C449C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DNFCodeSetupParamsCollectionClass : IDNFCodeSetupParamsCollection, DNFCodeSetupParamsCollection, System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id. The custom marshaler converts the
        /// returned IEnumVARIANT into a managed IEnumerator, which is what makes `foreach` work.
        /// FRestricted hides the member from scripting browsers, but it can still be called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// vtIndex is marshaled as a VARIANT (UnmanagedType.Struct), so an integer, a string or
        /// another VARIANT-convertible value can be passed. Which kinds are accepted, and what
        /// happens for an index that matches nothing, is decided by the COM object. The element
        /// comes back as an interface pointer wrapped for managed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.DNFCodeSetupParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments. The caller must work with the returned DNFCodeSetupParams object,
        /// because there is no parameter through which data can be supplied to the new element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern TorneVoCOM.DNFCodeSetupParams Add();
        
        /// <summary>
        /// Dispatch ids here start at 3, because 0 and 2 are taken by Item and Add. Late-bound
        /// callers depend on these exact numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns a BSTR copied into a managed string. A failure HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Dispatch id 5. It takes no input and returns a single BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string GetXMLSchema();
    }
}
