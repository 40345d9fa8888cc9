/*
 * Binds the creatable COM class for a recurring-transaction parameters object, and new creates the
 * component registered under the Guid below. Each extern InternalCall method is forwarded by the
 * runtime to that component under its DispId. The DispIds run 1 to 5 in declaration order, and the
 * component must answer to those numbers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TorneVoCOM;

namespace TorneVoCOM
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("343E881F-0E6D-4DF5-A8E1-65380AD77ECA")]
    public class RclRecurringTransactionParamsClass : IRclRecurringTransactionParams
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// The path crosses as a BSTR, and the component, not managed code, opens and reads the
        /// file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
