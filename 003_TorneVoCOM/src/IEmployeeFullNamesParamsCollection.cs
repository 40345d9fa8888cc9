/*
 * Declares the managed binding for a dual COM collection of EmployeeFullNamesParams objects. It
 * supports foreach through the bridged enumerator, indexed access through Item, creating an
 * element through Add, and string output through the ToXML members and GetXMLSchema. The
 * IEnumerable base is needed for the runtime to map COM enumeration onto .NET iteration.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID identifies the existing COM interface. DefaultMember("Item") pairs with Item's
    /// dispatch id 0 to make Item the default member, so late-bound code can index the collection
    /// without naming it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("38F29B3B-0440-4538-B06A-4C61A34B4A94")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmployeeFullNamesParamsCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch id -4 is the standard COM id for fetching an enumerator. The
        /// EnumeratorToEnumVariantMarshaler turns the returned IEnumVARIANT into an IEnumerator,
        /// and "new" replaces the inherited IEnumerable member so this COM slot is used.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// vtIndex is marshaled as a VARIANT rather than a fixed type, so the accepted index values
        /// are up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmployeeFullNamesParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Add takes no arguments and returns the new element as an interface wrapper, and the
        /// caller sets its contents afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmployeeFullNamesParams Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetXMLSchema();
    }
}
