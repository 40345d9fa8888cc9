/*
 * Declares .NET views of COM dual interfaces so that managed code can call objects that live in an
 * unmanaged component. Every method is marked InternalCall, so no logic runs here; the runtime
 * forwards each call to the COM object through its vtable or IDispatch. Many of the interfaces
 * share an XML round trip: ToXMLString or ToXMLFile serialise the object, FromXMLString or
 * FromXMLFile load it back, and GetXMLSchema returns the schema text. The collection interfaces
 * hand out elements by index and support foreach. The recipient-list service connects list objects
 * and their params objects through Get, Add, Update, Delete and GetList.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines the FDual (0x40) and FDispatchable (0x1000) flags, so callers
    /// can reach this interface through its vtable or late-bound through IDispatch. For a ComImport
    /// interface, the order in which methods are declared fixes their vtable slots. Reordering,
    /// inserting or removing members sends calls to the wrong native slot. The DispIds must match
    /// the numbers the component publishes.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("8FE73634-D430-4BC4-8F98-323B67587C1E")]
    public interface IActivityRecipientList
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The callee allocates the returned BSTR; the interop layer copies it into a managed
        /// string and frees the BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Has the same five XML members and DispIds as IActivityRecipientList but a different Guid.
    /// QueryInterface tells the two apart by Guid, so an object that exposes one need not expose
    /// the other.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("BC26BA84-69A4-4212-8DA9-897B58955AF8")]
    public interface IActivityRecipientListParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// DefaultMember("Item") marks Item as the default indexed member for late-bound callers. The
    /// collection offers no FromXML members, so it can be serialised but not loaded from XML.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("F888B8B4-00F5-4A18-B370-2F850CE94A29")]
    [DefaultMember("Item")]
    public interface IActivityRecipientListParamsCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT that the
        /// component returns in a managed IEnumerator, which is what lets foreach walk the
        /// collection. TypeLibFunc 1 is FRestricted, which hides the member from type-library
        /// browsers. The new modifier hides the inherited IEnumerable.GetEnumerator so that calls
        /// land in this COM slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. Because the index is marshalled as a
        /// VARIANT (UnmanagedType.Struct on object), the caller can pass an int, a string or any
        /// other value that fits in a variant. The native side decides which kinds it accepts and
        /// what base it counts from.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ActivityRecipientListParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ActivityRecipientListParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Acts as the entry point for recipient lists. Get and Delete take a params object, Add and
    /// Update take a list, and Add and GetList return params objects that can be passed to Get or
    /// Delete.
    /// </summary>
    [TypeLibType((short) 0x1040), ComImport, Guid("F48315A7-9FF1-44FD-91E4-B2A22DFE30E2")]
    public interface IActivityRecipientListsService
    {
        /// <summary>
        /// The enum value selects which data interface comes back, typed only as IDispatch. The
        /// caller casts it to the interface it expects, and the cast throws InvalidCastException if
        /// the object refuses that QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] ActivityRecipientListsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Behaves like GetDataInterface, except that the returned IDispatch object is built from
        /// XML read from the named file instead of being chosen by an enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// DispIds jump from 3 to 10, so late-bound callers must use 10 to 14 for these members and
        /// not a continuing sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ActivityRecipientList Get([In, MarshalAs(UnmanagedType.Interface)] ActivityRecipientListParams pIActivityRecipientListParams);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ActivityRecipientListParams Add([In, MarshalAs(UnmanagedType.Interface)] ActivityRecipientList pIActivityRecipientList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] ActivityRecipientList pIActivityRecipientList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] ActivityRecipientListParams pIActivityRecipientListParams);
        /// <summary>
        /// Returns a collection of params objects; each one can be enumerated with foreach or
        /// fetched with Item and then passed to Get or Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ActivityRecipientListParamsCollection GetList();
    }

    /// <summary>
    /// Follows a record-style pattern instead of the FromXML round trip. GetByKey looks up by an
    /// int and reports the result as a bool, Add and Update return int, and GetAsXML, SaveXML and
    /// SaveToFile produce XML output. DispIds start at 4 and skip 8 and 9.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("E985FCDC-43E0-47C4-821D-7F60D4BC9009")]
    public interface IActivityStatus
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add();
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetByKey([In] int ActivityID);
        /// <summary>
        /// The file name is marshalled in both directions as a BSTR, so the string variable passed
        /// by ref may hold a different value after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        int Update();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        string GetAsXML();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// Has the same record-style members as IActivityStatus, but with different DispIds: Add is 3
    /// here, not 4, and GetByKey is 6, not 5. Late-bound calls must use the numbers declared on
    /// each interface.
    /// </summary>
    [ComImport, Guid("0C60C86B-3CB9-4E78-80D0-1AACB3C1C6F0"), TypeLibType((short) 0x1040)]
    public interface IActivityTypes
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Update();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetByKey([In] int lID);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsXML();
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// Adds Remove and Close to the record-style pattern. Close is DispId 8, and the XML members
    /// sit at 0x16 and 0x17, which are 22 and 23 in decimal, leaving a gap after 8.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("0FCFCE88-47F3-4F05-9803-3081D83C92DC")]
    public interface IAdditionalExpenses
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Remove();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool GetByKey([In] int ExpnsCode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int Close();
        /// <summary>
        /// 0x16 is 22 decimal; a late-bound call that uses 9, the next number after Close, would
        /// not reach this method.
        /// </summary>
        [DispId(0x16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsXML();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// Has the same five XML members and DispIds 1 to 5 as the other round-trip interfaces; only
    /// the Guid distinguishes it for QueryInterface.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("4583DECC-E80D-46AE-B3C0-308FC33C58E9")]
    public interface IAdminInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    [ComImport, TypeLibType((short) 0x1040), Guid("6936CA85-055F-41F6-A156-088D6FE465AC")]
    public interface IAdvancedGLAccountParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The parameter and return-value interfaces for advanced GL accounts have identical shapes and
    /// differ only by Guid. An object obtained as one cannot be used as the other unless the
    /// component answers QueryInterface for both.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("0062095A-6193-477A-8C18-62CF39A2587C")]
    public interface IAdvancedGLAccountReturnParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    [ComImport, TypeLibType((short) 0x1040), Guid("9E52D02D-16FC-4E2C-87FC-CD070F5D646A")]
    public interface IAlertManagement
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The document interface serialises and loads itself in XML independently of the collection
    /// that holds it, through its own FromXML members.
    /// </summary>
    [TypeLibType((short) 0x1040), Guid("0A8DACEE-9586-4CCD-86E1-4BA2D6C02EC2"), ComImport]
    public interface IAlertManagementDocument
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Uses the same layout as IActivityRecipientListParamsCollection: the enumerator at -4, Item
    /// at the default DispId 0, Add at 2 and serialisation at 3 to 5. Like that collection, it has
    /// no FromXML members.
    /// </summary>
    [ComImport, Guid("A6E70E75-647C-48BF-A642-84841BD85B2C"), DefaultMember("Item"), TypeLibType((short) 0x1040)]
    public interface IAlertManagementDocuments : IEnumerable
    {
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Item takes its index as a VARIANT, so foreach over the collection and indexed access
        /// through Item give two separate ways to reach the same AlertManagementDocument elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlertManagementDocument Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlertManagementDocument Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        string GetXMLSchema();
    }
}
