/*
 * Declares a COM-imported coclass whose extern members the runtime forwards to the registered COM
 * object with this class ID. Through them a caller can write the object's state to an XML file or
 * string, read it back from either, and fetch the XML schema. Strings cross the COM boundary as
 * BSTRs.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creating this type with new makes the runtime instantiate the COM object for this GUID.
    /// ClassInterfaceType.None means callers reach the members only through the implemented
    /// interfaces.
    /// </summary>
    [ComImport, Guid("CF75C44F-7360-4724-A89C-4AB91F616E88"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class IntegrationPackageParamsClass : IIntegrationPackageParams, IntegrationPackageParams
    {
        /// <summary>
        /// Late-bound callers use dispatch ids 1 to 5, so these ids must stay in step with the COM
        /// type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
