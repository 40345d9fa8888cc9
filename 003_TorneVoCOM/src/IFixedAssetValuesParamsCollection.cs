/*
 * Declares the COM dual collection interface that the fixed-asset service returns from
 * GetAssetValuesList. It can be enumerated through foreach or For Each, indexed by a VARIANT key
 * and grown with Add. Every item it hands out is a FixedAssetValues, not a FixedAssetValuesParams.
 * Like the fiscal-printer collection, it writes XML and its schema but has no member that reads
 * XML back.
 */
#pragma warning disable 1591

namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// DefaultMember names Item, the member at DispId 0 that late-bound callers reach without
    /// giving a name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B442ABAE-2D9D-4194-A2FA-C722ED3A5C14")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface IFixedAssetValuesParamsCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks this as the enumerator that COM clients request. The custom marshaler
        /// adapts the returned IEnumVARIANT to IEnumerator, and new hides the inherited declaration
        /// so the marshaled one is used.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FixedAssetValues Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// The new item comes back only as the return value, so keep this reference to work with
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorneVoCOM.FixedAssetValues Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
#pragma warning restore 1591
