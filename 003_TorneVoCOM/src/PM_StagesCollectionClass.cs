/*
 * Wraps a registered COM collection of PM_StageData elements, created through COM from the CLSID
 * in the Guid attribute. The runtime forwards each extern call to IPM_StagesCollection or
 * PM_StagesCollection. Items are reached by a VARIANT index through Item, through Add, or by
 * foreach through GetEnumerator, and the XML methods exchange BSTR strings.
 */
namespace TorneVoCOM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F894FBB1-5113-4220-A7F5-4E0C7A8B26E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("Item")]
    public class PM_StagesCollectionClass : IPM_StagesCollection, PM_StagesCollection, System.Collections.IEnumerable {
        /// <summary>
        /// The custom marshaler turns the COM IEnumVARIANT returned for dispatch id -4 into an
        /// IEnumerator. As a result, foreach yields plain objects that must be cast to
        /// PM_StageData.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_StageData Item([MarshalAs(UnmanagedType.Struct)] [In()] object vtIndex);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_StageData Add();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// The marshaler copies the BSTR result into a managed string and then frees it.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
