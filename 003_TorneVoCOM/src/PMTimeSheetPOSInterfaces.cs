/*
 * Declares managed bindings to COM interfaces for project-management subproject, timesheet and
 * work-order data and for point-of-sale daily summaries and totalizers; each method is marked
 * InternalCall and has no managed body, so every call goes to the COM object behind the reference.
 * Most data interfaces share one shape: write themselves to an XML file or string, return their
 * XML schema, and load from an XML file or string. The three collection interfaces drop the
 * loading methods and add COM enumeration, Item lookup by a VARIANT index, and Add. The
 * daily-summary service moves data between parameter and summary objects through Get, Add, Update
 * and Delete. These bindings only work if each GUID, method order and dispatch id matches the
 * server's type library.
 */
namespace TorneVoCOM {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// Collection of subproject document parameter objects; because a ComImport interface is bound
    /// by vtable slot, reordering, inserting or removing members here shifts every later slot and
    /// makes calls land on the wrong server method.
    /// </summary>
    [ComImport, TypeLibType((short)0x1040), Guid("E33A7244-C6E0-4C10-8E69-C4D9125AA856")]
    [DefaultMember("Item")]
    public interface IPM_SubprojectDocumentsCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 is the COM new-enum id; the custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, and `new` replaces the inherited IEnumerable member, so
        /// a foreach over the collection enumerates through the server.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)0x1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Dispatch id 0 is the COM default-value member and matches the DefaultMember attribute on
        /// the interface; the index is marshaled as a VARIANT, so any boxed value can be passed and
        /// the server decides which kinds it accepts and what an out-of-range index does.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PM_SubprojectDocumentParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns the element interface created by the server; a failing HRESULT from the server
        /// surfaces as a COMException in managed code, as with every method in this file.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PM_SubprojectDocumentParams Add();
        /// <summary>
        /// Writes the whole collection to the named file; the path is marshaled as a BSTR and
        /// interpreted by the server process.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the collection's XML as a BSTR; unlike the single-item interfaces, the
        /// collections declare no FromXML methods.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        /// <summary>
        /// Returns the schema that describes the XML produced by the two methods above.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }

