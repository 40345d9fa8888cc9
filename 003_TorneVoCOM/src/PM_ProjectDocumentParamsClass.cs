/*
 * Wraps one COM object that is created through COM from the CLSID in the Guid attribute. The
 * runtime forwards its five extern methods to the implemented PM_ProjectDocumentParams interfaces.
 * Calls run on the COM object itself, and the managed class declares no fields of its own.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D05B4AF8-3C5C-42AD-907D-BB0A15981FDE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PM_ProjectDocumentParamsClass : IPM_ProjectDocumentParams, PM_ProjectDocumentParams {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFileName);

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

        /// <summary>
        /// The XML text goes in as a BSTR that is marshalled only into the call and freed after it
        /// returns.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr)] [In()] string bstrXML);
    }
}
