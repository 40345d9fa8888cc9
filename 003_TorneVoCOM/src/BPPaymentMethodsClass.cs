/*
 * Wraps a creatable COM class whose three extern methods go through the runtime to one COM object.
 * SetCurrentLine, Add and Delete share that object's state, so the order of calls decides which
 * line each one touches.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [Guid("9091A78F-FCC8-4399-88F3-53E1631F100F"), TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class BPPaymentMethodsClass : IBPPaymentMethods, BPPaymentMethods
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetCurrentLine(int LineNum);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
}
