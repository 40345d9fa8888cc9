namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>SerialNumbersClass</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6BA3F221-1146-4650-AE35-03C139F04C02")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class SerialNumbersClass : ISerialNumbers, SerialNumbers {
        
        /// <summary>SetCurrentLine</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetCurrentLine(int LineNum);
        
        /// <summary>Add</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Add();
    }
}
