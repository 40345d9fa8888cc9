/*
 * Declares managed bindings to COM classes for electronic communication actions, electronic file
 * formats and protocols, along with the 32-bit enums passed to and from them. Each class is
 * imported, so `new` activates the COM object registered under its Guid, and every extern method
 * forwards to that object through the interop layer. The service classes return data objects as
 * IDispatch from GetDataInterface or from XML, and their other methods take and return those
 * interface types. The data and parameter classes share one XML round-trip surface: write to a
 * file or string, read back from either, and fetch the schema.
 */
namespace TorneVoCOM {
    /// <summary>
    /// Integer codes for the kind of entry an action log records. Numbering starts at 1, so
    /// default(EcmActionLogTypeEnum) is 0 and matches no named member.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BACC498E-D560-4099-A039-474156969150")]
    public enum EcmActionLogTypeEnum : int {
        /// <summary>
        /// The values are fixed explicitly because the COM side receives the raw int, so
        /// renumbering would change what that side sees.
        /// </summary>
        altSend = 1,
        altReceive = 2,
        altImport = 3,
        altNote = 4,
        altWarning = 5,
        altError = 6,
    }
    /// <summary>
    /// Coclass wrapping an action parameter object. ComImport with the Guid makes `new
    /// EcmActionParamsClass()` create the registered COM object. ClassInterfaceType.None exposes
    /// only the listed interfaces, not an extra class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("DB39AAA2-9F5D-4DCE-B2AD-89E653E65733")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EcmActionParamsClass : IEcmActionParams, EcmActionParams {

        /// <summary>
        /// InternalCall with extern means there is no managed body; the runtime routes the call to
        /// the COM object. DispId 1 is the dispatch number late-bound callers use, so it has to
        /// match the type library entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Returns the object's state as XML in a BSTR that the marshaler converts to a managed
        /// string and frees. Paired with FromXMLString, it lets a caller copy or persist the
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the schema that the XML from ToXMLString and the XML read by
        /// FromXMLString/FromXMLFile are expected to follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Loads the object's state from the named file. The In attribute marks the BSTR as input
        /// only, so nothing is copied back into the managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Loads state from XML text rather than a file. It is the counterpart to ToXMLString, with
        /// DispIds 1 to 5 kept in the same order as the other XML-capable classes here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    /// <summary>
    /// Selects how a reporting period is given. aptIgnore is 0, so default(EcmActionPeriodTypeEnum)
    /// names a real member, unlike the enums here that start at 1.
    /// </summary>
    [System.Runtime.InteropServices.Guid("70884E34-135E-421D-B1EB-667BF034F312")]
    public enum EcmActionPeriodTypeEnum : int {
        /// <summary>
        /// Zero is the first member, so an unset field of this type reads as aptIgnore.
        /// </summary>
        aptIgnore = 0,
        aptYear = 1,
        aptQuarter = 2,
        aptMonth = 3,
        aptDateRange = 4,
    }
    /// <summary>
    /// Status codes for an action, 1 through 15 with no gaps. A cast such as (EcmActionStatusEnum)4
    /// yields lasOK, while C# lets any int be cast, so a value like 16 coming back from COM is kept
    /// as an unnamed value and is not rejected.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A4DCFAE2-2D49-4197-BE69-B0FF590F87EA")]
    public enum EcmActionStatusEnum : int {
        /// <summary>
        /// Numbering starts at 1, so 0 maps to no named status.
        /// </summary>
        lasNew = 1,
        lasPending = 2,
        lasError = 3,
        lasOK = 4,
        lasSent = 5,
        lasDocError = 6,
        lasWaiting = 7,
        lasAuthorized = 8,
        lasInProcess = 9,
        lasRejected = 10,
        lasDenied = 11,
        lasCanceled = 12,
        lasAborted = 13,
        lasQueued = 14,
        lasImported = 15,
    }
    /// <summary>
    /// Action type codes 1 through 12. They cross the COM boundary as plain ints, so each number
    /// has to stay matched to the member the COM side expects.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A85622FB-9833-429B-84F6-60F752E2182A")]
    public enum EcmActionTypeEnum : int {
        latSetup = 1,
        latReport = 2,
        latDocumentAR = 3,
        latDocumentAP = 4,
        latDraft = 5,
        latOther = 6,
        latSkip = 7,
        latContingency = 8,
        latBpCheck = 9,
        latPaymentIncoming = 10,
        latPaymentOutgoing = 11,
        latReconciliation = 12,
    }
    /// <summary>
    /// Three-way choice of which price applies; epDefaultPriority is 0, so the default value of the
    /// enum picks it.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BCCD6C91-543C-4DC0-B129-DCDF9670CE46")]
    public enum EffectivePriceEnum : int {
        /// <summary>
        /// Zero is the value an unset field of this enum type holds.
        /// </summary>
        epDefaultPriority = 0,
        epLowestPrice = 1,
        epHighestPrice = 2,
    }
    /// <summary>
    /// Approval state for electronic communication; ecsApproved is 0, so a zero-initialised field
    /// reads as approved.
    /// </summary>
    [System.Runtime.InteropServices.Guid("01190DB7-C361-42A1-A064-64A06F64A395")]
    public enum ElecCommStatusEnum : int {
        /// <summary>
        /// Being the zero value, this is what default(ElecCommStatusEnum) gives.
        /// </summary>
        ecsApproved = 0,
        ecsPendingApproval = 1,
        ecsRejected = 2,
    }
    /// <summary>
    /// Coclass for the per-action status service. Its methods fall into two groups: DispIds 1 to 3
    /// build data objects, and DispIds 10 to 14 act on ECMCodeParams and ECMActionStatusData
    /// objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("D60994BA-5E8C-43B5-968E-51FF350E7E28")]
    public class ElectronicCommunicationActionServiceClass : IElectronicCommunicationActionService, ElectronicCommunicationActionService {

