/*
 * Wraps one COM object, the element type that PM_StageAttachementsClass returns as
 * PM_StageAttachement through Item and Add. Using new creates it through COM from the CLSID in the
 * Guid attribute. Its extern methods forward to that object and pass strings as BSTRs.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D0CE773D-0F61-405A-9EBD-A3B97F7E6343")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_StageAttachementClass : IPM_StageAttachement, PM_StageAttachement {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees it, so no
        /// unmanaged memory stays with the caller.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)] [In()] string bstrXML);
    }
}
