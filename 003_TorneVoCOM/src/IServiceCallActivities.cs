/*
 * Declares a three-member COM contract for activity lines: SetCurrentLine takes a plain int line
 * number, while Add and Delete take no arguments and return nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    [Guid("0207412D-F955-46BA-AE96-E749573B4106"), ComImport, TypeLibType((short)4160)]
    public interface IServiceCallActivities
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetCurrentLine(int LineNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Delete();
    }
}
