/*
 * Declares a COM-imported object whose members add, update, remove, load by an int identifier,
 * close, and export as XML text or to a file. The runtime forwards every call to the COM object
 * created from the class GUID. Add, Update, Remove and Close carry no arguments, so they depend on
 * state the COM object already holds. Their int results and GetByKey's bool are returned
 * unexamined, and failing HRESULTs become exceptions.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// Value 2 is FCanCreate and value 0 is ClassInterfaceType.None, so new creates the COM object
    /// registered under this GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("3267FC28-5E07-4BA5-B072-C8F160D7C1C4")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceContractsClass : IServiceContracts, ServiceContracts
    {
        /// <summary>
        /// The int result is not interpreted by this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        public virtual extern int Add();
        /// <summary>
        /// A ref BSTR marked both In and Out: the COM object sees the passed name and may hand a
        /// different string back into the caller's variable.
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
        /// ContractID crosses as a 32-bit integer. The meaning of the bool result is decided by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern bool GetByKey([global::System.Runtime.InteropServices.InAttribute()] int ContractID);
        /// <summary>
        /// DispId 54 here differs from Close's DispId 8 in ServiceCallsClass, so late-bound callers
        /// must not share DISPIDs between the two classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(54)]
        public virtual extern int Close();
        /// <summary>
        /// The marshaler converts the returned BSTR to a managed string and frees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(61)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// FileName here is in-only, so unlike SaveXML the caller's string is never replaced.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(62)]
        public virtual extern void SaveToFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
}
