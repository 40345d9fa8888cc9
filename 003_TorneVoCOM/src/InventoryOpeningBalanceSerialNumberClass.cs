/*
 * Wraps a creatable COM class that writes its object as XML to a file or string, returns a schema
 * string, and reloads the object from an XML file or string. The runtime forwards each extern
 * call, marshalling strings as BSTRs.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None leaves only the two implemented interfaces as the way to reach these
    /// members, and the Guid identifies the class to create.
    /// </summary>
    [ComImport, TypeLibType((short) 2), ClassInterface(ClassInterfaceType.None), Guid("93A33735-30D0-4994-9D94-E1FB2818D797")]
    public class InventoryOpeningBalanceSerialNumberClass : IInventoryOpeningBalanceSerialNumber, InventoryOpeningBalanceSerialNumber
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
