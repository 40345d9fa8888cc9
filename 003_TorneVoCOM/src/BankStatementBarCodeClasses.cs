/*
 * Declares .NET bindings for COM objects that hold bank statements, their rows, statement
 * parameters and filters, banks and bar codes, along with the enumerations those objects exchange.
 * Each class is marked ComImport with a Guid, so constructing one with new makes the runtime
 * create the COM object registered under that Guid. Every extern method call is then forwarded to
 * that object rather than running .NET code, and a failing result from it surfaces as an
 * exception. Data moves in and out mostly as XML text or files. The service class ties the pieces
 * together: a filter yields a parameter list, parameters fetch or delete a statement, and
 * statements are added or updated.
 */
namespace TorneVoCOM
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The members carry no explicit values, so they are numbered from zero in declaration order:
	/// bsImported is 0, bsImportedAndAmended 1 and bsManuallyEntered 2. Only these integers cross
	/// to the COM side, so inserting or reordering members changes what an existing value means.
	/// </summary>
	[Guid("0D41F062-16CA-4F80-A924-6C75C5DC55F1")]
	public enum BankStatementRowSourceEnum
	{
		bsImported,
		bsImportedAndAmended,
		bsManuallyEntered,
	}

	/// <summary>
	/// Numbered the same implicit way, with bssExecuted 0, bssDraft 1 and bssOld 2, so the
	/// declaration order must stay fixed.
	/// </summary>
	[Guid("F47E5A90-0489-41F0-9EED-1FB0FE5802EE")]
	public enum BankStatementStatusEnum
	{
		bssExecuted,
		bssDraft,
		bssOld,
	}

	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so callers reach the object
	/// through the interfaces it lists. DefaultMember("Item") makes an indexer-style call from a
	/// late-bound language resolve to Item.
	/// </summary>
	[Guid("19A76A7C-7D0A-43FB-B70C-2338FCAA6453")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [DefaultMember("Item")]
    public class BankStatementRowsClass : IBankStatementRows, BankStatementRows, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard dispatch id for a new enumerator. The custom marshaler wraps
        /// the IEnumVARIANT returned by the COM object in an IEnumerator, which is what lets
        /// foreach walk the rows. FRestricted hides the member from type-library browsers.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is the dispatch id of the default value, matching DefaultMember above. vtIndex
        /// is marshaled as a VARIANT, so whatever boxed type the caller passes travels with its
        /// type tag, and the COM object decides how to read it.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementRow Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// The new row comes back as an interface pointer, which the runtime wraps so .NET code can
        /// call it like any other object.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementRow Add();
        /// <summary>
        /// The file name crosses as a BSTR, and the file is written by the COM object, so path
        /// handling and write errors come from there.
        /// </summary>
        [DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Takes the same VARIANT index form as Item.
        /// </summary>
        [DispId(6)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
	}

	/// <summary>
	/// Follows the row collection's pattern for BankStatement objects, with the same dispatch ids 0
	/// and 2 through 5, so late-bound code can drive both collections alike.
	/// </summary>
	[Guid("1D2BD23C-C2FC-447C-B63E-4D4A321ECEED")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComImport]
    public class BankStatementsClass : IBankStatements, BankStatements, IEnumerable
    {
        /// <summary>
        /// This is the same enumerator binding as in the row collection. The -4 must stay as it is,
        /// or foreach and For Each can no longer find the enumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatement Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern BankStatement Add();
        [DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        public virtual extern string GetXMLSchema();
	}

	/// <summary>
	/// A single object with no indexer or enumerator. Its state is loaded with FromXMLFile or
	/// FromXMLString and read back through the To methods, and it is the type GetBankStatementList
	/// accepts.
	/// </summary>
	[Guid("B6D42A3B-BAEB-4A65-BA49-E5A89BC8EAFA")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
    public class BankStatementsFilterClass : IBankStatementsFilter, BankStatementsFilter
    {
        [DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Dispatch ids start at 1 here because there is no default member. Ids 4 and 5 load XML,
        /// and ids 1 to 3 export it.
        /// </summary>
        [DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

	/// <summary>
	/// Uses the same five-method XML pattern and dispatch ids as the filter class, but its own Guid
	/// selects a different COM object.
	/// </summary>
	[Guid("24323C3C-1853-425E-96F9-1D441B2D462F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BankStatementsImportFileClass : IBankStatementsImportFile, BankStatementsImportFile
    {
        [DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        public virtual extern string GetXMLSchema();
        [DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

	/// <summary>
	/// GetBankStatementList returns a collection of this kind, and each of its items can be passed
	/// to GetBankStatement or DeleteBankStatement.
	/// </summary>
	[Guid("02FD29A2-2B9E-4D9E-936C-5DE5A115C180")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
    public class BankStatementsParamsClass : IBankStatementsParams, BankStatementsParams, IEnumerable
    {
        /// <summary>
        /// Wraps the enumerator in the same way as the row collection, so foreach works here too.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementParams Add();
        [DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5)]
        public virtual extern string GetXMLSchema();
  }

	/// <summary>
	/// Values run from 0 to 4 in declaration order and choose which kind of object GetDataInterface
	/// returns, so the order must stay fixed.
	/// </summary>
	[Guid("78904279-1351-4190-A1E0-B927BC778FA4")]
	public enum BankStatementsServiceDataInterfaces
	{
		bssBankStatements,
		bssBankStatement,
		bssBankStatementsParams,
		bssBankStatementParams,
		bssBankStatementsFilter,
	}

	/// <summary>
	/// The data-interface methods return a plain IDispatch object, so callers must cast the result
	/// to the interface they expect. The statement operations exchange the typed interfaces
	/// directly.
	/// </summary>
	[Guid("8EBC49BF-EDA5-4B08-B93A-5B4A81045176")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
    public class BankStatementsServiceClass : IBankStatementsService, BankStatementsService
    {
        /// <summary>
        /// enumMSDI crosses as its integer value; for example, bssBankStatementsParams is sent as
        /// 2.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] BankStatementsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Like GetDataInterface, this returns an IDispatch object that needs a cast before typed
        /// use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        public virtual extern object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(3)]
        public virtual extern object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
        /// <summary>
        /// Dispatch ids jump to 10 for the statement operations. The BankStatementParams this
        /// method returns is the same type GetBankStatement and DeleteBankStatement take, so it can
        /// be passed straight back to them.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementParams AddBankStatement([MarshalAs(UnmanagedType.Interface), In] BankStatement pIBankStatement);
        /// <summary>
        /// Takes the whole BankStatement interface, not a parameters object, unlike Get and Delete.
        /// </summary>
        [DispId(11)]
        public virtual extern void UpdateBankStatement([MarshalAs(UnmanagedType.Interface), In] BankStatement pIBankStatement);
        [DispId(12)]
        public virtual extern void DeleteBankStatement([MarshalAs(UnmanagedType.Interface), In] BankStatementParams pIBankStatementParams);
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatement GetBankStatement([MarshalAs(UnmanagedType.Interface), In] BankStatementParams pIBankStatementParams);
        /// <summary>
        /// Turns a BankStatementsFilter into a BankStatementsParams collection, whose items suit
        /// GetBankStatement and DeleteBankStatement.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankStatementsParams GetBankStatementList([MarshalAs(UnmanagedType.Interface), In] BankStatementsFilter pIBankStatementsFilter);
    }

	/// <summary>
	/// Unlike the XML-loading classes, this object is driven by a key: GetByKey takes an int and
	/// returns a bool, while Add, Update and Remove each return an int produced by the COM object.
	/// </summary>
	[Guid("24AD49CD-DD3F-42CB-B745-5D6329BD0EDA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BanksClass : IBanks, Banks
    {
        [DispId(1)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        /// <summary>
        /// Because the parameter is ref with both In and Out, the string goes to the COM object,
        /// and whatever the object writes back replaces the caller's variable after the call.
        /// </summary>
        [DispId(2)]
        public virtual extern void SaveXML([MarshalAs(UnmanagedType.BStr), Out, In] ref string pbstrFileName);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// The key is passed by value as a 32-bit int.
        /// </summary>
        [DispId(6)]
        public virtual extern bool GetByKey([In] int lAbsEntry);
        [DispId(7)]
        public virtual extern int Add();
        [DispId(8)]
        public virtual extern int Update();
        [DispId(9)]
        public virtual extern int Remove();
    }

	/// <summary>
	/// Offers the same XML import and export methods under dispatch ids 1 to 5 as the filter class.
	/// </summary>
	[Guid("A259CB72-2F50-4810-9CC1-02310AEC8CD9")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BarCodeClass : IBarCode, BarCode
    {
        [DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        public virtual extern string ToXMLString();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

	/// <summary>
	/// Follows the same five XML methods and dispatch ids as the bar-code class, under its own
	/// Guid.
	/// </summary>
	[Guid("48CAB971-6EB8-42FD-91B2-759E6ED18734")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
    public class BarCodeParamsClass : IBarCodeParams, BarCodeParams
    {
        [DispId(1)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        public virtual extern string ToXMLString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        public virtual extern string GetXMLSchema();
        [DispId(4)]
        public virtual extern void FromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [DispId(5)]
        public virtual extern void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
    }

	/// <summary>
	/// Holds BarCodeParams items and offers the enumerator, the default Item, Add and XML export,
	/// but nothing to remove items or load XML.
	/// </summary>
	[Guid("8337FAA6-1E8F-4981-B404-A19A7F9874A3")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
    public class BarCodeParamsCollectionClass : IBarCodeParamsCollection, BarCodeParamsCollection, IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Like the other collections, this uses DispId 0 with a VARIANT index, so late-bound
        /// callers can index it directly.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarCodeParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarCodeParams Add();
        [DispId(3)]
        public virtual extern void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        public virtual extern string ToXMLString();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
