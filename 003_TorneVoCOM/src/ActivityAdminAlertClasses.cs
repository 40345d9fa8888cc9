/*
 * Declares managed proxies for COM classes so .NET code can create and call them. Each ComImport
 * class is tied by its Guid to a registered COM class, and `new` on it asks COM to create that
 * object. Method bodies are extern InternalCall, so the runtime forwards every call to the COM
 * object through the interfaces the class lists, and marshals strings as BSTR. Record-style
 * classes expose Add, Update, GetByKey and XML saving; parameter-style classes move their state to
 * and from XML; two collection classes hand out elements through Item and Add and support foreach.
 * The three enums fix numeric values by their order.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the COM
    /// object only through the listed interfaces. The Guid must match the CLSID registered on the
    /// machine; if it does not, `new` throws a COMException instead of returning an object.
    /// </summary>
    [ComImport]
    [Guid("07B255E1-6AF8-4615-BAC4-D258D316BF1B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ActivityStatusClass : IActivityStatus, ActivityStatus
    {
        /// <summary>
        /// There is no PreserveSig, so a failing HRESULT from COM is thrown as an exception. The
        /// int returned here is the method's retval, and its meaning is set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Add();

        /// <summary>
        /// The key goes to COM by value as a 32-bit int, and the COM boolean result comes back as a
        /// managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool GetByKey([In] int ActivityID);

        /// <summary>
        /// The In/Out ref makes this a two-way BSTR. The name is sent in, and whatever string the
        /// COM side leaves is copied back, so the caller's variable may hold a different value
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void SaveXML([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string FileName);

        /// <summary>
        /// The DispIds here run 4, 5, 6, 7, 10, 11 with gaps. Late-bound callers depend on these
        /// exact numbers, so they must match the COM object's own dispatch IDs and cannot be
        /// renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int Update();

        /// <summary>
        /// COM returns a BSTR, which the marshaler converts into a managed string and then frees,
        /// so the caller owns no unmanaged memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();

        /// <summary>
        /// Unlike SaveXML, the file name is passed In only, so the caller's string is never changed
        /// by this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// This class follows the same pattern as ActivityStatusClass, but the same method names carry
    /// different DispIds (Add is 3 here, 4 there). Dispatch IDs therefore cannot be copied from one
    /// class to another.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("094BA05B-B730-4D86-8BCF-91F788C16057")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ActivityTypesClass : IActivityTypes, ActivityTypes
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Update();

        /// <summary>
        /// The key parameter has a different name than in ActivityStatusClass, but it is still a
        /// plain int passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool GetByKey([In] int lID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SaveXML([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    /// <summary>
    /// This class adds Remove and Close to the record pattern. Its DispIds start at 1 and then jump
    /// from 8 to 22 for the XML methods.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F68150E3-371A-4D4F-990C-16CDFF1A04FA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AdditionalExpensesClass : IAdditionalExpenses, AdditionalExpenses
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SaveXML([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int Update();

        /// <summary>
        /// Like Add and Update, Remove reports failure by exception through the HRESULT, and its
        /// int is the COM retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Remove();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool GetByKey([In] int ExpnsCode);

        /// <summary>
        /// Close is dispatched through DispId 8 and returns an int retval from COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int Close();

        /// <summary>
        /// DispId 22 sits far from the others; a late-bound call must use exactly this number to
        /// reach GetAsXML.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    [ComImport]
    [Guid("16521FC3-2B92-47B4-89E1-3145EE333649")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class AdminInfoClass : IAdminInfo, AdminInfo
    {
        /// <summary>
        /// The parameter classes share five members with DispIds 1 through 5, in the same order.
        /// The file name is sent to COM as an input-only BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();

        /// <summary>
        /// The returned schema is a BSTR turned into a managed string, with no input taken from the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();

        /// <summary>
        /// FromXMLFile takes a file path, while FromXMLString takes the XML text itself. Both are
        /// input-only BSTRs, and errors reported by COM arrive as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// This class uses the same five-member XML layout and DispIds as AdminInfoClass but has a
    /// distinct CLSID.
    /// </summary>
    [ComImport]
    [Guid("F365A183-398E-46EB-B52C-54318F2DDAEC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AdvancedGLAccountParamsClass : IAdvancedGLAccountParams, AdvancedGLAccountParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// This class is laid out the same as AdvancedGLAccountParamsClass with its own CLSID. Only the
    /// Guid tells the two apart at creation time.
    /// </summary>
    [ComImport]
    [Guid("6FD8999B-6ABB-420E-AC7E-54318F2DDAED")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AdvancedGLAccountReturnParamsClass : IAdvancedGLAccountReturnParams, AdvancedGLAccountReturnParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// This class repeats the five XML members with DispIds 1 through 5.
    /// </summary>
    [ComImport]
    [Guid("B52CCF14-E084-48A9-AE48-2E1B38CAD704")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlertManagementClass : IAlertManagement, AlertManagement
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Instances of this class are also what AlertManagementDocumentsClass returns from Item and
    /// Add.
    /// </summary>
    [ComImport]
    [Guid("2FA0FB01-DCC0-436C-8677-44654831D6E6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlertManagementDocumentClass : IAlertManagementDocument, AlertManagementDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The Guid identifies this enum in COM type information. Members after the first take implicit
    /// values, so inserting or reordering a member shifts every later value.
    /// </summary>
    [Guid("CB2F391B-3CC9-4379-B747-0D7B331A0E72")]
    public enum AlertManagementDocumentEnum
    {
        /// <summary>
        /// Numbering starts at 0 here and rises by one per member, so atd_Invoices is 1,
        /// atd_DeliveryNotes is 3 and atd_Quotations is 9.
        /// </summary>
        atd_NOB = 0,
        atd_Invoices,
        atd_RevertInvoice,
        atd_DeliveryNotes,
        atd_Returns,
        atd_Orders,
        atd_PurchaseInvoices,
        atd_PurchaseDeliveryNotes,
        atd_PurchaseOrders,
        atd_Quotations,
        atd_IncomingPayments,
        atd_JournalEntries,
        atd_OutgoingPayments,
        atd_ChecksForPayment,
        atd_CorrectionInvoice,
        atd_DownPaymentIncoming,
        /// <summary>
        /// Counting from atd_NOB = 0, this last member has the value 16, which gives 17 members in
        /// all.
        /// </summary>
        atd_DownPaymentOutgoing
    }

    /// <summary>
    /// DefaultMember("Item") lets languages that use default members index the collection directly.
    /// The IEnumerable interface lets C# foreach walk the elements through GetEnumerator.
    /// </summary>
    [ComImport]
    [Guid("453C97AF-4491-4776-A6BA-52F8739A96D9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class AlertManagementDocumentsClass : IAlertManagementDocuments, AlertManagementDocuments, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID, and FRestricted hides the method from
        /// scripting browsers. The custom marshaler wraps the COM IEnumVARIANT as an IEnumerator,
        /// so elements arrive typed as object and need a cast to AlertManagementDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 is the default-value ID, which makes Item the default member. The index is
        /// marshaled as a VARIANT, so any value a VARIANT can hold is passed through; which index
        /// types work is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlertManagementDocument Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// Unlike the record classes' Add, which returns an int, this Add returns an interface
        /// reference to a COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlertManagementDocument Add();

        /// <summary>
        /// ToXMLFile and the other XML members start at DispId 3 here, because DispIds 0 and 2 are
        /// taken by Item and Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
    /// The values are implicit: atfi_Minutes 0, atfi_Hours 1, atfi_Days 2, atfi_Weeks 3,
    /// atfi_Monthly 4.
    /// </summary>
    [Guid("112076B2-839C-4A2D-93D1-8973D1E63889")]
    public enum AlertManagementFrequencyType
    {
        atfi_Minutes = 0,
        atfi_Hours,
        atfi_Days,
        atfi_Weeks,
        /// <summary>
        /// This is the only member named for a period rather than a plural unit, and its value is
        /// 4.
        /// </summary>
        atfi_Monthly
    }

    /// <summary>
    /// Elements of AlertManagementParamsCollectionClass have this type, and each one has the five
    /// XML members with DispIds 1 through 5.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("6D6214D8-5ABD-4DAD-9F9C-E2F69EFEBA8D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlertManagementParamsClass : IAlertManagementParams, AlertManagementParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// This collection follows the same layout as AlertManagementDocumentsClass, with an enumerator
    /// at -4, Item at 0 and Add at 2, but it yields AlertManagementParams.
    /// </summary>
    [ComImport]
    [Guid("7DB5BDE8-AC90-4159-8B34-33A41A886FCE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class AlertManagementParamsCollectionClass : IAlertManagementParamsCollection, AlertManagementParamsCollection, IEnumerable
    {
        /// <summary>
        /// Only the order of the DispId and TypeLibFunc attributes differs from the documents
        /// collection, and that order has no effect. The enumerator still yields objects that must
        /// be cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The VARIANT index is forwarded unchanged, and the result comes back as an interface
        /// pointer wrapped for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlertManagementParams Item([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlertManagementParams Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
    /// The values are implicit: atp_Low 0, atp_Normal 1, atp_High 2. Reordering these members would
    /// change the number each name carries.
    /// </summary>
    [Guid("67693F9D-3E8B-4209-BE3C-38BA19349C66")]
    public enum AlertManagementPriorityEnum
    {
        atp_Low = 0,
        atp_Normal,
        atp_High
    }

    /// <summary>
    /// This class closes the set of XML-state classes and has the same five members as
    /// AdminInfoClass.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F59180EC-0D39-40F6-894E-3444F552732D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlertManagementRecipientClass : IAlertManagementRecipient, AlertManagementRecipient
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ToXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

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
        public virtual extern void FromXMLFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// FromXMLString takes the XML text itself as an input-only BSTR, and a parse failure
        /// reported by COM surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
