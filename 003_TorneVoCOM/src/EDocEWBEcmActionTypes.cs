/*
 * Declares managed wrappers over COM types: several int-valued enums, plus ComImport interface and
 * class pairs whose extern members the runtime forwards to a registered COM object. Most element
 * classes share five XML members: write to a file, write to a string, read the schema, and load
 * from a file or a string. The three collection classes instead expose Item, Add and enumeration,
 * and can write XML but not load it. EWBTransporterServiceClass ties them together by exchanging
 * transporter and params objects and returning the params collection. Interfaces tagged with
 * CoClass let C# code write new on the interface name and receive the matching class.
 */
namespace TorneVoCOM
{
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid ties this enum to its type-library entry. The enum crosses COM as its underlying
	/// int, so the explicit numbers must match what the COM side expects; renumbering or reordering
	/// changes the value it receives.
	/// </summary>
	[Guid("17DFF8B8-80C6-4162-998A-321CC9A078E4")]
    public enum EDocStatusEnum
    {
        /// <summary>
        /// Zero is also default(EDocStatusEnum), so an unset field or a fresh array element reads
        /// as edoc_New.
        /// </summary>
        edoc_New = 0,
        edoc_Pending = 1,
        edoc_Sent = 2,
        edoc_Error = 3,
        edoc_Ok = 4,
    }

    /// <summary>
    /// Only 0 and 1 are named, but C# does not restrict enum values, so any int cast to this type
    /// is still sent across COM unchanged.
    /// </summary>
    [Guid("FC5290FD-5B4D-466D-90AA-4A373A56E8E8")]
    public enum EDocTypeEnum
    {
        edocFE = 0,
        edocFCE = 1,
    }

    /// <summary>
    /// With ComImport and CoClass, new EWBTransporter() compiles into creating EWBTransporterClass
    /// and returns it viewed through this interface. The body is empty because every member comes
    /// from IEWBTransporter.
    /// </summary>
    [Guid("EEAA06BB-4C4A-4FB5-A15F-E3D198BED6BE")]
    [ComImport()]
    [CoClass(typeof(EWBTransporterClass))]
    [TypeLibType(2)]
    public interface EWBTransporter : IEWBTransporter
    {
    }

