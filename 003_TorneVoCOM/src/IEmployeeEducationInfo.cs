/*
 * Declares a small dual COM interface that exposes SetCurrentLine at dispatch id 3 and Add at id
 * 4. Both the ids and the declaration order must stay aligned with the server's interface.
 */
namespace TorneVoCOM {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5EC07B2-5898-4104-8015-F876A386D231")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeEducationInfo {
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetCurrentLine(int LineNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Add();
    }
}
