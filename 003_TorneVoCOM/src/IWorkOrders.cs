/*
 * Declares a dual COM interface for work orders looked up by an integer key. Add, Update and
 * Cancel hand back int results, and the record can be exported as XML to a string or a file.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, Guid("7615E097-E207-4E8D-A114-74031034136B"), TypeLibType(0x1040)]
    public interface IWorkOrders
    {
        [DispId(1)]
        int Add();
        [DispId(2)]
        bool GetByKey(int WkoKey);
        [DispId(3)]
        int Update();
        [DispId(5)]
        void SaveXML([Out, MarshalAs(UnmanagedType.BStr), In] ref string FileName);
        /// <summary>
        /// 0x1e is 30; late-bound callers reach members by these ids, not by name.
        /// </summary>
        [DispId(0x1e)]
        int Cancel();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x22)]
        string GetAsXML();
        [DispId(0x23)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
