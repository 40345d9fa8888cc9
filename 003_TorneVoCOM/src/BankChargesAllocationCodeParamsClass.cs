/*
 * Wraps a creatable COM class whose extern members export the object to XML or import it from XML.
 * The string arguments and results cross as BSTRs, and the state lives in the COM instance. A
 * failing HRESULT from any call becomes an exception.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("BACE2904-08D9-41F7-A963-FA3E550D9BF9"), ComImport, TypeLibType((short) 2)]
    public class BankChargesAllocationCodeParamsClass : IBankChargesAllocationCodeParams, BankChargesAllocationCodeParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Replaces this object's data with the XML in the string. Because errors come back as
        /// exceptions, code that must survive bad XML needs a try block around this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
