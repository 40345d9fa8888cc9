/*
 * Declares a dual COM interface with Add, SetCurrentLine and Delete at dispatch ids 1, 2 and 4.
 * Late-bound calls need those ids unchanged, and vtable calls need the three kept in this order.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EC066666-ED29-4B85-BAF8-8058B245EA06")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeBranchAssignment {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetCurrentLine(int LineNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Delete();
    }
}
