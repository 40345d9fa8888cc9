/*
 * Wraps a COM chart-of-accounts object. GetByKey looks up an account by its code, and Add, Update
 * and Remove return integers whose meaning is defined by the COM side. GetAsXML, SaveToFile and
 * SaveXML export the object as XML.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("85EBDF2E-252D-4489-9E2F-FE17C36ACE86"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ChartOfAccountsClass : IChartOfAccounts, ChartOfAccounts
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// The bool result is marshalled with the default COM boolean convention. The parameter has
        /// no [In] attribute but is still passed in as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool GetByKey([MarshalAs(UnmanagedType.BStr)] string AccountCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int Remove();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(42)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The parameter is [In, Out] by ref, so COM may replace the file name and the caller sees
        /// the new value after the call, unlike SaveToFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), In, Out] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int Add();
    }
}
