/*
 * Wraps a creatable COM class whose extern members convert the object to and from XML. ToXMLFile
 * and ToXMLString write out its current state, FromXMLFile and FromXMLString load state into the
 * same instance, and GetXMLSchema returns the schema as a string.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("D68B336E-19AF-4033-8308-BA6A03D3C535"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class BankStatementClass : IBankStatement, BankStatement
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Reads the named file into this object. A failure reported by the component arrives as an
        /// exception.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
