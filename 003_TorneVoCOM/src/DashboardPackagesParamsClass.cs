/*
 * Wraps a COM collection whose elements are DashboardPackageParams interface pointers. The
 * collection matches the DashboardPackagesParams value that DashboardPackagesServiceDataInterfaces
 * lists first. IEnumerable, backed by dispatch id -4 and a custom marshaler, lets `foreach`
 * iterate the COM enumerator directly. DefaultMember("Item") together with dispatch id 0 makes
 * Item the default member for late-bound languages. The remaining members mirror the
 * single-element class but only output strings, since the collection has no member that takes a
 * string back in.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DashboardPackagesParamsClass coclass exposes the following interfaces:
    ///- DashboardPackagesParams
    ///</summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("20971C52-C8A9-4B34-B882-A2B3D0826E32")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DashboardPackagesParamsClass : IDashboardPackagesParams, DashboardPackagesParams, System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 is the COM new-enum id. EnumeratorToEnumVariantMarshaler adapts the
        /// returned IEnumVARIANT to IEnumerator. FRestricted hides the member from scripting
        /// environments without stopping managed calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Runtime.InteropServices.TypeLibFuncFlags)(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// vtIndex travels as a VARIANT, so any VARIANT-compatible value can be passed. What the
        /// COM side accepts, and what it does when nothing matches, are decided there. Dispatch id
        /// 0 marks this as the default member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.DashboardPackageParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Takes no arguments, so the returned element is the caller's only handle for working with
        /// it. The element type is the same DashboardPackageParams interface that Item returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern TorneVoCOM.DashboardPackageParams Add();
        
        /// <summary>
        /// Dispatch id 3 follows Item (0) and Add (2). There is no member with id 1 in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns one BSTR copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Dispatch id 5, taking no input and returning one string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string GetXMLSchema();
    }
}
