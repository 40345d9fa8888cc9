/*
 * Binds the creatable COM class for a reconciliation bank statement line, and new creates the
 * component registered under the Guid below. No method has managed logic, because the runtime
 * forwards each extern InternalCall method to the component by its DispId, numbered 1 to 5.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;

namespace TorneVoCOM
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DBC67550-401A-4C2F-96B7-4924BAE18765")]
    public class ReconciliationBankStatementLineClass : IReconciliationBankStatementLine
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// The file name crosses as a BSTR, and the component itself reads the file.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
