#pragma warning disable 1591

namespace TorneVoCOM
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Reflection;


	/// <summary>
	/// Enumerator class for the contancts of OperationCode347Enum
	/// </summary>
	[Guid("D604F84F-77A1-4634-AC30-C34C633B18C0")]
	public enum OperationCode347Enum  {
		/// <summary>
		/// The values are explicit, so COM callers see these exact integers, 0 through 5.
		/// Renumbering or inserting a member would change what stored or passed numbers mean on the
		/// COM side.
		/// </summary>
		ocGoodsOrServiciesAcquisitions = 0,
		ocPublicEntitiesAcquisitions = 1,
		ocTravelAgenciesPurchases = 2,
		ocSalesOrServicesRevenues = 3,
		ocPublicSubsidies = 4,
		ocTravelAgenciesSales = 5,
	}

	/// <summary>
	/// Enumerator class for the contancts of OperationCodeTypeEnum
	/// </summary>
	[Guid("3EE30303-DA4F-4151-BCAC-C77059279166")]
	public enum OperationCodeTypeEnum  {
		/// <summary>
		/// The nineteen members run without gaps from 0 to 18. For example,
		/// octReverseChargeProcedure crosses the boundary as the integer 8, so any edit must keep
		/// each number fixed.
		/// </summary>
		octSummaryInvoicesEntry = 0,
		octSummaryReceiptsEntry = 1,
		octInvoicewithSeveralVATRates = 2,
		octCorrectionInvoice = 3,
		octDueVATPendingInvoiceIssuance = 4,
		octExpensesIncurredbyTravelAgentforCustomers = 5,
		octSpecialRegulationforVATGroup = 6,
		octSpecialRegulationforGoldInvestment = 7,
		octReverseChargeProcedure = 8,
		octUnsummarizedReceipts = 9,
		octIdentificationofErrorTransactions = 10,
		octTransactionswithEntrepreneursIssuingReceiptsforAgriculturalCompensation = 11,
		octServiceInvoicingbyTravelAgenciesonBehalfofThirdParties = 12,
		octBusinessOfficeRental = 13,
		octSubsidies = 14,
		octIncomingPaymentsforIndustrialandIntellectualPropertyRights = 15,
		octInsuranceTransactions = 16,
		octPurchasesfromTravelAgencies = 17,
		octTransactionsSubjecttoProductionServiceandImportTaxesinCeutaandMelilla = 18,
	}

	/// <summary>
	/// Enumerator class for the contancts of OpportunityTypeEnum
	/// </summary>
	[Guid("32A58F3D-7E69-4046-82FF-446070CF6D5F")]
	public enum OpportunityTypeEnum  {
		/// <summary>
		/// Numbering starts at 1, so default(OpportunityTypeEnum), which is 0, matches no named
		/// member. A field that was never set therefore holds a value that Enum.IsDefined rejects.
		/// </summary>
		boOpSales = 1,
		boOpPurchasing = 2,
	}

	/// <summary>
	/// <br>This class implements the interface OpenningBalanceAccount.</br>
	/// </summary>
	[Guid("6749C3DD-5643-464C-82AB-CEE67CC78C9C")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class OpenningBalanceAccountClass : IOpenningBalanceAccount, OpenningBalanceAccount
	{
		/// <summary>
		/// InternalCall on a ComImport class means the runtime routes the call to the COM object.
		/// The file name is marshaled in one direction only, as a BSTR. DispId 1 must match the
		/// type library, or late-bound IDispatch callers will reach the wrong member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The returned BSTR is converted to a managed string by the interop marshaler, so callers
		/// receive an ordinary System.String.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// The schema comes back as a BSTR under DispId 3. Like every DispId here, it is fixed by
		/// the component and not by the method's position in the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The path is passed in as a BSTR and no value comes back. Any failure HRESULT from the
		/// COM side surfaces as a managed exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// This is the string counterpart of FromXMLFile under DispId 5. It uses the same one-way
		/// BSTR input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface PMC_PriorityCollection.</br>
	/// </summary>
	[Guid("DE57B865-766D-4515-8F94-398B114400FB")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[DefaultMember("Item")]
	public class PMC_PriorityCollectionClass : IPMC_PriorityCollection, PMC_PriorityCollection, IEnumerable
	{
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM, and FRestricted hides the member from type-library browsers
		/// and scripting clients. The custom marshaler wraps the returned IEnumVARIANT as an
		/// IEnumerator, which is what lets foreach iterate the collection. The marshaler is named
		/// by full strong name, so the string must match exactly or it will not load.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// DispId 0 is DISPID_VALUE, so together with DefaultMember("Item") this is the
		/// collection's default member. UnmanagedType.Struct sends vtIndex as a VARIANT, so any
		/// boxed value can be passed; which kinds of index are accepted is decided by the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_PriorityData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Add takes no arguments and returns an interface pointer, which is wrapped as a
		/// PMC_PriorityData runtime callable wrapper. DispId 1 is unused in this class, so the
		/// numbering is not contiguous.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_PriorityData Add();

		/// <summary>
		/// In the collection classes the XML members sit at DispIds 3 to 5. In the data classes the
		/// same names use 1 to 3, so these attributes cannot be copied from one kind of class to
		/// the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The whole collection is serialized into a single returned BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// GetXMLSchema is the last member here. This collection has no FromXML counterparts,
		/// unlike the data classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// <br>This class implements the interface PMC_StageTypeCollection.</br>
	/// </summary>
	[Guid("F5AF5DE4-2214-4446-9EBC-AAC81CCD1E1B")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[DefaultMember("Item")]
	public class PMC_StageTypeCollectionClass : IPMC_StageTypeCollection, PMC_StageTypeCollection, IEnumerable
	{
		/// <summary>
		/// This follows the same NEWENUM pattern as the priority collection. It uses the same
		/// strong-named custom marshaler, so that both collections support foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// This default member is reached under DISPID_VALUE, and its VARIANT index is interpreted
		/// by the COM component. The result is wrapped as PMC_StageTypeData.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_StageTypeData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// The new element comes back as a PMC_StageTypeData interface wrapper. Its fields are set
		/// through that wrapper after the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_StageTypeData Add();

		/// <summary>
		/// The output path is marshaled as an input-only BSTR under DispId 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The managed string is built from the BSTR that the component returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// DispId 5 must match the component's type library for late-bound callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// <br>This class implements the interface PMC_ActivityCollection.</br>
	/// </summary>
	[Guid("EFB01C28-4A98-4EDA-AAAF-1EDCDCF1403B")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[DefaultMember("Item")]
	public class PMC_ActivityCollectionClass : IPMC_ActivityCollection, PMC_ActivityCollection, IEnumerable
	{
		/// <summary>
		/// Activity items are enumerated through DISPID_NEWENUM, bridged to IEnumerator by the
		/// custom marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// With DefaultMember("Item"), languages that honor default members can index the
		/// collection directly. The VARIANT index goes to the COM side unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_ActivityData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// The returned interface pointer is typed as PMC_ActivityData, which PMC_ActivityDataClass
		/// implements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_ActivityData Add();

		/// <summary>
		/// The output path is sent as a one-way BSTR under DispId 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML text of the collection crosses as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// This member sits under DispId 5, like the other three collections.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// <br>This class implements the interface PMC_AreaCollection.</br>
	/// </summary>
	[Guid("83342484-A0AA-4ECF-806D-5F7DCBA80DA0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[DefaultMember("Item")]
	public class PMC_AreaCollectionClass : IPMC_AreaCollection, PMC_AreaCollection, IEnumerable
	{
		/// <summary>
		/// Area items are enumerated through the same restricted NEWENUM member and custom
		/// marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", MarshalCookie="")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// The VARIANT index is passed under DISPID_VALUE, and the result is typed as PMC_AreaData.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_AreaData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// The caller receives the new element through a PMC_AreaData interface wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PMC_AreaData Add();

		/// <summary>
		/// The path crosses as an input-only BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The collection XML is converted from the returned BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// The schema string is returned under DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// <br>This class implements the interface OriginalItem.</br>
	/// </summary>
	[Guid("3DAD979D-9F98-4BBA-8566-7789FD6C8615")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class OriginalItemClass : IOriginalItem, OriginalItem
	{
		/// <summary>
		/// OriginalItemClass has no Item or enumerator. It carries only the five XML members,
		/// numbered 1 to 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The return is marshaled from a BSTR to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// DispId 3 here differs from the collection classes' DispId 5 for the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The file name is passed one-way. A failing HRESULT is raised as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML text is passed in as a BSTR under DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface OriginalItemParams.</br>
	/// </summary>
	[Guid("5421B2C4-A3D9-4965-9ED8-1A0BEEECCD5C")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class OriginalItemParamsClass : IOriginalItemParams, OriginalItemParams
	{
		/// <summary>
		/// OriginalItemParamsClass repeats the data-class layout: serialize out through DispIds 1
		/// to 3, load in through 4 and 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The BSTR result is converted to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// The schema text is returned under DispId 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The path is sent as an input-only BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// XML input under DispId 5, as in the other data classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface PMC_PriorityData.</br>
	/// </summary>
	[Guid("B8575CA7-99AA-4619-8643-CDE1C52260E1")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class PMC_PriorityDataClass : IPMC_PriorityData, PMC_PriorityData
	{
		/// <summary>
		/// This is the priority element class that PMC_PriorityCollectionClass.Item and Add return
		/// through the PMC_PriorityData interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The BSTR return is converted by the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// DispId 3 comes from the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The file path is passed in one direction as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// XML is loaded from the supplied string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface PMC_StageTypeData.</br>
	/// </summary>
	[Guid("27E9923A-DB60-4361-A93F-CF768C130B13")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class PMC_StageTypeDataClass : IPMC_StageTypeData, PMC_StageTypeData
	{
		/// <summary>
		/// This is the stage type element class returned through PMC_StageTypeData by its
		/// collection's Item and Add.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The element's XML is returned as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// DispId 3 must stay aligned with the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The one-way BSTR path is sent under DispId 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The XML string input is sent under DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface PMC_ActivityData.</br>
	/// </summary>
	[Guid("EA7F4471-E92C-4D58-ACD9-645C4CED2CDC")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class PMC_ActivityDataClass : IPMC_ActivityData, PMC_ActivityData
	{
		/// <summary>
		/// This is the activity element class, matching the PMC_ActivityData type returned by
		/// PMC_ActivityCollectionClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The marshaler converts the returned BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// The schema is returned under DispId 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The path is marshaled in only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// XML text is passed in under DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

	/// <summary>
	/// <br>This class implements the interface PMC_AreaData.</br>
	/// </summary>
	[Guid("15793F9D-1395-44A6-B371-0D0B09EEA721")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class PMC_AreaDataClass : IPMC_AreaData, PMC_AreaData
	{
		/// <summary>
		/// This is the area element class, matching the PMC_AreaData type returned by
		/// PMC_AreaCollectionClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// The returned BSTR becomes a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		/// <summary>
		/// DispId 3 comes from the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		/// <summary>
		/// The file path is passed one-way as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		/// <summary>
		/// This is the final data-class member, loading XML from a string under DispId 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}
}

#pragma warning restore 1591
