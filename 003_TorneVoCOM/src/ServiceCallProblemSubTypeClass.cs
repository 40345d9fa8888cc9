/*
 * Wraps the COM class behind ServiceCallProblemSubType. ServiceCallProblemSubTypesServiceClass
 * returns it from GetServiceCallProblemSubType and takes it in the Add and Update calls. Its five
 * members convert the object's state to and from XML strings or files as BSTRs, and GetXMLSchema
 * returns a string alongside them.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6A39C6E4-BBF3-4A1C-912D-9F3FE7E0354B")]
    [ComImport()]
    public class ServiceCallProblemSubTypeClass : IServiceCallProblemSubType, ServiceCallProblemSubType {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Both From methods return void, so the loaded content can only land in this instance,
        /// which the caller then passes to the service.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
