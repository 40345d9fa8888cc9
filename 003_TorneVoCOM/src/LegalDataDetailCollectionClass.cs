/*
 * Wraps a COM collection of LegalDataDetail objects that can be enumerated, indexed, extended and
 * serialized as a whole. The class keeps no fields, so the elements live in the native collection.
 * The same namespace block also declares a three-value line-type enum.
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
    [Guid("486F8D7E-FB6A-49BA-9333-ED25151631D8")]
    public class LegalDataDetailCollectionClass : ILegalDataDetailCollection, LegalDataDetailCollection, IEnumerable {
        
        /// <summary>
        /// Enumerator slot -4: the marshaler turns the native IEnumVARIANT into an IEnumerator so
        /// foreach can walk the details. The restricted flag hides this member from type browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(0x0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is the dispatch default member and returns a LegalDataDetail interface. The index
        /// is marshaled as a VARIANT, so its type is kept across the call.
        /// </summary>
        [DispId(0x00000000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LegalDataDetail Item([In(), MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LegalDataDetail Add();
        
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

    /// <summary>
    /// The integers 0, 1 and 2 are the values that cross the COM boundary, so changing them would
    /// make the native side read a different line type.
    /// </summary>
    [Guid("986F0F91-2F9B-4A2E-B8B9-832E92F61C85")]
    public enum LegalDataLineTypeEnum {
        ldlt_DocumentTotal = 0,
        ldlt_TaxPerLine = 1,
        ldlt_TotalTax = 2,
    }
}
