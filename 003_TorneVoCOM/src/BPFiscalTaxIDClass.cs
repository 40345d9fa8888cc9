/*
 * Wraps a creatable COM class; its two extern methods are forwarded by the runtime to one
 * underlying COM object. SetCurrentLine and Add therefore both act on that same instance.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("578B1918-60ED-440F-9729-7C59AEE459E8"), ComImport, TypeLibType((short) 2)]
    public class BPFiscalTaxIDClass : IBPFiscalTaxID, BPFiscalTaxID
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Add();
    }
}