        /// <summary>
        /// Returns a new data object chosen by enumMSDI, marshalled as IDispatch and typed as
        /// object, so the caller has to cast it. The members of
        /// ElectronicCommunicationActionServiceDataInterfaces carry the same names as the
        /// ECMCodeParams and ECMActionStatusData parameter types used below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.In] TorneVoCOM.ElectronicCommunicationActionServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Builds a data object from an XML file and returns it as IDispatch. The interop
        /// declaration does not fix which interface the object has.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Same as GetDataInterfaceFromXMLFile except the XML is passed as a BSTR string and not
        /// read from a path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Takes an ECMCodeParams object marshalled as its COM interface pointer. The method has no
        /// return value, so any failure can only come back as an exception that the interop layer
        /// raises from a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void ConfirmSuccessOfCommunication([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);

        /// <summary>
        /// Shares the ECMCodeParams input of ConfirmSuccessOfCommunication and ReportErrorAndStop
        /// and differs only in DispId. A late-bound caller picks between the three by number or by
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void ReportErrorAndContinue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);

        /// <summary>
        /// DispId 12 within the 10 to 14 block. Failures arrive as COMException, as with the other
        /// void methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void ReportErrorAndStop([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);

        /// <summary>
        /// Returns an ECMActionStatusData interface for the given ECMCodeParams. That object can
        /// then be changed and passed to UpdateAction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ECMActionStatusData GetAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);

