/*
 * Wraps a COM collection of Layer objects. foreach walks it through the marshaled enumerator, Item
 * fetches one element by a VARIANT index, and Add creates a new element. The XML methods serialize
 * the whole collection. Every element is returned as the Layer interface that the single-layer
 * wrapper implements.
 */
namespace TorneVoCOM {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    [DefaultMember("Item")]
    [Guid("43885104-EC53-4FF2-965B-BA783636A33E")]
    public class LayersClass : ILayers, Layers, IEnumerable {

        /// <summary>
        /// DispId -4 is the enumerator slot that foreach relies on. The custom marshaler adapts the
        /// native IEnumVARIANT into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(0x0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// With DispId 0 and DefaultMember, Item acts as the collection's indexer. vtIndex crosses
        /// as a VARIANT, and its meaning is decided by the native collection.
        /// </summary>
        [DispId(0x00000000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer Item([In(), MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer Add();
        
        [DispId(0x00000003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(0x00000004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