    /// <summary>
    /// Subproject parameter object; its dispatch ids run 1 to 5, whereas the same method names on
    /// the collections use 3 to 5, so late-bound callers must use the id of the interface they
    /// actually hold.
    /// </summary>
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("1A852BBC-91E5-4076-AE13-1565E4521AFD")]
    public interface IPM_SubprojectParams {
        /// <summary>
        /// Serializes the current state to a file named by a BSTR path.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Loads state from an XML file; the expected layout is the one GetXMLSchema reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Loads state from an XML string instead of a file; otherwise the same as FromXMLFile.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Summary data object with the same five XML members and dispatch ids as the other single-item
    /// interfaces.
    /// </summary>
    [Guid("3BB9EDA6-485D-492C-94EE-122D4A673A37")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IPM_SummaryData {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Timesheet data object; same XML member layout, so the same vtable order and dispatch ids 1
    /// to 5 must be kept.
    /// </summary>
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("951BDEC5-6782-4578-9F88-067568130ECE")]
    public interface IPM_TimeSheetData {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Single timesheet line; the element type returned by the line collection below is
    /// PM_TimeSheetLineData rather than this interface directly.
    /// </summary>
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("42656333-64D5-49C2-BC60-0D8B6EA1E2A7")]
    public interface IPM_TimeSheetLineData {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Timesheet line collection; among the collections here, only this one declares Remove.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("CEC25131-0B2F-459C-B1B5-52CD7CD7399D")]
    [TypeLibType((short)0x1040)]
    public interface IPM_TimeSheetLineDataCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Restricted new-enum member with dispatch id -4; the custom marshaler adapts the server
        /// enumerator so foreach works on this collection.
        /// </summary>
        [TypeLibFunc((short)0x1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Default member (dispatch id 0) taking a VARIANT index, as in the other collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PM_TimeSheetLineData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns a PM_TimeSheetLineData element from the server.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PM_TimeSheetLineData Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Dispatch id 6 follows GetXMLSchema; the index is a VARIANT, like Item's, and what kinds
        /// of index the server accepts is up to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
    }

    /// <summary>
    /// Timesheet parameter object; same five XML members with dispatch ids 1 to 5.
    /// </summary>
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("6C57F8D4-4E96-4E6D-84F5-4B47BE4E1AA7")]
    public interface IPM_TimeSheetParams {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Work-order data object; it is the element type returned by the work-order collection below.
    /// </summary>
    [ComImport]
    [TypeLibType((short)0x1040)]
    [Guid("AA7607CF-D56A-454D-B653-47C393A58F79")]
    public interface IPM_WorkOrderData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Work-order collection, with the same member layout as the subproject documents collection
    /// but with PM_WorkOrderData elements.
    /// </summary>
    [ComImport]
    [Guid("B73D0F49-B17B-4468-AC01-55A4013F8D3E")]
    [TypeLibType((short)0x1040)]
    [DefaultMember("Item")]
    public interface IPM_WorkOrdersCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 new-enum member; the marshaler adapts the COM enumerator to IEnumerator
        /// for foreach.
        /// </summary>
        [TypeLibFunc((short)0x1)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Looks up a work order by a VARIANT index; dispatch id 0 makes it the default member for
        /// late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PM_WorkOrderData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns a work-order element from the server.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        PM_WorkOrderData Add();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    
    
    /// <summary>
    /// Daily summary data object, the value that the summary service reads and writes.
    /// </summary>
    [ComImport]
    [Guid("D712D6A1-6A5E-41A5-8105-E65D23D96653")]
    [TypeLibType((short)0x1040)]
    public interface IPOSDailySummary {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Parameters that identify a daily summary; the service takes them in Get and Delete and
    /// returns them from Add.
    /// </summary>
    [Guid("59B107E9-558E-4367-A4F2-B1F5869BFDBE")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IPOSDailySummaryParams {
        /// <summary>
        /// Serializes the parameters to a file named by a BSTR path.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        /// <summary>
        /// Loads parameters from an XML file in the layout reported by GetXMLSchema.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Service that creates data interfaces and moves daily summaries to and from the server; its
    /// ids jump from 3 to 10, and both the ids and the declaration order must be kept as they are.
    /// </summary>
    [TypeLibType((short)0x1040)]
    [Guid("5D902744-0BE4-4B40-9779-58D8B629103C")]
    [ComImport]
    public interface IPOSDailySummaryService {
        /// <summary>
        /// The enum value picks which data interface the server returns; the result comes back as a
        /// plain IDispatch object, so callers must cast it to the interface they expect, and a cast
        /// to one the object does not support throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1)]
        object GetDataInterface([In] POSDailySummaryServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Like GetDataInterface, but the server builds the returned object from the named XML
        /// file; the caller still has to cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Same as the file variant, but it reads XML from a string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Takes a parameters object and returns the matching summary; the summary type is chosen
        /// by the server, not by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        POSDailySummary Get([MarshalAs(UnmanagedType.Interface), In] POSDailySummaryParams pIPOSDailySummaryParams);
        /// <summary>
        /// Stores a summary and returns the parameters object for it, which can later be passed to
        /// Get or Delete.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        POSDailySummaryParams Add([MarshalAs(UnmanagedType.Interface), In] POSDailySummary pIPOSDailySummary);
        /// <summary>
        /// Sends a changed summary back to the server; nothing is returned, so failures show up
        /// only as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Update([MarshalAs(UnmanagedType.Interface), In] POSDailySummary pIPOSDailySummary);
        /// <summary>
        /// Removes the summary that the given parameters identify.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Delete([MarshalAs(UnmanagedType.Interface), In] POSDailySummaryParams pIPOSDailySummaryParams);
    }
    
    
    /// <summary>
    /// Totalizer data object with the standard XML members, dispatch ids 1 to 5.
    /// </summary>
    [ComImport]
    [Guid("54B14A28-903B-4729-AB20-8BCEF54C8981")]
    [TypeLibType((short)0x1040)]
    public interface IPOSTotalizer {
        /// <summary>
        /// Writes the totalizer to a file named by a BSTR path.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Loads the totalizer from an XML string in the layout reported by GetXMLSchema.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }
}
