/*
 * Wraps a creatable COM class whose state moves to and from XML. The ToXML methods and
 * GetXMLSchema produce files or strings, and the FromXML methods load data into the same instance.
 * All calls forward through the runtime, and failures come back as exceptions.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("5BD5C9AB-52F6-411E-992F-1D507D70F6C1"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class BankStatementRowClass : IBankStatementRow, BankStatementRow
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Returns the current state as a BSTR. Feeding that string to FromXMLString on another
        /// instance loads the same data there.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
