namespace TorneVoCOM
{
	
	
	/// <summary>
	/// Interface IEWBTransporterService
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("48E7B7D5-4FC9-4264-A57B-4126FE8C5716")]
	public interface IEWBTransporterService
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEWBTransporterService.GetDataInterface
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] TorneVoCOM.EWBTransporterServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Interface member IEWBTransporterService.GetDataInterfaceFromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEWBTransporterService.GetDataInterfaceFromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Interface member IEWBTransporterService.GetTransporter
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EWBTransporter GetTransporter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EWBTransporterParams pIEWBTransporterParams);
		
		/// <summary>
		/// Interface member IEWBTransporterService.AddTransporter
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EWBTransporterParams AddTransporter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EWBTransporter pIEWBTransporter);
		
		/// <summary>
		/// Interface member IEWBTransporterService.UpdateTransporter
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(12)))]
		void UpdateTransporter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EWBTransporter pIEWBTransporter);
		
		/// <summary>
		/// Interface member IEWBTransporterService.DeleteTransporter
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(13)))]
		void DeleteTransporter([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.EWBTransporterParams pIEWBTransporterParams);
		
		/// <summary>
		/// Interface member IEWBTransporterService.GetEWBTransporterList
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(14)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EWBTransporterParamsCollection GetEWBTransporterList();
		#endregion
	}
	
	/// <summary>
	/// Interface IEWBTransporter_Line
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("9F157A9D-3210-4D20-97F9-B1B2AABF5EAB")]
	public interface IEWBTransporter_Line
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEWBTransporter_Line.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEWBTransporter_Line.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEWBTransporter_Line.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEWBTransporter_Line.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEWBTransporter_Line.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IEWBTransporter_Lines
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("10CED429-A9B4-49DF-86F4-380AC0CD3777")]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public interface IEWBTransporter_Lines : global::System.Collections.IEnumerable
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.GetEnumerator
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
			"stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
			"a")]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
		new global::System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.Item
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EWBTransporter_Line Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.Add
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EWBTransporter_Line Add();
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEWBTransporter_Lines.Remove
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
		void Remove([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmAction
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("2AFDACDB-2A54-43F1-9822-17E71F485E55")]
	public interface IEcmAction
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmAction.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmAction.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmAction.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEcmAction.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmAction.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmActionDocParams
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("8CF98BB1-81D3-4FFC-9840-1FA126BE5111")]
	public interface IEcmActionDocParams
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmActionDocParams.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionDocParams.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmActionDocParams.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEcmActionDocParams.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionDocParams.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmActionLog
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("6363EEFD-242C-42BA-9AE9-495F539B34AC")]
	public interface IEcmActionLog
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmActionLog.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionLog.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmActionLog.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEcmActionLog.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionLog.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmActionLogCollection
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("C5792EF0-B1D9-4050-AFBA-75F4E037985E")]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public interface IEcmActionLogCollection : global::System.Collections.IEnumerable
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.GetEnumerator
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
			"stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
			"a")]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
		new global::System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.Item
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EcmActionLog Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.Add
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.EcmActionLog Add();
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmActionLogCollection.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmActionLogParams
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("23514D67-4BBC-4273-ABD3-A8D25D46F2CB")]
	public interface IEcmActionLogParams
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmActionLogParams.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionLogParams.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmActionLogParams.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEcmActionLogParams.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionLogParams.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IEcmActionParams
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("23514D67-4BBC-4273-ABD3-A8D25D46F2CA")]
	public interface IEcmActionParams
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IEcmActionParams.ToXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionParams.ToXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Interface member IEcmActionParams.GetXMLSchema
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Interface member IEcmActionParams.FromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IEcmActionParams.FromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
		#endregion
	}
	
	/// <summary>
	/// Interface IElectronicCommunicationActionService
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	[global::System.Runtime.InteropServices.GuidAttribute("C475D18F-4B18-4F15-A8BE-C2F9DB04F427")]
	public interface IElectronicCommunicationActionService
	{
		
		#region Methods
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.GetDataInterface
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] TorneVoCOM.ElectronicCommunicationActionServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.GetDataInterfaceFromXMLFile
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.GetDataInterfaceFromXMLString
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.ConfirmSuccessOfCommunication
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
		void ConfirmSuccessOfCommunication([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.ReportErrorAndContinue
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
		void ReportErrorAndContinue([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.ReportErrorAndStop
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(12)))]
		void ReportErrorAndStop([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.GetAction
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(13)))]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.ECMActionStatusData GetAction([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMCodeParams pIECMCodeParams);
		
		/// <summary>
		/// Interface member IElectronicCommunicationActionService.UpdateAction
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(14)))]
		void UpdateAction([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.ECMActionStatusData pActionStatusData);
		#endregion
	}
}
