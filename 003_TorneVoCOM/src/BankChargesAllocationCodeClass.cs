/*
 * Wraps a creatable COM class whose members move the object's data to and from XML. The ToXML
 * methods write out the current state, and the FromXML methods load state back into the same COM
 * instance. A failing HRESULT from the component reaches the caller as an exception.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("D7CA14AD-9A60-48D8-857B-441F3102B1AC"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class BankChargesAllocationCodeClass : IBankChargesAllocationCode, BankChargesAllocationCode
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads the named file into this object. Any read or parse failure reported by the
        /// component surfaces as a managed exception, not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
