/*
 * Wraps a COM collection of BlanketAgreementParams objects. This is the same kind of object the
 * blanket agreements service returns from GetBlanketAgreementList, and each element has the type
 * the service's Get, Cancel and GetRelatedDocuments calls take. Every call is an extern stub that
 * the runtime routes to the COM object, converting strings to BSTR, indexes to VARIANT and element
 * pointers to wrapped interfaces. Failing HRESULTs surface as exceptions.
 */
namespace TorneVoCOM
{
    /// <summary>
    /// DefaultMember names Item so that late-bound callers, such as reflection's InvokeMember with
    /// an empty name, reach the indexer. Creating an instance needs the class id in Guid to be
    /// registered with COM.
    /// </summary>
    [global::System.Reflection.DefaultMember("Item")]
    [global::System.Runtime.InteropServices.TypeLibType(((global::System.Int16)(2)))]
    [global::System.Runtime.InteropServices.Guid("8BC443FC-F05C-40F1-A27E-BCCB4A568CB2")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComImport()]
    public class BlanketAgreementsParamsClass : BlanketAgreementsParams, global::TorneVoCOM.IBlanketAgreementsParams, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// The standard new-enum dispatch id, marked restricted by TypeLibFunc(1). The marshaler
        /// turns IEnumVARIANT into IEnumerator, so foreach over this collection yields
        /// BlanketAgreementParams objects as object and needs a cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(-4)))]
        [global::System.Runtime.InteropServices.TypeLibFunc(((global::System.Int16)(1)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// vtIndex is boxed into a VARIANT whose type follows the managed value's type. Whether a
        /// position or some other key is accepted, and its range, rests with the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(0)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementParams Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns a fresh element wrapped for managed use. Because the collection is a live COM
        /// object, later enumeration goes through the same COM instance.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(2)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::TorneVoCOM.BlanketAgreementParams Add();
        /// <summary>
        /// The path is passed as a BSTR with no managed checks. An empty or unwritable path is
        /// reported only through the COM object's HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(3)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the collection's XML text, converted from BSTR to a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(4)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns a schema string from the COM object, converted from BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(((global::System.Int32)(5)))]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
