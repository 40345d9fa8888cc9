/*
 * Wraps a creatable COM class whose extern methods are forwarded by the runtime to one COM object.
 * SetCurrentLine, Add and Delete all work on that object's state, so their effect depends on the
 * order in which they are called.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("727B34C7-DD01-4B31-9213-F5B02C5E3276"), ComImport, TypeLibType((short) 2)]
    public class BPPaymentDatesClass : IBPPaymentDates, BPPaymentDates
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetCurrentLine(int LineNum);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
}
