/*
 * Wraps a creatable COM class that serializes its state as XML. The ToXML methods export the
 * state, and the FromXML methods load it back into the same COM instance. Strings cross as BSTRs,
 * and a failing HRESULT is raised as an exception.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("DAB0264E-58F1-4024-BA03-EE55FE4BB12E"), ComImport, TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None)]
    public class BankStatementParamsClass : IBankStatementParams, BankStatementParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Overwrites this object's data with the XML string. Any failure surfaces as an exception,
        /// so callers that must survive bad XML need to catch it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
