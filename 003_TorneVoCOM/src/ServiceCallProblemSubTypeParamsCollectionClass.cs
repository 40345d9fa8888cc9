/*
 * Wraps a COM collection of ServiceCallProblemSubTypeParams, the type
 * GetServiceCallProblemSubTypeList returns. It mirrors ServiceCallOriginParamsCollectionClass:
 * foreach through GetEnumerator, the default member Item, a no-argument Add, and XML output only.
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
    [Guid("ED187341-4E5A-44A1-A5D6-F513EA23BC4B")]
    [ComImport()]
    public class ServiceCallProblemSubTypeParamsCollectionClass : IServiceCallProblemSubTypeParamsCollection, ServiceCallProblemSubTypeParamsCollection, IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler turns the server's
        /// IEnumVARIANT into an IEnumerator so foreach works, and FRestricted marks the member
        /// restricted in the type library.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item is the default member through DispId 0 and DefaultMember. vtIndex crosses as a
        /// VARIANT, so the accepted index kinds, and the result for a bad index, are set by the
        /// server.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallProblemSubTypeParams Item([In()] [MarshalAs(UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Add takes nothing, so the added entry's values can only be set through the returned
        /// ServiceCallProblemSubTypeParams.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ServiceCallProblemSubTypeParams Add();
        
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
