/*
 * Wraps a COM object with methods for moving through records and loading data. new creates it from
 * the Guid CLSID, and all members are forwarded to the COM side. Most methods take no arguments
 * and return nothing, so results and errors appear only as exceptions from failure HRESULTs. The
 * exceptions are ReadXml, which takes a string and an integer, and GetByKeys, which returns a
 * boolean. The dispatch ids have gaps (3–6, then 9–11), and late-bound callers depend on these
 * exact numbers.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DataBrowserClass coclass exposes the following interfaces:
    ///- DataBrowser
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("0D5D4022-6FCC-49A4-AB69-7F4304B47EC9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DataBrowserClass : IDataBrowser, DataBrowser {
        
        /// <summary>
        /// Dispatch id 3. Any position state lives in the COM object, since the managed class holds
        /// none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void MoveFirst();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure is visible only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void MovePrevious();
        
        /// <summary>
        /// Dispatch id 5, with the same no-argument shape as the other move methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void MoveNext();
        
        /// <summary>
        /// Dispatch id 6, the last of the four move members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void MoveLast();
        
        /// <summary>
        /// Dispatch id 9. It carries no parameters, so whatever it reloads is determined on the COM
        /// side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// XmlFileStr crosses as a BSTR, and Index crosses as a 32-bit integer. Both parameters are
        /// input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ReadXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string XmlFileStr, [System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// The bool return uses default COM marshaling (VARIANT_BOOL). The key text is sent as a
        /// single BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern bool GetByKeys([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string keysStr);
    }
}
