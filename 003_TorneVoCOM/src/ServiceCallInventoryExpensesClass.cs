/*
 * Wraps a COM class shaped like ServiceCallActivitiesClass. SetCurrentLine passes an int, while
 * Add and Delete take nothing, so any line they affect must come from state held by the COM
 * object.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("692B8669-26B5-4D4F-A768-F92576E3EF85")]
    [ComImport()]
    public class ServiceCallInventoryExpensesClass : IServiceCallInventoryExpenses, ServiceCallInventoryExpenses {
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentLine(int LineNum);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add();
        
        /// <summary>
        /// Delete has DispId 12 here but 7 in ServiceCallActivitiesClass, so each wrapper has to
        /// keep the number its own type library assigns.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
}
