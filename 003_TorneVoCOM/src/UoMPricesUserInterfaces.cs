#pragma warning disable 1591

using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace TorneVoCOM
{
	/// <summary>
	/// ComImport tells the runtime this interface is defined by the COM component, and the Guid is
	/// the interface id requested from the COM object when a wrapper is cast to this type, so it
	/// must match the component exactly.
	/// </summary>
	[Guid("9838DC99-20CB-425C-8F07-BB046CDE083D")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUoMPrices
	{
		/// <summary>
		/// A DispId is the id used when the member is invoked late-bound through IDispatch; here
		/// the ids jump from 11 to 13 to 14, so each is the component's own value and must not be
		/// renumbered to be consecutive.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void SetCurrentLine(int LineNum);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void Delete();
	}
	/// <summary>
	/// A single member at DispId 11, the same id that IUoMPrices gives to Add, because DispIds are
	/// only unique within one interface.
	/// </summary>
	[Guid("19F3C51D-AE7A-4293-A027-CEA9C9C20B98")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserActionRecord
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void SetCurrentLine(int LineNum);
	}
	[Guid("EC084090-ED29-4B85-BAF8-8058B245EA06")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserBranchAssignment
	{
		/// <summary>
		/// The Add, SetCurrentLine and Delete names return here with DispIds 1, 2 and 4 rather than
		/// 11, 13 and 14, so ids cannot be copied from one interface to another by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SetCurrentLine(int LineNum);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Delete();
	}
	[Guid("DD85FFF4-93C1-4673-9129-175B77C1CC4C")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserDefaultGroups
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

		/// <summary>
		/// The [In][Out] ref pair marshals the string to a BSTR on the way in and copies whatever
		/// BSTR the component leaves back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SaveXML([MarshalAs(UnmanagedType.BStr), In][Out] ref string pbstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAsXML();

		/// <summary>
		/// A bool in a COM interface marshals by default as VARIANT_BOOL and arrives as a .NET
		/// bool; this lookup takes a string code, unlike IUserLanguages.GetByKey, which takes an
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool GetByKey([MarshalAs(UnmanagedType.BStr), In] string bstrCode);

		/// <summary>
		/// PreserveSig is not set, so a failing HRESULT from the component is thrown as a
		/// COMException, and the int returned here is the method's own return value rather than the
		/// HRESULT; Update and Remove work the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		int Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int Update();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		int Remove();
	}
	[Guid("81D132DE-0549-460D-9BEC-2FEDEAB0A950")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserFieldsMD
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SaveXML([MarshalAs(UnmanagedType.BStr), In][Out] ref string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int Update();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		int Remove();

		/// <summary>
		/// The key has two parts, a table name and an int field id, and both are passed on every
		/// lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool GetByKey([MarshalAs(UnmanagedType.BStr), In] string TableName, [In] int FieldID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAsXML();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
	}
	/// <summary>
	/// The same five members with DispIds 1 to 5 recur in IUserGroupParams, IUserLicenseParams and
	/// IUserMenuItem; each string crosses as a BSTR in either direction.
	/// </summary>
	[Guid("C155FA48-B310-4B05-83B7-B1E2C54FD409")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserGroup
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
	/// <summary>
	/// Same member names and DispIds 1, 2 and 4 as IUserBranchAssignment, but a different Guid, so
	/// a wrapper cast to one interface is not a cast to the other.
	/// </summary>
	[Guid("EC084090-ED29-4001-BF98-8058B245EA06")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserGroupByUser
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SetCurrentLine(int LineNum);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Delete();
	}
	[Guid("D6809961-3171-44EA-BF95-15F0A4BFE00B")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserGroupParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
	/// <summary>
	/// The three GetDataInterface members return a bare object marshaled as IDispatch, which the
	/// caller must cast or call late-bound; the group members pass UserGroup and UserGroupParams
	/// objects as interface pointers, and the UserGroupParams returned by AddUserGroup is the same
	/// type that GetUserGroup and DeleteUserGroup accept.
	/// </summary>
	[Guid("9AEE67B8-8990-4F94-AB5A-504232BBC3B1")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserGroupService
	{
		/// <summary>
		/// The enum argument crosses by value as its underlying integer, so its values must match
		/// the component's numbering.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterface([In] UserGroupServiceDataInterfaces enumMSDI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroup GetUserGroup([MarshalAs(UnmanagedType.Interface), In] UserGroupParams pIUserGroupParams);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupParams AddUserGroup([MarshalAs(UnmanagedType.Interface), In] UserGroup pIUserGroup);

		/// <summary>
		/// Update takes the full UserGroup, while Delete takes only a UserGroupParams.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void UpdateUserGroup([MarshalAs(UnmanagedType.Interface), In] UserGroup pIUserGroup);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void DeleteUserGroup([MarshalAs(UnmanagedType.Interface), In] UserGroupParams pIUserGroupParams);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupsParams GetUserGroupList();
	}
	/// <summary>
	/// DefaultMember("Item") together with Item's DispId 0 makes Item the default member, so
	/// late-bound callers can index the collection directly.
	/// </summary>
	[Guid("C9A715AF-2AEF-4086-9391-2B23ACA4EEAD")]
	[TypeLibType(4160)]
	[DefaultMember("Item")]
	[ComImport]
	public interface IUserGroupsParams : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 marks the enumerator member; the custom marshaler wraps the IEnumVARIANT the
		/// component returns as an IEnumerator, which is what lets foreach walk the collection, and
		/// new hides the inherited IEnumerable.GetEnumerator so this member is the one bound.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(1)]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// vtIndex is marshaled as a VARIANT, so it can carry any value a VARIANT holds; which
		/// kinds of index are accepted is up to the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupParams Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

		/// <summary>
		/// Add takes no argument and hands back the element it creates, as a UserGroupParams.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserGroupParams Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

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
	/// The key is a table name plus an int key index; unlike IUserFieldsMD this interface has Add
	/// and Remove but no Update.
	/// </summary>
	[Guid("913C6394-89AD-47A9-9390-1B8686E65312")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserKeysMD
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int Remove();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		bool GetByKey([MarshalAs(UnmanagedType.BStr), In] string TableName, [In] int KeyIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SaveXML([MarshalAs(UnmanagedType.BStr), In][Out] ref string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAsXML();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
	}
	/// <summary>
	/// Only Add and SetCurrentLine are declared here, with no Delete member, unlike the other line
	/// collections.
	/// </summary>
	[Guid("ED79A1AF-2F5B-418E-A90C-1F504B49E364")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserKeysMD_Elements
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SetCurrentLine(int LineNum);
	}
	[Guid("DF33FA96-E656-4AF6-A877-AAC7D5A8D586")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserLanguages
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SaveToFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SaveXML([MarshalAs(UnmanagedType.BStr), In][Out] ref string pbstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAsXML();

		/// <summary>
		/// Lookup here is by an int code, while Add, Update and Remove return int values exactly as
		/// in IUserDefaultGroups.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		bool GetByKey([In] int lCode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		int Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		int Update();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		int Remove();
	}
	[Guid("91B68A10-74AD-4FAC-98F5-746FDD45D957")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserLicenseParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
	[Guid("3FF28329-D3E0-4DB0-AFA3-38409E9E8BD2")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IUserMenuItem
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void FromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXML);
	}
	/// <summary>
	/// Same enumerator, default-member and XML shape as IUserGroupsParams, with UserMenuItem as the
	/// element type.
	/// </summary>
	[Guid("E47A46CE-64EC-439A-B3C3-EFDDC23393F0")]
	[TypeLibType(4160)]
	[DefaultMember("Item")]
	[ComImport]
	public interface IUserMenuItems : System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(1)]
		new System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserMenuItem Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserMenuItem Add();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ToXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToXMLString();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetXMLSchema();

		/// <summary>
		/// Remove takes the same VARIANT-typed index as Item, so whatever index form Item accepts
		/// is passed the same way here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
	}
}
