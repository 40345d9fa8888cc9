/*
 * Wraps a creatable COM class; SetCurrentLine and Add are extern stubs that the runtime forwards
 * to the same COM object, so they share its state.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("740243E4-B946-4D50-94D9-7F7E3EC04FE9"), TypeLibType((short) 2), ComImport]
    public class BPWithholdingTaxClass : IBPWithholdingTax, BPWithholdingTax
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Add();
    }
}