        /// <summary>
        /// Accepts an ECMActionStatusData, for example one obtained from GetAction or from
        /// GetDataInterface with ecasECMActionStatusData, and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void UpdateAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMActionStatusData pActionStatusData);
    }
    /// <summary>
    /// Selector for GetDataInterface on ElectronicCommunicationActionServiceClass. Values 0 to 2
    /// are passed as a raw int, so 2 requests the ECMActionStatusData-named object.
    /// </summary>
    [System.Runtime.InteropServices.Guid("2B037487-8D88-4DF3-8117-F5CA84929685")]
    public enum ElectronicCommunicationActionServiceDataInterfaces : int {
        ecasECMCodeParamsCollection = 0,
        ecasECMCodeParams = 1,
        ecasECMActionStatusData = 2,
    }
    /// <summary>
    /// Coclass for the action service. It holds the data-object factory methods at DispIds 1 to 3
    /// and the action and log operations at DispIds 10 to 17.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("668C77F2-2989-4BF2-8836-6AAECA78B949")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ElectronicCommunicationActionsServiceClass : IElectronicCommunicationActionsService, ElectronicCommunicationActionsService {

        /// <summary>
        /// Returns the data object chosen by an ElectronicCommunicationActionsServiceDataInterfaces
        /// value as IDispatch. For example, 1 (ecasEcmActionParams) names the EcmActionParams type
        /// that GetEcmAction takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.In] TorneVoCOM.ElectronicCommunicationActionsServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Creates a data object from the XML in the given file. The caller casts the returned
        /// object to the interface it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Takes the XML as a BSTR string and returns the resulting object as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Looks up an EcmAction from an EcmActionParams object such as EcmActionParamsClass. Both
        /// values cross the boundary as COM interface pointers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmAction GetEcmAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionParams pIEcmActionParams);

        /// <summary>
        /// Takes an EcmAction and returns an EcmAction. The returned object is a separate reference
        /// that the COM side supplies, so a caller that needs what the COM side produced should use
        /// the return value and not the argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmAction AddEcmAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);

        /// <summary>
        /// Takes an EcmAction and returns nothing. Errors come back only as exceptions raised from
        /// the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void UpdateEcmAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);

        /// <summary>
        /// Accepts the same EcmAction interface type as UpdateEcmAction. The type alone does not
        /// show which of its values the COM side reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void DeleteEcmAction([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);

        /// <summary>
        /// Alternative lookup that takes EcmActionDocParams instead of EcmActionParams. It returns
        /// the same EcmAction interface as GetEcmAction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmAction GetEcmActionByDoc([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionDocParams pIEcmActionDocParams);

        /// <summary>
        /// Returns an EcmActionLogCollection for the given EcmAction, which lets a caller move from
        /// an action to its log entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmActionLogCollection GetEcmActionLogList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmAction pIEcmAction);

        /// <summary>
        /// Fetches a single EcmActionLog described by EcmActionLogParams, as opposed to the whole
        /// collection from GetEcmActionLogList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmActionLog GetEcmActionLog([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionLogParams pIEcmActionLogParams);

        /// <summary>
        /// Takes an EcmActionLog and returns an EcmActionLog interface. The log type field would
        /// draw on EcmActionLogTypeEnum, whose values start at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.EcmActionLog AddEcmActionLog([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EcmActionLog pIEcmActionLog);
    }
    /// <summary>
    /// Selector for ElectronicCommunicationActionsServiceClass.GetDataInterface, with values 0 to 5
    /// covering the action, parameter, document parameter, log, log collection and log parameter
    /// types.
    /// </summary>
    [System.Runtime.InteropServices.Guid("68127E18-4ACC-48F3-A160-2E93C386BC72")]
    public enum ElectronicCommunicationActionsServiceDataInterfaces : int {
        ecasEcmAction = 0,
        ecasEcmActionParams = 1,
        ecasEcmActionDocParams = 2,
        ecasEcmActionLog = 3,
        ecasEcmActionLogCollection = 4,
        ecasEcmActionLogParams = 5,
    }
    /// <summary>
    /// Codes 0 to 2 for whether an electronic document is generated now, later or not at all; 0 is
    /// edgt_NotRelevant and is also the default value.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3E763B0E-7322-4A03-BF54-D1621DEFD2AD")]
    public enum ElectronicDocGenTypeEnum : int {
        /// <summary>
        /// Zero member, so a field that was never set reads as not relevant.
        /// </summary>
        edgt_NotRelevant = 0,
        edgt_Generate = 1,
        edgt_GenerateLater = 2,
    }
    /// <summary>
    /// Protocol codes 0 to 6; the member names are used as they stand. edpc_Invalid is 0, so a
    /// zero-initialised value reads as invalid.
    /// </summary>
    [System.Runtime.InteropServices.Guid("09D2BDF1-9509-4AF2-A1F5-80BF62B177A1")]
    public enum ElectronicDocProtocolCodeEnum : int {
        /// <summary>
        /// Because this is the zero value, default(ElectronicDocProtocolCodeEnum) is edpc_Invalid.
        /// </summary>
        edpc_Invalid = 0,
        edpc_GEN = 1,
        edpc_EET = 2,
        edpc_CFDI = 3,
        edpc_FPA = 4,
        edpc_MTD = 5,
        edpc_EWB = 6,
    }
    /// <summary>
    /// Coclass for an electronic file format object. It has the same five XML methods with the same
    /// DispIds as EcmActionParamsClass, so code written against those DispIds works on either.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("D63B7918-80EA-4553-A01E-A574620DCEF6")]
    public class ElectronicFileFormatClass : IElectronicFileFormat, ElectronicFileFormat {

        /// <summary>
        /// Serialises the object to the named file. The string goes across as a BSTR input only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Returns the object as XML text. Feeding that text to FromXMLString on a fresh instance
        /// is how a copy is made through this API.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the XML schema as a managed string converted from a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Replaces the object's state with the contents of an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Replaces the object's state with XML passed as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    /// <summary>
    /// Coclass for the parameter object used to look up or delete a file format through
    /// ElectronicFileFormatsServiceClass. It carries the same five-method XML surface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("417DC595-38A9-48E4-ABC1-AD08B2C0070B")]
    public class ElectronicFileFormatParamsClass : IElectronicFileFormatParams, ElectronicFileFormatParams {

        /// <summary>
        /// Writes these parameters to an XML file at DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Returns the parameters as XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the schema that governs this object's XML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Reads the parameters from an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Reads the parameters from XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    /// <summary>
    /// Collection coclass of ElectronicFileFormatParams. DefaultMember("Item") makes Item the
    /// default member for late-bound and reflection callers. Implementing IEnumerable lets C#
    /// foreach work through GetEnumerator. Unlike the single-object classes, it has no FromXML
    /// methods and its XML methods sit at DispIds 3 to 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("12E82740-BADE-4630-8BDB-2C3073D27F45")]
    public class ElectronicFileFormatsParamsClass : IElectronicFileFormatsParams, ElectronicFileFormatsParams, System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is the COM new-enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator. FRestricted hides the member from scripting
        /// browsers, though foreach still reaches it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType= "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 is the COM default value member, so a late-bound indexer call lands here.
        /// vtIndex is marshalled as a VARIANT, which means the boxed value (for example an int) is
        /// passed as-is and the COM side decides how to read it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ElectronicFileFormatParams Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Adds a new ElectronicFileFormatParams to the collection and returns it, so the caller
        /// fills in the returned object rather than building one first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ElectronicFileFormatParams Add();

        /// <summary>
        /// Writes the whole collection to an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Returns the whole collection as XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the schema for the collection's XML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
    /// <summary>
    /// Coclass for the file format service. DispIds 1 to 3 build data objects, and 10 to 13 get,
    /// add, delete and list formats.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("ADFCD5D9-B501-4CB5-892C-61FE7FB225B3")]
    public class ElectronicFileFormatsServiceClass : IElectronicFileFormatsService, ElectronicFileFormatsService {

        /// <summary>
        /// Returns the object named by an ElectronicFileFormatsServiceDataInterfaces value as
        /// IDispatch. For example, 0 (effsImportFileParam) names the ImportFileParam type that
        /// AddElectronicFileFormat takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.In] TorneVoCOM.ElectronicFileFormatsServiceDataInterfaces enumMSDI);

        /// <summary>
        /// Builds a data object from an XML file; the caller casts the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Builds a data object from an XML string; the caller casts the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);

        /// <summary>
        /// Returns an ElectronicFileFormat for the given ElectronicFileFormatParams, as a COM
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ElectronicFileFormat GetElectronicFileFormat([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ElectronicFileFormatParams pIElectronicFileFormatParams);

        /// <summary>
        /// Takes an ImportFileParam and returns ElectronicFileFormatParams, not the format itself.
        /// Those returned parameters are what GetElectronicFileFormat and
        /// DeleteElectronicFileFormat accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ElectronicFileFormatParams AddElectronicFileFormat([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ImportFileParam pIImportFileParam);

        /// <summary>
        /// Uses the same ElectronicFileFormatParams input as GetElectronicFileFormat and returns
        /// nothing, so failures surface only as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void DeleteElectronicFileFormat([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ElectronicFileFormatParams pIElectronicFileFormatParams);

        /// <summary>
        /// Takes no input and returns an ElectronicFileFormatsParams collection. That collection
        /// can be walked with foreach or indexed through Item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TorneVoCOM.ElectronicFileFormatsParams GetElectronicFileFormatList();
    }
    /// <summary>
    /// Selector for ElectronicFileFormatsServiceClass.GetDataInterface, with values 0 to 3; for
    /// example, 3 names ElectronicFileFormatParams.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4D8FAC2E-B4AC-4238-B246-F3EB5F69E9A0")]
    public enum ElectronicFileFormatsServiceDataInterfaces : int {
        effsImportFileParam = 0,
        effsElectronicFileFormat = 1,
        effsElectronicFileFormatsParams = 2,
        effsElectronicFileFormatParams = 3,
    }
    /// <summary>
    /// Coclass for a protocol object. It has the same five XML methods and DispIds 1 to 5 as the
    /// other single-object classes in this namespace.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("94E4DA1B-4234-4861-9F84-F9C5E6A0770A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ElectronicProtocolClass : IElectronicProtocol, ElectronicProtocol {

        /// <summary>
        /// Writes the protocol object to the named XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Returns the protocol object as XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// Returns the schema for the protocol object's XML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// Loads the protocol object from an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// Loads the protocol object from XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
