#pragma warning disable 1591

namespace TorneVoCOM
{
	
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.Guid("5C7F5C24-BB9F-4618-9781-FC28EA819272")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceCCDNumbers  : System.Collections.IEnumerable
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.GetEnumerator
		/// </summary>

		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.Item
		/// </summary>

		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceCCDNumber Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceCCDNumber Add();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceCCDNumbers.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceLine
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("70E69078-D2D2-4B9E-9E07-1CF776F9D719")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceLine 
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLine.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLine.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLine.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLine.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLine.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceLines
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.Guid("07571F03-E895-4007-A5FF-483306460E49")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceLines  : System.Collections.IEnumerable
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.GetEnumerator
		/// </summary>

		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.Item
		/// </summary>

		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceLine Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceLine Add();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceLines.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceParams
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("176A69AD-92EF-4838-84D2-814F99984A9E")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceParams 
	{
		
		
        /// <summary>
        /// Writes this params object as XML to the file named by bstrFileName, passed as a BSTR.
        /// MarshalAsAttribute here is the full name of the same attribute spelled MarshalAs
        /// elsewhere, so it marshals the same way. This member must stay first in the interface,
        /// since its place sets the first vtable slot after IDispatch, and DispId 1 is the number
        /// late-bound callers use. A params object saved this way can later be loaded with
        /// FromXMLFile or FromXMLString and passed to the service's Get.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParams.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParams.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParams.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParams.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.Guid("C2AD3670-C4E5-4C07-9CB4-5EA6E6ABAB72")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceParamsCollection  : System.Collections.IEnumerable
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.GetEnumerator
		/// </summary>

		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.Item
		/// </summary>

		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceParams Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceParams Add();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceParamsCollection.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C9198C94-4C3D-4201-93AE-57566FF633AC")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceSerialNumber 
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumber.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.Guid("017B6A0C-EDE1-4830-8984-66E9AE180BBC")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalanceSerialNumbers  : System.Collections.IEnumerable
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.GetEnumerator
		/// </summary>

		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.Item
		/// </summary>

		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceSerialNumber Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceSerialNumber Add();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalanceSerialNumbers.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryOpeningBalancesService
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C2E9A6C9-A588-467C-BE93-092B773F07A7")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryOpeningBalancesService 
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.GetDataInterface
		/// </summary>

		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([System.Runtime.InteropServices.In()] TorneVoCOM.InventoryOpeningBalancesServiceDataInterfaces enumMSDI);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.GetDataInterfaceFromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.GetDataInterfaceFromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.Get
		/// </summary>

		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalance Get([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.InventoryOpeningBalanceParams pIInventoryOpeningBalanceParams);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceParams Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.InventoryOpeningBalance pIInventoryOpeningBalance);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.Update
		/// </summary>

		[System.Runtime.InteropServices.DispId(12)]
		void Update([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.InventoryOpeningBalance pIInventoryOpeningBalance);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryOpeningBalancesService.GetList
		/// </summary>

		[System.Runtime.InteropServices.DispId(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryOpeningBalanceParamsCollection GetList();
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryPosting
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("0AD4B382-E312-456E-920A-A9EF89A2A4CA")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryPosting 
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPosting.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPosting.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPosting.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPosting.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPosting.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryPostingBatchNumber
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("83EE7D57-2550-4A01-BF16-2C8BC6A9F339")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryPostingBatchNumber 
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumber.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumber.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumber.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumber.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumber.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryPostingBatchNumbers
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("Item")]
	[System.Runtime.InteropServices.Guid("88888AAA-BF15-4AD2-8F50-2F965BFA6F20")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryPostingBatchNumbers  : System.Collections.IEnumerable
	{
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.GetEnumerator
		/// </summary>

		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.Item
		/// </summary>

		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryPostingBatchNumber Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.Add
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.InventoryPostingBatchNumber Add();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.ToXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingBatchNumbers.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
	}
	
	/// <summary>
	/// TorneVoCOM.IInventoryPostingCCDNumber
	/// </summary>

	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("8E2D1686-D489-48F7-8F27-0B1E17D66A93")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IInventoryPostingCCDNumber 
	{
		
		
        /// <summary>
        /// Serializes this posting CCD number entry to the XML file named by bstrFileName, passed
        /// as a BSTR. It opens the same five-member pattern as the other single-object interfaces:
        /// three export calls (file, string, schema), then two import calls (file, string). Each
        /// member's position sets its vtable slot and its DispId sets the late-bound number, so
        /// inserting a member above this one, or renumbering it, would send calls to the wrong
        /// method in the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
		void ToXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingCCDNumber.ToXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingCCDNumber.GetXMLSchema
		/// </summary>

		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingCCDNumber.FromXMLFile
		/// </summary>

		[System.Runtime.InteropServices.DispId(4)]
		void FromXMLFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		
		/// <summary>
		/// TorneVoCOM.IInventoryPostingCCDNumber.FromXMLString
		/// </summary>

		[System.Runtime.InteropServices.DispId(5)]
		void FromXMLString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
#pragma warning restore 1591
