/*
 * Wraps a COM QueueMembers object with two runtime-implemented calls: SetCurrentLine, which takes
 * an int line number, and Add, which takes nothing and returns nothing.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("79148B90-9790-418A-B904-DA8C72CCCDDF"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class QueueMembersClass : IQueueMembers, QueueMembers
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void SetCurrentLine(int LineNum);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add();
    }
}
