/*
 * Wraps a COM collection of landed-cost item lines that can be enumerated, indexed, grown, shrunk
 * and serialized. The managed class has no fields, so the elements live only in the native
 * collection. Every element is handed back as the LandedCost_ItemLine interface, which is the same
 * type the single-line wrapper implements.
 */
namespace TorneVoCOM {
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// DefaultMember names Item as the default member, so languages that honour it can index the
    /// collection directly. TypeLibType 2 marks the coclass as creatable.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    [DefaultMember("Item")]
    [Guid("0F314F27-D439-454B-9722-A1C1AE6A11A5")]
    public class LandedCost_ItemLinesClass : ILandedCost_ItemLines, LandedCost_ItemLines, IEnumerable {

        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator so that foreach works, and TypeLibFunc 1 marks the member
        /// restricted so type browsers hide it.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(0x0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes Item the dispatch default value. vtIndex is marshaled as a VARIANT, so an
        /// int or a string keeps its type across the call, and the native side decides how to
        /// resolve it.
        /// </summary>
        [DispId(0x00000000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCost_ItemLine Item([In(), MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCost_ItemLine Add();
        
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
        
        /// <summary>
        /// Remove takes the same VARIANT index as Item and returns nothing, so a failure can reach
        /// the caller only as an exception raised from a failing HRESULT.
        /// </summary>
        [DispId(0x00000006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In(), MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
}
