/*
 * Declares a COM-imported collection of TerminationReasonParams objects, and the TerminationReason
 * service's GetList returns this collection type. None of its methods has a managed body: the
 * runtime routes each extern call to the COM object that new creates from the class GUID. Elements
 * are read by enumeration or through Item, and a further one is obtained from Add. The collection
 * serialises itself to an XML file or string and can report its schema. Item is the default
 * member, so indexing syntax works for COM-aware callers.
 */
using System.Collections;

namespace TorneVoCOM
{
    // CoClass: TerminationReasonParamsCollection

    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.Guid("3CCFC5B3-BB44-4493-A383-BD3136233018")]
    public class TerminationReasonParamsCollectionClass : ITerminationReasonParamsCollection, TerminationReasonParamsCollection, IEnumerable
    {
        #region GetEnumerator Method
        /// <summary>
        /// The custom marshaler turns the COM IEnumVARIANT behind dispatch ID -4, the standard
        /// new-enumerator slot, into a .NET IEnumerator so foreach can iterate the elements. The
        /// restricted flag keeps this member out of type-library browsers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        #endregion



        #region Item Method
        /// <summary>
        /// Dispatch ID 0 makes this the COM default value, in agreement with the class's
        /// DefaultMember attribute. Because the index travels as a VARIANT, the COM object alone
        /// determines which index kinds are valid and how a bad index is reported.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TerminationReasonParams Item([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        #endregion



        #region Add Method
        /// <summary>
        /// Takes no arguments and hands back a TerminationReasonParams interface pointer. Any
        /// values for that element are set through the returned object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TerminationReasonParams Add();
        #endregion



        #region ToXMLFile Method
        /// <summary>
        /// The path is marshaled as a BSTR and the method is void. Errors from the COM side
        /// therefore arrive only as exceptions raised for a failing HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        #endregion



        #region ToXMLString Method
        /// <summary>
        /// Returns the collection's XML as a .NET string converted from a BSTR. In this class the
        /// XML methods take dispatch IDs 3 to 5 because Item has 0 and Add has 2.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        #endregion



        #region GetXMLSchema Method
        /// <summary>
        /// Returns the schema string. No loading-from-XML method is declared on this collection
        /// class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        #endregion
    }
}
