/*
 * Declares a creatable COM class whose three methods pass no data except a 32-bit line number. Any
 * effect of Add, Delete or SetCurrentLine therefore shows only in the native object's state.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A59663A5-D2C1-43D2-B14B-81B39D9C7732")]
    public class ElectronicProtocolsClass : IElectronicProtocols, ElectronicProtocols
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Add();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// The dispatch IDs go 1, 2, 4. Late-bound callers bind by these numbers, so they have to
        /// match the server's type library.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }
}
