/*
 * Declares a COM-imported object with two void members, SetCurrentLine taking an int line number
 * and Add taking nothing, each forwarded by the runtime to the COM object made from the class
 * GUID.
 */
namespace TorneVoCOM
{
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    [global::System.Runtime.InteropServices.GuidAttribute("8F1131E9-C31E-4F6D-BC3A-1F94AE2CEACF")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute((short)0)]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public class ServiceContract_LinesClass : IServiceContract_Lines, ServiceContract_Lines
    {
        /// <summary>
        /// LineNum crosses as a plain 32-bit integer. Its valid range is checked, if at all, on the
        /// COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern void SetCurrentLine(int LineNum);
        /// <summary>
        /// Add passes no data, so any values it uses must already be held by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Add();
    }
}
