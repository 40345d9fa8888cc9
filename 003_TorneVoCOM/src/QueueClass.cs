/*
 * Wraps a COM Queue record through runtime-implemented extern calls. GetByKey takes a string queue
 * ID and returns a bool. Add, Update and Remove each return an int. GetAsXML, SaveToFile and
 * SaveXML export the record. In the base list, Queue must name a type in TorneVoCOM: types in the
 * enclosing namespace are found before the System.Collections import.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("EA2133A7-F8D4-4444-834F-1129CE2081EB"), ComImport, ClassInterface((short) 0), TypeLibType((short) 2)]
    public class QueueClass : IQueue, Queue
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern int Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern int Update();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern int Remove();
        /// <summary>
        /// Unlike QueryCategoriesClass.GetByKey, the key here is a string sent as a BSTR, not an
        /// int.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string bstrQueueID);
        /// <summary>
        /// In plus Out on a ref string means the BSTR travels both ways, so after the call FileName
        /// holds whatever string COM left in it.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveXML([In, MarshalAs(UnmanagedType.BStr), Out] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
