/*
 * Wraps a COM class whose only input is the int passed to SetCurrentLine. Add and Delete take no
 * arguments, so any row they act on has to be chosen by state kept inside the COM object between
 * calls.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0ED9BFD6-A5ED-40D2-8645-BE4ED8AC9CE5")]
    [ComImport()]
    public class ServiceCallActivitiesClass : IServiceCallActivities, ServiceCallActivities {
        
        /// <summary>
        /// LineNum goes to the server as a plain 32-bit int, and nothing on this side checks its
        /// range.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentLine(int LineNum);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
}
