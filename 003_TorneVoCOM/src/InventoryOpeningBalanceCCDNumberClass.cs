/*
 * Wraps a creatable COM class that saves its object as XML to a file or string, returns a schema
 * string, and reloads the object from XML. The runtime forwards each extern call to the COM
 * object.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The bodies are supplied by the runtime, not managed code. Changing a DispId changes which
    /// member a late-bound call reaches.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4B3869C9-4C97-4A86-B134-1B92F617E358"), TypeLibType((short) 2)]
    public class InventoryOpeningBalanceCCDNumberClass : IInventoryOpeningBalanceCCDNumber, InventoryOpeningBalanceCCDNumber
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
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
