/*
 * Declares COM interop interfaces through which managed code calls a COM component for messages,
 * mobile add-on settings and mobile app data. The three service interfaces are the entry points:
 * each hands out data objects, either empty through GetDataInterface or loaded from an XML file or
 * string, and then reads, adds, updates or deletes records by taking those objects back as
 * arguments. Data and collection interfaces write themselves to XML and report their schema, and
 * collections enumerate through IEnumVARIANT and index through a default Item member. Every method
 * is InternalCall with no managed body, so the runtime dispatches it through the COM vtable slot
 * that its declaration order gives it.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM {
    /// <summary>
    /// Collection of message headers; DefaultMember("Item") together with DispId(0) on Item makes
    /// Item the default value member for late-bound callers, and the 4160 flag value is
    /// TypeLibTypeFlags FDual plus FDispatchable, so calls can go either through IDispatch or
    /// through the vtable, whose slots follow declaration order here.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [Guid("CBAB706D-E5DE-4D36-BB28-C6705D247335")]
    [TypeLibType((short)4160)]
    public interface IMessageHeaders : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM and TypeLibFunc 1 is FRestricted, hiding it from scripting
        /// browsers; the custom marshaler wraps the returned IEnumVARIANT as an IEnumerator so
        /// foreach over the collection works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The index is marshaled as a VARIANT, so the caller may pass any value type the component
        /// accepts and the component decides how to interpret it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeader Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Creates a header inside this collection and returns it as an interface pointer, so the
        /// caller fills in the returned object rather than passing one in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeader Add();

        /// <summary>
        /// Writes the collection as XML to the named file; the string overload below returns the
        /// same content in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();

        /// <summary>
        /// Returns the XML schema that ToXMLString output follows, usable to validate XML before
        /// feeding it back to GetDataInterfaceFromXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    /// <summary>
    /// Unlike the collection interfaces, this has no enumerator or Item, only methods that build up
    /// a message.
    /// </summary>
    [ComImport]
    [Guid("C4DCA924-9189-4969-8609-8564D6E5AFAA")]
    [TypeLibType((short)4160)]
    public interface IMessages {
        /// <summary>
        /// Returns an int, unlike the collection Add methods, which return the new element.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int Add();

        /// <summary>
        /// The four arguments go across in this order, three as BSTRs, with the BoObjectTypes value
        /// passed as an enum beside the key string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void AddDataColumn(
            [MarshalAs(UnmanagedType.BStr)] string Title, 
            [MarshalAs(UnmanagedType.BStr)] string Text, 
            BoObjectTypes Object, 
            [MarshalAs(UnmanagedType.BStr)] string ObjectKey);
    }
    /// <summary>
    /// Entry point for messaging: read a folder's headers, open one header as a full Message, or
    /// send a Message and get its header back.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("A24C6BD6-06BA-47B3-8B67-D628AEFAD721")]
    public interface IMessagesService {
        /// <summary>
        /// The result is marshaled as IDispatch, so it arrives as a plain object that the caller
        /// must cast to the interface matching the requested enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] MessagesServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Builds a data object from XML in a file; the next method does the same from an in-memory
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Inbox, outbox and sent items all come back as the same MessageHeaders collection type,
        /// so one enumeration routine serves all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeaders GetInbox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeaders GetOutbox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeaders GetSentMessages();

        /// <summary>
        /// Takes a header obtained from one of the folder methods and returns the full Message it
        /// describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Message GetMessage([In, MarshalAs(UnmanagedType.Interface)] MessageHeader pMessageHeader);

        /// <summary>
        /// The returned MessageHeader is the same type that GetMessage accepts, so a sent message
        /// can be reopened from its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MessageHeader SendMessage([In, MarshalAs(UnmanagedType.Interface)] Message pMessage);
    }
    /// <summary>
    /// Unlike IMessageHeaders, this type can also load itself: FromXMLFile and FromXMLString fill
    /// the object from XML as well as writing it out.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("677DEEBB-4B5C-4A9E-B30E-6B46CB0637D2")]
    public interface IMobileAddOnSetting {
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
        
        /// <summary>
        /// Loads the object's state from XML in the named file; the string overload below reads the
        /// XML from memory instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    /// <summary>
    /// Carries the values the setting service uses to pick one setting record, with the same XML
    /// read and write methods as the setting itself.
    /// </summary>
    [ComImport]
    [Guid("5C908077-3B42-4358-B1DB-BAA9221EA9C9")]
    [TypeLibType((short)4160)]
    public interface IMobileAddOnSettingParams {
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
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
    /// <summary>
    /// Enumerable collection of setting parameter objects, built like IMessageHeaders with a
    /// default Item member and a DISPID_NEWENUM enumerator.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType((short)4160)]
    [Guid("AB9FFFFF-5F21-49ED-A7B4-44CCB9F5EA86")]
    public interface IMobileAddOnSettingParamsCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Same enumerator marshaling as in IMessageHeaders, so each element is a
        /// MobileAddOnSettingParams when iterated with foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns one parameter object, which can be passed straight to GetMobileAddOnSetting or
        /// DeleteMobileAddOnSetting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileAddOnSettingParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileAddOnSettingParams Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetXMLSchema();
    }
    /// <summary>
    /// Service for mobile add-on settings: the parameter type is the key, returned by Add and List
    /// and taken by Get and Delete, while the setting type is the record taken by Add and Update.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("DE6F1216-BB68-4F60-AE9F-04B2172910C6")]
    public interface IMobileAddOnSettingService {
        /// <summary>
        /// Same late-bound return as the other services; the caller casts according to the
        /// MobileAddOnSettingServiceDataInterfaces value passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] MobileAddOnSettingServiceDataInterfaces enumMSDI);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Looks up one setting by the parameter object that identifies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileAddOnSetting GetMobileAddOnSetting([In, MarshalAs(UnmanagedType.Interface)] MobileAddOnSettingParams pIMobileAddOnSettingParams);

        /// <summary>
        /// Takes a filled setting and returns the parameter object for the new record, which is
        /// then usable with Get or Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileAddOnSettingParams AddMobileAddOnSetting([In, MarshalAs(UnmanagedType.Interface)] MobileAddOnSetting pIMobileAddOnSetting);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void UpdateMobileAddOnSetting([In, MarshalAs(UnmanagedType.Interface)] MobileAddOnSetting pIMobileAddOnSetting);

        /// <summary>
        /// Identifies the record to remove by parameter object, not by passing the setting itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void DeleteMobileAddOnSetting([In, MarshalAs(UnmanagedType.Interface)] MobileAddOnSettingParams pIMobileAddOnSettingParams);

        /// <summary>
        /// Returns all setting keys as a collection; fetch each full setting by passing its element
        /// to GetMobileAddOnSetting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileAddOnSettingParamsCollection GetMobileAddOnSettingList();
    }
    /// <summary>
    /// Service for mobile app data; most reads take a dedicated parameter object and the matching
    /// updates take back the object the read returned.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("FF5FDE42-4E19-40D9-AB1F-55347D0F6514")]
    public interface IMobileAppService {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] MobileAppServiceDataInterfaces enumMSDI);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TechnicianSchedulingsCollection GetTechnicianSchedulings([In, MarshalAs(UnmanagedType.Interface)] TechnicianSchedulingsParams pITechnicianSchedulingsParams);

        /// <summary>
        /// Takes and returns the same collection type, so the caller passes a filled parameter
        /// collection and receives a collection object back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EmployeeFullNamesParamsCollection GetEmployeeFullNames([In, MarshalAs(UnmanagedType.Interface)] EmployeeFullNamesParamsCollection pEmployeeFullNamesParamsCollection);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TechnicianSettings GetTechnicianSettings([In, MarshalAs(UnmanagedType.Interface)] TechnicianSettingsParams pTechnicianSettingsParams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void UpdateTechnicianSettings([In, MarshalAs(UnmanagedType.Interface)] TechnicianSettings ppTechnicianSettings);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TechnicianSettingsGroup GetTechnicianSettingsGroup([In, MarshalAs(UnmanagedType.Interface)] TechnicianSettingsGroupParams pTechnicianSettingsGroupParams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void UpdateTechnicianSettingsGroup([In, MarshalAs(UnmanagedType.Interface)] TechnicianSettingsGroup pTechnicianSettingsGroup);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceAppReport GetServiceAppReport([In, MarshalAs(UnmanagedType.Interface)] ServiceAppReportParams pServiceAppReportParams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void UpdateServiceAppReport([In, MarshalAs(UnmanagedType.Interface)] ServiceAppReport pServiceAppReport);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ServiceAppReportContent GetServiceAppReportContent([In, MarshalAs(UnmanagedType.Interface)] ServiceAppReportParams pServiceAppReportParams);

        /// <summary>
        /// Parameters come first and the content second, because the content object alone does not
        /// say which report it belongs to, unlike UpdateServiceAppReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void UpdateServiceAppReportContent(
            [In, MarshalAs(UnmanagedType.Interface)] ServiceAppReportParams pServiceAppReportParams, 
            [In, MarshalAs(UnmanagedType.Interface)] ServiceAppReportContent pServiceAppReportContent);

        /// <summary>
        /// Takes and returns the same DppChangeParams type, so the caller sends one filled object
        /// and reads the result from the returned one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DppChangeParams GetDppChangeParams([In, MarshalAs(UnmanagedType.Interface)] DppChangeParams pDppChangeParams);

        /// <summary>
        /// Takes no arguments and returns the server's current date and time as a data object,
        /// readable through the XML methods of IMobileServerDateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MobileServerDateTime GetCurrentServerDateTime();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SalesAppSetting GetSalesAppSetting([In, MarshalAs(UnmanagedType.Interface)] SalesAppSettingParams pSalesAppSettingParams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void UpdateSalesAppSetting([In, MarshalAs(UnmanagedType.Interface)] SalesAppSetting pSalesAppSetting);
    }
    /// <summary>
    /// Data object returned by GetCurrentServerDateTime, with the same five XML methods, in the
    /// same DispId order, as the setting types.
    /// </summary>
    [ComImport]
    [TypeLibType((short)4160)]
    [Guid("848EB3CD-A02F-4DD9-9668-6A9CEB5A15FA")]
    public interface IMobileServerDateTime {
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

        /// <summary>
        /// Can also load the object from XML in a file, or from a string with the next method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
