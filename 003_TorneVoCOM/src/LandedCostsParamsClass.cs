/*
 * Wraps a COM collection of LandedCostParams entries, the same type the landed-cost service takes
 * for fetch, close and cancel calls. GetLandedCostList on that service returns this collection
 * type, and each element reached through foreach or Item can be passed straight back to those
 * calls. The managed class has no fields, and serialization covers the whole collection at once.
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
    [Guid("1569ABCE-0AFF-4A64-9558-9B23DE1B0512")]
    public class LandedCostsParamsClass : ILandedCostsParams, LandedCostsParams, IEnumerable {
        
        /// <summary>
        /// Enumerator slot -4: the marshaler turns the native IEnumVARIANT into an IEnumerator for
        /// foreach, and the restricted flag keeps the member out of type browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(0x0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is the default dispatch member (DispId 0). Its VARIANT index accepts any value that
        /// converts to a VARIANT, and the native collection resolves it.
        /// </summary>
        [DispId(0x00000000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCostParams Item([In(), MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Add takes no arguments and returns a LandedCostParams, so any values for the new entry
        /// are set afterwards through the returned interface.
        /// </summary>
        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCostParams Add();
        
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
