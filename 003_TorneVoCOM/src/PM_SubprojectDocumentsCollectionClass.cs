/*
 * Wraps a COM collection object whose items come back as PM_SubprojectDocumentParams. .NET code
 * can iterate it with foreach through GetEnumerator, index it through Item, which is its default
 * member, and append through Add. The XML members export the whole collection as a string or to a
 * file. No From methods are declared, so the collection cannot be loaded from XML through this
 * wrapper.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E616C7F2-55C4-4BD0-9DB9-DC7759F99234")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PM_SubprojectDocumentsCollectionClass : IPM_SubprojectDocumentsCollection, PM_SubprojectDocumentsCollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard new-enum slot. FRestricted hides it from scripting browsers,
        /// and the custom marshaler wraps the COM IEnumVARIANT as an IEnumerator so foreach works.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// DispId 0 together with DefaultMemberAttribute makes Item the default member. vtIndex
        /// travels as a VARIANT whose type follows the boxed value: an int goes as VT_I4, a string
        /// as VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PM_SubprojectDocumentParams Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vtIndex) ;
        
        /// <summary>
        /// The new element comes back as a COM interface pointer wrapped in a runtime-callable
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PM_SubprojectDocumentParams Add() ;
        
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrFileName) ;
        
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString() ;
        
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema() ;
    }
}
