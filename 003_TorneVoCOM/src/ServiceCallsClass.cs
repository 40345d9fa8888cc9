/*
 * Declares a COM-imported object whose members add, update, remove, load by an int identifier,
 * close, and export as XML text or to a file, with each call forwarded to the COM object created
 * from the class GUID. Add, Update, Remove and Close take no arguments, so they can only act on
 * state the COM object already holds. Their int results and GetByKey's bool are passed back for
 * the caller to interpret. Failing HRESULTs surface as exceptions.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// FCanCreate (2) and ClassInterfaceType.None (0) mean that new creates the COM object
    /// registered under this GUID, with no class interface generated.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("41501B90-66B9-49BC-920E-EAEF90F119B2")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceCallsClass : IServiceCalls, ServiceCalls
    {
        /// <summary>
        /// The int result is not checked here, so the caller must test it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        public virtual extern int Add();
        /// <summary>
        /// FileName is a ref BSTR marked both In and Out, so the COM object receives the string and
        /// may replace it, and the caller's variable then holds whatever comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        public virtual extern void SaveXML([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.OutAttribute()] ref string FileName);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern int Update();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern int Remove();
        /// <summary>
        /// ServiceCallID has no MarshalAs and crosses as a 32-bit integer. Whether a false result
        /// means the identifier was not found is not shown here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern bool GetByKey([global::System.Runtime.InteropServices.InAttribute()] int ServiceCallID);
        /// <summary>
        /// Close is DispId 8 here but 54 in ServiceContractsClass, so late-bound callers must look
        /// DISPIDs up per class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(8)]
        public virtual extern int Close();
        /// <summary>
        /// The XML text comes back as a BSTR that the marshaler converts and frees.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(57)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// Unlike SaveXML, FileName here is in-only, so nothing is returned through it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(58)]
        public virtual extern void SaveToFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
