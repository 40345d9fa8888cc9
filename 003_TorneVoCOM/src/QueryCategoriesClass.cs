/*
 * Wraps a COM QueryCategories record through runtime-implemented extern calls. GetByKey takes an
 * int ID and reports its outcome as a bool. Add and Update return int values from the COM side.
 * GetAsXML returns the record as an XML string, and SaveToFile and SaveXML write it to a file.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D89C1B1F-B7A1-4669-B80D-E3A041767ABE"), ClassInterface((short) 0), ComImport, TypeLibType((short) 2)]
    public partial class QueryCategoriesClass : IQueryCategories, QueryCategories
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern int Add();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Update();
        /// <summary>
        /// lID is passed as a plain 32-bit int. Check the returned bool before relying on the
        /// record's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool GetByKey([In] int lID);
        /// <summary>
        /// FileName is declared ref with In and Out, so the string is marshalled to COM as a BSTR
        /// and whatever COM leaves there is copied back. The caller's variable may therefore hold a
        /// different string after the call.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), Out, In] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// Unlike SaveXML, FileName is passed by value, so the caller's string is left unchanged.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
