/*
 * Declares the managed binding for a dual COM collection interface whose elements are
 * EmailGroupParams objects. Callers can iterate it with foreach, read an element through Item,
 * create one through Add, and get strings back through the XML members. Inheriting IEnumerable is
 * what lets the runtime expose the COM enumerator to .NET iteration.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DefaultMember("Item") works together with dispatch id 0 on Item, so late-bound callers can
    /// index the collection directly without naming Item.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E74D748D-3636-4AF9-9919-2DCACC2B3882")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IEmailGroupParamsCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch id -4 is the standard COM id for a new enumerator. The custom marshaler wraps
        /// the returned IEnumVARIANT as an IEnumerator, and "new" hides the inherited IEnumerable
        /// member so that this slot is the one called.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so any value that fits in one can be passed. The
        /// result comes back as an interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmailGroupParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EmailGroupParams Add();
        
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