    /// <summary>
    /// No managed body exists; constructing this class makes the runtime create the COM class
    /// registered under this Guid, and a failed activation throws at construction. TypeLibType(2)
    /// is the FCanCreate flag. ClassInterfaceType.None stops a class interface from being
    /// generated, so members are reached through the implemented interfaces.
    /// </summary>
    [ComImport()]
    [Guid("EEAA06BB-4C4A-4FB5-A15F-E3D198BED6BE")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EWBTransporterClass : IEWBTransporter, EWBTransporter
    {
        /// <summary>
        /// InternalCall on an extern method means the runtime supplies the body and forwards the
        /// call to the COM object. DispId 1 is the number late-bound callers dispatch on, so it
        /// must match the type library; the file name is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// The marshaler converts the returned BSTR to a managed string and frees it. A failing
        /// HRESULT from the COM side is raised as an exception rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Both loading members return void, so they fill the existing object rather than producing
        /// a new one. In marks the argument as input only, so nothing is marshaled back to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Has the same five XML members at DispIds 1 to 5 as EWBTransporterClass. Instances come from
    /// AddTransporter, from the collection's Item and Add, or from direct creation, and go back
    /// into GetTransporter and DeleteTransporter.
    /// </summary>
    [ComImport()]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D431E66D-E4F1-4C74-9562-A0430FA0E2D3")]
    public class EWBTransporterParamsClass : IEWBTransporterParams, EWBTransporterParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// DefaultMember("Item"), together with Item at DispId 0 (the dispatch value member), makes
    /// Item the default member, so late-bound callers can write coll(i). Implementing IEnumerable
    /// lets C# foreach over the collection.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [Guid("B860EF5F-7C69-4D4F-A1DC-9A37AB92B893")]
    [TypeLibType(2)]
    public class EWBTransporterParamsCollectionClass : IEWBTransporterParamsCollection, EWBTransporterParamsCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum dispatch number. The custom marshaler wraps the
        /// IEnumVARIANT returned by COM as a managed IEnumerator, and FRestricted hides this member
        /// from type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// UnmanagedType.Struct on object marshals the index as a VARIANT, so the COM side receives
        /// whatever type the caller boxes; which index types it accepts is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporterParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Add takes no argument and returns the new element as an interface pointer, so callers
        /// fill in the returned object after adding it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporterParams Add();

        /// <summary>
        /// The XML members sit at DispIds 3 to 5, after Item at 0 and Add at 2. Unlike the element
        /// classes, there is no FromXMLFile or FromXMLString here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    [Guid("6E5ED026-1DE7-42FF-9A7D-D1F7BE079AF7")]
    public enum EWBSupplyTypeEnum
    {
        ewb_st_Inward = 0,
        ewb_st_Outward = 1,
    }

    /// <summary>
    /// The values run 0 to 3 in declaration order, so the default value 0 is ewb_tt_Regular.
    /// </summary>
    [Guid("18912BF6-53D2-48F0-9F58-9AA50BB961A6")]
    public enum EWBTransactionTypeEnum
    {
        ewb_tt_Regular = 0,
        ewb_tt_BillToShipTo = 1,
        ewb_tt_BillFromDispathFrom = 2,
        ewb_tt_CombinationBillAndShip = 3,
    }

    /// <summary>
    /// new EWBTransporterService() creates EWBTransporterServiceClass through the CoClass link. The
    /// transporter operations below are called on that object.
    /// </summary>
    [Guid("AF7A54EB-0686-412D-9A0A-5F3846682739")]
    [ComImport()]
    [CoClass(typeof(EWBTransporterServiceClass))]
    [TypeLibType(2)]
    public interface EWBTransporterService : IEWBTransporterService
    {
    }

    [ComImport()]
    [TypeLibType(2)]
    [Guid("AF7A54EB-0686-412D-9A0A-5F3846682739")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EWBTransporterServiceClass : IEWBTransporterService, EWBTransporterService
    {
        /// <summary>
        /// The result is marshaled as IDispatch and typed only as object, so the caller casts it to
        /// the wanted interface, and a wrong cast throws InvalidCastException at runtime. The enum
        /// crosses as its int; for example, ewbtsEWBTransporterParams passes 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] EWBTransporterServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Takes a file path instead of an enum selector; the returned object is again untyped and
        /// needs the same cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// The DispIds jump from 3 to 10 here. They are fixed by the type library, so the gap must
        /// stay. A null params reference is passed as a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporter GetTransporter([In, MarshalAs(UnmanagedType.Interface)] EWBTransporterParams pIEWBTransporterParams);

        /// <summary>
        /// Runs the opposite way from GetTransporter: it takes a transporter and returns a params
        /// object, which can later be handed to GetTransporter or DeleteTransporter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporterParams AddTransporter([In, MarshalAs(UnmanagedType.Interface)] EWBTransporter pIEWBTransporter);

        /// <summary>
        /// UpdateTransporter and DeleteTransporter return nothing, so a rejection by the COM side
        /// reaches the caller only as an exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void UpdateTransporter([In, MarshalAs(UnmanagedType.Interface)] EWBTransporter pIEWBTransporter);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void DeleteTransporter([In, MarshalAs(UnmanagedType.Interface)] EWBTransporterParams pIEWBTransporterParams);

        /// <summary>
        /// The returned collection can be indexed through Item or iterated with foreach through its
        /// IEnumerable implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporterParamsCollection GetEWBTransporterList();
    }

    /// <summary>
    /// Selector for GetDataInterface, passed as its int value 0, 1 or 2.
    /// </summary>
    [Guid("1044517F-B100-488A-BF7C-800CCD698C16")]
    public enum EWBTransporterServiceDataInterfaces
    {
        ewbtsEWBTransporter = 0,
        ewbtsEWBTransporterParamsCollection = 1,
        ewbtsEWBTransporterParams = 2,
    }

    /// <summary>
    /// Uses the same CoClass pattern, so new EWBTransporter_Line() yields an
    /// EWBTransporter_LineClass instance.
    /// </summary>
    [Guid("F20EA561-B703-440A-8506-2EC6CD6C9D67")]
    [ComImport()]
    [CoClass(typeof(EWBTransporter_LineClass))]
    [TypeLibType(2)]
    public interface EWBTransporter_Line : IEWBTransporter_Line
    {
    }

    [ComImport()]
    [Guid("F20EA561-B703-440A-8506-2EC6CD6C9D67")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EWBTransporter_LineClass : IEWBTransporter_Line, EWBTransporter_Line
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The interface itself carries DefaultMember("Item") and IEnumerable, so code holding only
    /// this interface type can still foreach over it and index through Item.
    /// </summary>
    [Guid("E8BAA118-60E0-471A-917F-9DD1157DBC14")]
    [DefaultMember("Item")]
    [ComImport()]
    [CoClass(typeof(EWBTransporter_LinesClass))]
    [TypeLibType(2)]
    public interface EWBTransporter_Lines : IEWBTransporter_Lines, System.Collections.IEnumerable
    {
    }

    /// <summary>
    /// Follows the same layout as the params collection (enumerator at -4, Item at 0, Add at 2, XML
    /// members at 3 to 5) and adds Remove at 6.
    /// </summary>
    [ComImport()]
    [Guid("E8BAA118-60E0-471A-917F-9DD1157DBC14")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [TypeLibType(2)]
    public class EWBTransporter_LinesClass : IEWBTransporter_Lines, EWBTransporter_Lines, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Item returns one line as an interface pointer; the VARIANT index is interpreted by the
        /// COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporter_Line Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EWBTransporter_Line Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Remove is the only removal member among the collections here, and it takes its index as
        /// a VARIANT, like Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }

    /// <summary>
    /// new EcmAction() creates EcmActionClass through the CoClass link and returns it viewed
    /// through this interface.
    /// </summary>
    [Guid("DB968BD4-F736-4038-8311-875AD302BC42")]
    [ComImport()]
    [CoClass(typeof(EcmActionClass))]
    [TypeLibType(2)]
    public interface EcmAction : IEcmAction
    {
    }

    /// <summary>
    /// Has the same five XML members and DispIds as the transporter element classes, so its state
    /// can be saved with ToXMLString and restored with FromXMLString.
    /// </summary>
    [ComImport()]
    [Guid("DB968BD4-F736-4038-8311-875AD302BC42")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcmActionClass : IEcmAction, EcmAction
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The CoClass link makes new EcmActionDocParams() produce an EcmActionDocParamsClass instance.
    /// </summary>
    [Guid("C213146C-DD4C-4890-BB48-E478EE86D783")]
    [ComImport()]
    [CoClass(typeof(EcmActionDocParamsClass))]
    [TypeLibType(2)]
    public interface EcmActionDocParams : IEcmActionDocParams
    {
    }

    /// <summary>
    /// Has the same XML surface at DispIds 1 to 5; loading replaces state inside this object rather
    /// than returning a new one.
    /// </summary>
    [ComImport()]
    [TypeLibType(2)]
    [Guid("C213146C-DD4C-4890-BB48-E478EE86D783")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcmActionDocParamsClass : IEcmActionDocParams, EcmActionDocParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The values start at 1, so default(EcmActionGenerationTypeEnum) is 0, which names no member;
    /// an unset field carries that unnamed 0 across COM.
    /// </summary>
    [Guid("603D4B59-47CA-4B2F-877D-3AF65CF0F5F3")]
    public enum EcmActionGenerationTypeEnum
    {
        lgtNotRelevant = 1,
        lgtGenerateLater = 2,
        lgtGenerate = 3,
    }

    /// <summary>
    /// The CoClass link makes new EcmActionLog() produce an EcmActionLogClass instance.
    /// </summary>
    [Guid("4C78B3FE-8175-4218-924C-971F7A5E2F67")]
    [ComImport()]
    [CoClass(typeof(EcmActionLogClass))]
    [TypeLibType(2)]
    public interface EcmActionLog : IEcmActionLog
    {
    }

    /// <summary>
    /// This is the element type that EcmActionLogCollectionClass returns from Item and Add.
    /// </summary>
    [ComImport()]
    [Guid("4C78B3FE-8175-4218-924C-971F7A5E2F67")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcmActionLogClass : IEcmActionLog, EcmActionLog
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// As with EWBTransporter_Lines, the interface itself carries DefaultMember and IEnumerable, so
    /// foreach and default indexing work on the interface type.
    /// </summary>
    [Guid("EA48C5F6-6EA3-4662-89A8-12046C05A1DA")]
    [DefaultMember("Item")]
    [ComImport()]
    [CoClass(typeof(EcmActionLogCollectionClass))]
    [TypeLibType(2)]
    public interface EcmActionLogCollection : IEcmActionLogCollection, System.Collections.IEnumerable
    {
    }

    /// <summary>
    /// Has no Remove member, so through this wrapper entries can be added and read but not removed.
    /// </summary>
    [ComImport()]
    [Guid("EA48C5F6-6EA3-4662-89A8-12046C05A1DA")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [TypeLibType(2)]
    public class EcmActionLogCollectionClass : IEcmActionLogCollection, EcmActionLogCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler turns the COM enumerator into an IEnumerator, and each item comes
        /// back as object for foreach to cast to EcmActionLog.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EcmActionLog Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EcmActionLog Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// The CoClass link makes new EcmActionLogParams() produce an EcmActionLogParamsClass instance.
    /// </summary>
    [Guid("DB39AAA2-9F5D-4DCE-B2AD-89E653E65734")]
    [ComImport()]
    [CoClass(typeof(EcmActionLogParamsClass))]
    [TypeLibType(2)]
    public interface EcmActionLogParams : IEcmActionLogParams
    {
    }

    /// <summary>
    /// Has the same five XML members at DispIds 1 to 5 as the other element classes.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DB39AAA2-9F5D-4DCE-B2AD-89E653E65734")]
    [TypeLibType(2)]
    public class EcmActionLogParamsClass : IEcmActionLogParams, EcmActionLogParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// The path goes across as a BSTR, and any load failure on the COM side comes back as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
