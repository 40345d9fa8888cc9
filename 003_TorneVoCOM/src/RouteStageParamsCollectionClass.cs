/*
 * Wraps a creatable COM collection of RouteStageParams objects, which
 * RouteStagesServiceClass.GetList returns. No method has a managed body: each extern InternalCall
 * is forwarded by the runtime to the COM object. Callers read entries through Item or foreach and
 * append with Add, which returns the new entry. The XML members write out the whole collection or
 * return its schema.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C174C844-A3E4-4C39-86E8-CA667BCA2D33")]
    [ComImport()]
    [DefaultMember("Item")]
    public class RouteStageParamsCollectionClass : IRouteStageParamsCollection, RouteStageParamsCollection, IEnumerable {
        
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RouteStageParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RouteStageParams Add();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
    }
}
