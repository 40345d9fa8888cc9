/*
 * Declares managed proxies for a set of COM classes, so .NET code can create them with new and
 * call them like ordinary objects. Each class carries ComImport and a Guid, so constructing it
 * asks COM to instantiate the registered class with that identifier. Each extern InternalCall
 * method has no managed body: the runtime forwards the call to the COM object and converts strings
 * to BSTRs and objects to interfaces, IDispatch pointers or VARIANTs as the MarshalAs attributes
 * say. The service classes move data and parameter objects in and out, the data and parameter
 * classes turn themselves into and back from XML, and the collections expose indexing, adding and
 * enumeration.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Service proxy whose Add hands back a POSDailySummaryParams for a stored POSDailySummary, and
    /// that params object has the type Get and Delete accept. Changing a Guid, DispId, parameter
    /// type or MarshalAs setting here breaks the match with the registered component, and the
    /// mismatch only shows when the code runs.
    /// </summary>
    [Guid("C9678C40-85FE-4632-8D33-A6489AE2EB3F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class POSDailySummaryServiceClass : IPOSDailySummaryService, POSDailySummaryService
    {
        // Methods
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern POSDailySummary Get([In, MarshalAs(UnmanagedType.Interface)] POSDailySummaryParams pIPOSDailySummaryParams);
        /// <summary>
        /// Returns the params object the caller can later pass to Get or Delete, so keep it if the
        /// record will be read or removed again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern POSDailySummaryParams Add([In, MarshalAs(UnmanagedType.Interface)] POSDailySummary pIPOSDailySummary);
        /// <summary>
        /// Takes the full data object and returns nothing, so any failure reaches the caller as a
        /// COM exception and not as a status value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] POSDailySummary pIPOSDailySummary);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] POSDailySummaryParams pIPOSDailySummaryParams);
        /// <summary>
        /// Returns a late-bound IDispatch object whose kind is chosen by the enum value, and the
        /// caller must cast it to the matching interface; for example, passing
        /// posdssPOSDailySummaryParams sends the integer 1.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] POSDailySummaryServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Same IDispatch result as GetDataInterface, but the kind and content come from the XML
        /// file named by the BSTR path.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Same as the file variant, but the XML arrives as a BSTR in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
    }

    /// <summary>
    /// The Guid lets this enum appear in the type library, and COM receives each member as its
    /// integer value.
    /// </summary>
    [Guid("901D2B16-F7E8-491D-A808-8345A7CFB714")]
    public enum POSDailySummaryServiceDataInterfaces
    {
        /// <summary>
        /// Implicit value 0.
        /// </summary>
        posdssPOSDailySummary,
        /// <summary>
        /// Implicit value 1; appending members keeps these values, but reordering them changes what
        /// the COM side receives.
        /// </summary>
        posdssPOSDailySummaryParams
    }

    /// <summary>
    /// Data object that keeps its own values and turns them into XML and back. ToXMLString and
    /// FromXMLString form a round trip, and GetXMLSchema returns the schema text as a BSTR. The
    /// same five-method XML pattern, with the same DispIds 1 to 5, appears on the other setup, path
    /// and params classes.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("A888288C-D8C7-4E17-8B4B-DD7169B80823"), ComImport]
    public class POSTotalizerClass : IPOSTotalizer, POSTotalizer
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The result comes back as a BSTR and is turned into a managed string.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text that callers can use to check XML before passing it to
        /// FromXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads values from the file at the given path into this object.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Takes XML text, such as the output of ToXMLString, and loads it into this object.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Collection proxy. DefaultMember("Item") and DispId(0) make Item the default member for
    /// late-bound callers. GetEnumerator has DispId -4, the COM new-enum identifier, and its custom
    /// marshaler wraps the COM enumerator as an IEnumerator, so foreach over this class walks the
    /// COM-side items.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("55D83CB5-24E8-4FCF-9FBD-EBD54610747C"), DefaultMember("Item"), ComImport]
    public class POSTotalizerCollectionClass : IPOSTotalizerCollection, POSTotalizerCollection, IEnumerable
    {
        // Methods
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT, so the COM object decides which index types and
        /// ranges it accepts and how it reports a bad index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern POSTotalizer Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes no input, so the caller gets a POSTotalizer interface back and sets its values
        /// through that reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern POSTotalizer Add();
        /// <summary>
        /// Collection-level XML output, with DispIds shifted to 3 to 5 because 2 is taken by Add.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the XML as a BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns the collection's schema as text.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Takes the same VARIANT index form as Item.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }

    /// <summary>
    /// Unlike the other classes, Add, Update and Remove take no arguments and return an int, so the
    /// data they act on must already be held in the COM object. GetByKey takes an integer code and
    /// reports the outcome as a bool.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("84FAFD4C-5213-4CB8-9F2F-7FECB428F0ED"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PackagesTypesClass : IPackagesTypes, PackagesTypes
    {
        // Methods
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Add();
        /// <summary>
        /// The returned int is the COM method's own result value, and only the component defines
        /// what it means.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern int Update();
        /// <summary>
        /// Returns an int in the same form as Add and Update.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Remove();
        /// <summary>
        /// The bool is marshaled from a COM value, so test the result rather than expect an
        /// exception when no match is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool GetByKey([In] int lCode);
        /// <summary>
        /// The file name is passed by reference as an in/out BSTR, so the callee may write a
        /// different string back and the caller's variable can change after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), Out, In] ref string FileName);
        /// <summary>
        /// Returns the XML as text instead of writing it to a file.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// Unlike SaveXML, the path is input-only and cannot be changed by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
    }

    /// <summary>
    /// Data object with the five-method XML pattern; PartnersSetupsServiceClass takes and returns
    /// it through Get, Add and Update.
    /// </summary>
    [Guid("28C5094B-E595-4D16-BB84-07C23357EDA0"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PartnersSetupClass : IPartnersSetup, PartnersSetup
    {
        // Methods
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the object's XML form as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text for this object's XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads values from an XML file path.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Loads values from XML text.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Params object that identifies a setup for the service's Get and Delete, and that Add
    /// returns.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("00F3FE74-2DDE-4095-888D-A0E7D4BA83AC"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PartnersSetupParamsClass : IPartnersSetupParams, PartnersSetupParams
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the params as XML text.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text for the params XML.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads params from a file path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Loads params from XML text.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

    /// <summary>
    /// Collection of setup params, returned by the service's GetList. GetEnumerator with DispId -4
    /// and the custom marshaler makes it usable in foreach, and Item is the default member. It has
    /// no Remove and no XML loading, unlike the totalizer collection.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("A64105B1-0FB5-47EA-852E-A9975E5A5722"), ComImport, DefaultMember("Item")]
    public class PartnersSetupsParamsClass : IPartnersSetupsParams, PartnersSetupsParams, IEnumerable
    {
        // Methods
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The VARIANT index is read by the COM side, as in POSTotalizerCollectionClass.Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PartnersSetupParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes no arguments and returns a PartnersSetupParams interface for the caller to fill
        /// in.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PartnersSetupParams Add();
        /// <summary>
        /// Writes the whole collection as XML to the given path.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Returns the collection as XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns the collection's schema text.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// Service for setups, following the same Get, Add, Update and Delete flow as the daily summary
    /// service, plus GetList for the params of stored setups. Declaration order differs from DispId
    /// order, but for late-bound callers the DispId identifies each member.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("15DB95C7-BC17-4B52-94E3-E8D252DB6F03"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class PartnersSetupsServiceClass : IPartnersSetupsService, PartnersSetupsService
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] PartnersSetupParams pIPartnersSetupParams);
        /// <summary>
        /// The enum chooses which of the three interface kinds comes back as IDispatch.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] PartnersSetupsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Looks up a setup from its params and returns the data object as an interface pointer.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PartnersSetup Get([In, MarshalAs(UnmanagedType.Interface)] PartnersSetupParams pIPartnersSetupParams);
        /// <summary>
        /// Builds an IDispatch object from the XML file at the given path.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Builds an IDispatch object from XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
        /// <summary>
        /// Returns the collection of setup params, which the caller can enumerate and pass item by
        /// item to Get or Delete.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PartnersSetupsParams GetList();
        /// <summary>
        /// Stores a setup and returns the params that identify it.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PartnersSetupParams Add([In, MarshalAs(UnmanagedType.Interface)] PartnersSetup pIPartnersSetup);
        /// <summary>
        /// Sends the whole changed setup object and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] PartnersSetup pIPartnersSetup);
    }

    /// <summary>
    /// Integer selector for the service's GetDataInterface.
    /// </summary>
    [Guid("64087CF9-67CB-42FD-A52A-9631051EA170")]
    public enum PartnersSetupsServiceDataInterfaces
    {
        /// <summary>
        /// Value 0, the setup data object.
        /// </summary>
        pssPartnersSetup,
        /// <summary>
        /// Value 1, the params collection.
        /// </summary>
        pssPartnersSetupsParams,
        /// <summary>
        /// Value 2; for example, GetDataInterface(pssPartnersSetupParams) sends the integer 2.
        /// </summary>
        pssPartnersSetupParams
    }

    /// <summary>
    /// Data object with the shared five-method XML pattern and DispIds 1 to 5.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("3FE3132C-CA33-4338-A4C7-140952E59D31"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PathAdminClass : IPathAdmin, PathAdmin
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Returns XML text for this object.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns schema text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads values from a file path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Loads values from XML text.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Params object with the same XML members as the others, declared here out of DispId order;
    /// late-bound callers find each member by its DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("18162F38-3807-470F-ABD9-596F357CEE4A"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class PaymentAmountParamsClass : IPaymentAmountParams, PaymentAmountParams
    {
        // Methods
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Loads params from a file path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Returns schema text.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Loads params from XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
        /// <summary>
        /// Returns the params as XML text.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }
}
