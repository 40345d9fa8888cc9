/*
 * Wraps a creatable COM rounded-data object whose only members convert its state to and from XML.
 * Each one is an extern call that the runtime forwards to the COM implementation. ToXMLFile and
 * ToXMLString write the state out, FromXMLFile and FromXMLString load it, and GetXMLSchema returns
 * the schema as a string.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("142EBC48-A651-4AA5-831C-8A4DA3172194")]
    [ComImport()]
    public class RoundedDataClass : IRoundedData, RoundedData {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetXMLSchema();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Strings are marshaled as BSTR, so a null .NET string reaches COM as a null BSTR, and an
        /// empty string reaches it as an empty BSTR.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
