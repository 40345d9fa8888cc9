namespace TorneVoCOM
{
    
    /// <summary>
    /// Members carry implicit values in declaration order, from atctUndefined = 0 to
    /// atctVariancePercent = 12. Those integers are what cross the COM boundary and what the server
    /// stores, so a new member must go at the end. Inserting one earlier renumbers every later
    /// condition type. The Guid must stay as it is to match the type library.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0E11C69A-9A97-4E3B-A1E8-EF56E0FA1D60")]
    public enum ApprovalTemplateConditionTypeEnum
    {
        
        /// <summary>
        /// This is the default 0 value, so a condition whose type was never set reads as this
        /// member rather than as any real condition.
        /// </summary>
        atctUndefined,
        
        /// <summary>
        /// This member is 1. The order of the members that follow fixes their values, so keep it.
        /// </summary>
        atctDeviationFromCreditLine,
        
        atctDeviationFromObligo,
        
        atctGrossProfitPercent,
        
        atctDiscountPercent,
        
        atctDeviationFromBudget,
        
        /// <summary>
        /// This member is 6. Counting in declaration order gives atctDeviationFromCreditLine = 1
        /// and atctTotalDocument = 6.
        /// </summary>
        atctTotalDocument,
        
        atctItemCode,
        
        atctTotalLine,
        
        atctCountedQuantity,
        
        atctQuantity,
        
        atctVariance,
        
        /// <summary>
        /// This is the last member, value 12. New condition types belong after it so that existing
        /// values do not move.
        /// </summary>
        atctVariancePercent,
    }
    
    /// <summary>
    /// Approval Template COM object
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E0718E09-A6F5-4221-84C5-EB8A28F4F741")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ApprovalTemplateClass : ApprovalTemplate, IApprovalTemplate
    {
        
        /// <summary>
        /// Serializes the approval template content to XML file
        /// <param name="bstrFileName">String that contains full path of the file that need to be created</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Serializes the approval template content to XML string
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Gets the XML schema
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Deserializes an approval template from an XML file
        /// <param name="bstrFileName">String that contains full path of the file that need to be called</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Deserializes an approval template from an XML string
        /// <param name="bstrXML">XML string to be used to create an object</param>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
