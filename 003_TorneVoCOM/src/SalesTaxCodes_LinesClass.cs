namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>SalesTaxCodes_LinesClass</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4385C84B-AE8C-424F-9071-546FF9E1D503")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class SalesTaxCodes_LinesClass : ISalesTaxCodes_Lines, SalesTaxCodes_Lines {
        
        /// <summary>SetCurrentLine</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void SetCurrentLine(int LineNum);
        
        /// <summary>Add</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void Add();
    }
}
