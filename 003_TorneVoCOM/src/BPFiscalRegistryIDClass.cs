/*
 * Lets managed code drive a COM object whose class is identified by the Guid below. Each method is
 * an extern stub that the runtime forwards to that object, marshaling strings as BSTRs and turning
 * a failing HRESULT into an exception. GetByKey, the XML and save methods, and Add, Update and
 * Remove all act on the single COM instance behind one managed object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), Guid("F2BCB557-408E-4D6C-B46D-7E5517D939B2"), ComImport, TypeLibType((short) 2)]
    public class BPFiscalRegistryIDClass : IBPFiscalRegistryID, BPFiscalRegistryID
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern bool GetByKey([In] int lGroupCode);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern int Update();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Remove();
    }
}
