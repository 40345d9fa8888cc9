/*
 * Wraps a COM collection of ServiceCallOriginParams, the type GetServiceCallOriginList returns. It
 * supports foreach through GetEnumerator, lookup through the default member Item, and appending
 * through Add, and it can write the whole set out as XML. It has no From methods, so XML here only
 * goes outward.
 */
namespace TorneVoCOM {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6815F02A-AC31-4264-93DF-A403569495AC")]
    [ComImport()]
    public class ServiceCallOriginParamsCollectionClass : IServiceCallOriginParamsCollection, ServiceCallOriginParamsCollection, IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator so foreach works, and FRestricted marks the method
        /// restricted in the type library.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member. vtIndex is marshaled
        /// as a VARIANT, so the server alone decides which index types and values it accepts and
        /// what an unknown one does.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallOriginParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Add takes no arguments, so any values for the added entry have to be set through the
        /// returned ServiceCallOriginParams.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallOriginParams Add();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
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
