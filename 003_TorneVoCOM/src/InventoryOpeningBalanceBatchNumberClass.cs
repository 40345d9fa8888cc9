/*
 * Wraps a creatable COM class that writes its object as XML to a file or a string and returns a
 * schema string. It also loads the object's state from an XML file or string. The runtime forwards
 * each extern call to the COM object, with strings marshalled as BSTRs.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the class identifier the runtime uses to create the COM object, so changing it
    /// makes the wrapper create a different class.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1576E689-248B-4919-9945-F92AE3839408"), TypeLibType((short) 2)]
    public class InventoryOpeningBalanceBatchNumberClass : IInventoryOpeningBalanceBatchNumber, InventoryOpeningBalanceBatchNumber
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
