/*
 * Wraps a creatable COM object. GetByKey locates an entry by account code and sequence; Add,
 * Update and Remove write through the same instance, and the XML methods export its state. Each
 * extern call is forwarded by the runtime, and a failing HRESULT turns into an exception.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("842BE793-D5A4-4C52-B7C1-99E189D39B8D"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class BankPagesClass : IBankPages, BankPages
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Add();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Update();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Remove();
        /// <summary>
        /// The key has two parts, a BSTR account code and an int sequence. The bool result is
        /// whatever the component reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string AccountCode, [In] int Sequence);
        /// <summary>
        /// DispIds 0x1b and 0x1c are fixed by the COM type, and late-bound callers depend on them,
        /// so they must stay as they are.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
