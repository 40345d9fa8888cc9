/*
 * Wraps a registered COM collection whose elements are PM_StageAttachement interfaces, created
 * through COM from the CLSID in the Guid attribute. The runtime forwards each extern method to the
 * matching member of IPM_StageAttachements or PM_StageAttachements. Any failing HRESULT is thrown
 * as an exception.
 */
namespace TorneVoCOM {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D5EB8B1D-E22F-4681-8400-7BFBB21F35D6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("Item")]
    public class PM_StageAttachementsClass : IPM_StageAttachements, PM_StageAttachements, System.Collections.IEnumerable {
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
        public virtual extern PM_StageAttachement Item([MarshalAs(UnmanagedType.Struct)] [In()] object vtIndex);

        /// <summary>
        /// Takes no argument and returns the COM object's PM_StageAttachement interface in a
        /// runtime callable wrapper. This is the same interface that PM_StageAttachementClass
        /// implements.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PM_StageAttachement Add();

        /// <summary>
        /// The file name is passed in only, as a BSTR that the marshaler allocates for the call and
        /// frees afterwards.
        /// </summary>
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
