/*
 * Wraps a COM object whose members differ from the other wrappers: it has a by-reference string
 * method, a bool lookup by integer key, and two members returning integers. new creates the object
 * from the Guid CLSID, and every call is forwarded there, with failure HRESULTs surfacing as
 * exceptions. Dispatch ids run 1–3 and then 6–8, and late-bound callers rely on these values.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    ///The DeductionTaxGroupsClass coclass exposes the following interfaces:
    ///- DeductionTaxGroups
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("2D582F5D-2BE6-408A-A03A-ED37F5C30491")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
    public class DeductionTaxGroupsClass : IDeductionTaxGroups, DeductionTaxGroups {
        
        /// <summary>
        /// Dispatch id 1, with one input-only BSTR and no return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The ref string with both In and Out marshals as a BSTR sent to COM and read back
        /// afterward. The caller's variable can therefore hold a different string once the call
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SaveXML([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrFileName);
        
        /// <summary>
        /// Takes no input and returns one BSTR, copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern string GetAsXML();
        
        /// <summary>
        /// lGroupKey crosses as a 32-bit integer. The bool result uses default COM marshaling
        /// (VARIANT_BOOL).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool GetByKey([System.Runtime.InteropServices.InAttribute()] int lGroupKey);
        
        /// <summary>
        /// Takes no arguments and returns a 32-bit integer whose meaning is defined by the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int Add();
        
        /// <summary>
        /// Dispatch id 8, with the same no-argument, integer-return shape as the member above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int Update();
    }
}
