/*
 * Wraps a registered COM collection that is created through COM from the CLSID in the Guid
 * attribute. The runtime forwards each extern method to the matching member of
 * IPM_DocumentsCollection or PM_DocumentsCollection. Elements come back as PM_DocumentData
 * interfaces, the type PM_DocumentDataClass implements, through Item, Add or enumeration.
 */
namespace TorneVoCOM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("44C69BCA-3729-4224-A6D6-7E6E8EDC3930")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("Item")]
    public class PM_DocumentsCollectionClass : IPM_DocumentsCollection, PM_DocumentsCollection, System.Collections.IEnumerable {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch id 0 makes Item the member late-bound callers get by default, matching
        /// DefaultMember, though C# still calls Item(...) explicitly. The index is passed as a
        /// VARIANT, so an int arrives as VT_I4 and a string as VT_BSTR.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_DocumentData Item([MarshalAs(UnmanagedType.Struct)] [In()] object vtIndex);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_DocumentData Add();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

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
