/*
 * Lists comparison operators and exposes them to COM under a fixed GUID.
 */
namespace TorneVoCOM
{
    
    [System.Runtime.InteropServices.GuidAttribute("2C939B98-0E20-4085-8162-5F53FA2D359D")]
    public enum ApprovalTemplateOperationTypeEnum
    {
        
        /// <summary>
        /// This member is implicitly 0, the default value, and later members count up from it, so
        /// reordering them changes the numbers passed across COM.
        /// </summary>
        opcodeUndefined,
        
        opcodeGreaterThan,
        
        opcodeGreaterOrEqual,
        
        opcodeLessThan,
        
        opcodeLessOrEqual,
        
        opcodeEqual,
        
        opcodeDoesNotEqual,
        
        opcodeInRange,
        
        opcodeNotInRange,
    }
}
