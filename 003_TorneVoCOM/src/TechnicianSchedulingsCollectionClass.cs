/*
 * Declares a COM-imported collection class whose methods have no managed bodies. Each extern call
 * is forwarded by the runtime to the COM object, and constructing the class with new creates that
 * object from the class GUID. Callers walk the elements with foreach, fetch one with Item, obtain
 * another with Add, and read or write the whole collection as XML. Every element comes back
 * through the TechnicianSchedulings interface. Item is also the default member, so COM and
 * VB-style callers can index the collection object directly.
 */
using System.Collections;

namespace TorneVoCOM
{

    // CoClass: TechnicianSchedulingsCollection
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.Guid("24A83C76-FE1B-4D60-BE2D-A77D014D7C63")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class TechnicianSchedulingsCollectionClass : ITechnicianSchedulingsCollection, TechnicianSchedulingsCollection, IEnumerable
    {

        #region GetEnumerator Method
        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enumerator slot. The custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator, which is what makes foreach work on this
        /// collection. The restricted flag hides the member from type-library browsers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        #endregion



        #region Item Method
        /// <summary>
        /// Dispatch ID 0 is the COM default-value slot, matching the DefaultMember attribute on the
        /// class. The index is sent as a VARIANT, so the COM object decides which index kinds it
        /// accepts and what happens when an index is out of range.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TechnicianSchedulings Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        #endregion



        #region Add Method
        /// <summary>
        /// Takes no arguments and returns the element as a COM interface pointer, so any data for
        /// it is set through the returned TechnicianSchedulings object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TechnicianSchedulings Add();
        #endregion



        #region ToXMLFile Method
        /// <summary>
        /// The full path goes over as a BSTR and nothing is returned. A failing HRESULT from the
        /// COM call reaches the caller as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        #endregion



        #region ToXMLString Method
        /// <summary>
        /// The XML comes back as a BSTR and is converted to a .NET string. Here the XML methods use
        /// dispatch IDs 3 to 5, while the single-object classes in this namespace number theirs
        /// from 1.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        #endregion



        #region GetXMLSchema Method
        /// <summary>
        /// Returns the schema text as a string. Only output XML methods are declared on this
        /// collection class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        #endregion

    }
}
