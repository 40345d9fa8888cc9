/*
 * Declares a small dual COM interface with SetCurrentLine and Add at dispatch ids 3 and 4.
 * Late-bound callers depend on those exact ids, and vtable callers depend on keeping this order.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CD47A725-AEA8-4224-93D3-F31848990C42")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeAbsenceInfo {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetCurrentLine(int LineNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Add();
    }
}
