/*
 * Wraps a registered COM collection object. Using new creates it through COM from the CLSID in the
 * Guid attribute, and the runtime forwards each extern method to the matching member of the
 * implemented COM interfaces. Item and Add return PM_DocAttachement interfaces, GetEnumerator
 * feeds foreach, and the XML methods exchange BSTR strings. A failing HRESULT from any call is
 * raised as an exception.
 */
namespace TorneVoCOM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AA5008E9-D29D-428E-B67F-B2B2A73A586A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("Item")]
    public class PM_DocAttachementsClass : IPM_DocAttachements, PM_DocAttachements, System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 is the COM enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so foreach yields each element as an object that must be
        /// cast to PM_DocAttachement.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_DocAttachement Item([MarshalAs(UnmanagedType.Struct)] [In()] object vtIndex);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_DocAttachement Add();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
