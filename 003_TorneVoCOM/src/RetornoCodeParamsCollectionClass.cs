/*
 * Wraps a creatable COM collection of RetornoCodeParams objects so that .NET code can index it,
 * enumerate it, add to it and serialize it. The class is ComImport and each method is extern with
 * InternalCall, so no managed body exists and the runtime forwards every call to the COM object.
 * Entries are read through Item or the enumerator. Add appends an entry and returns it to be
 * filled in. The XML members write out the whole collection or return its schema.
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
    [Guid("E25C76F1-5CE3-4001-AAD4-525D50E4C294")]
    [ComImport()]
    [DefaultMember("Item")]
    public class RetornoCodeParamsCollectionClass : IRetornoCodeParamsCollection, RetornoCodeParamsCollection, IEnumerable {
        
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RetornoCodeParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RetornoCodeParams Add();
        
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
