/*
 * Wraps a COM collection of PM_TimeSheetLineData items. Managed code enumerates it with foreach,
 * reads an element through the default member Item, appends a new element through Add, and drops
 * one through Remove. Item and Remove both take their index as a VARIANT. The XML members export
 * the whole collection. Every call is forwarded to the COM object created from the GUID below.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("770B77C9-E585-4A7D-B0F4-3C546AE10732")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_TimeSheetLineDataCollectionClass : IPM_TimeSheetLineDataCollection, PM_TimeSheetLineDataCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard enumerator slot, hidden by FRestricted. The custom marshaler
        /// adapts the COM IEnumVARIANT into IEnumerator so foreach works.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// DispId 0 plus DefaultMemberAttribute makes this the default member. The boxed index
        /// becomes a VARIANT of matching type, for example 2 as VT_I4 or "a" as VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PM_TimeSheetLineData Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vtIndex) ;
        
        /// <summary>
        /// Returns the COM interface of the new element wrapped in a runtime-callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PM_TimeSheetLineData Add() ;
        
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema() ;
        
        /// <summary>
        /// Uses the same VARIANT index convention as Item. What happens on an unknown index depends
        /// on the COM side, and a failing HRESULT is thrown as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vtIndex) ;
    }
}
