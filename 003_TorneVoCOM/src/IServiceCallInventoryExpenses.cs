/*
 * Declares a three-member COM contract for inventory expense lines. SetCurrentLine takes an int
 * line number, and Add and Delete take no arguments and return nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    [Guid("7D2E44A0-ED32-4404-A186-EB64B8BEE3A4"), ComImport, TypeLibType((short)4160)]
    public interface IServiceCallInventoryExpenses
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Delete();
    }
}
