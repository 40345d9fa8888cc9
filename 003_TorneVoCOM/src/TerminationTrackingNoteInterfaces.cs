namespace TorneVoCOM
{
	using System;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The ITerminationReasonParams interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("7CD3537D-E3BB-46BD-85DF-35553B5C1275")]
	public interface ITerminationReasonParams
	{
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Sets the object values from XML file.
		/// </summary>
		/// <param name="bstrFileName">Load XML values from specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Sets the object values from string containing XML values.
		/// </summary>
		/// <param name="bstrXML">String containing XML values to be loaded to the object.</param>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The ITerminationReasonParamsCollection interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("9EB59F40-4239-4F57-86FA-046CDF25F977")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface ITerminationReasonParamsCollection : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Returns collection enumerator interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Controls the access to an item associated with the object.
		/// </summary>
		/// <param name="vtIndex">Index/key of the collection element.</param>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TerminationReasonParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Returns ITerminationReasonParams record.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TerminationReasonParams Add();

		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// The ITerminationReasonService interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("BAD9AC1C-90EB-4562-8389-9425D0990F57")]
	public interface ITerminationReasonService
	{
		
		/// <summary>
		/// Returns requested DI.
		/// </summary>
		/// <param name="enumMSDI">Requested DI.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterface([System.Runtime.InteropServices.InAttribute()] TorneVoCOM.TerminationReasonServiceDataInterfaces enumMSDI) ;
		
		/// <summary>
		/// Returns requested DI by restoring variables from XML file.
		/// </summary>
		/// <param name="bstrFileName">File name, where XML is located.</param>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns requested DI by restoring variables from XML string.
		/// </summary>
		/// <param name="bstrXMLString">String containing XML value.</param>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Retrieves the existing TerminationReason.
		/// </summary>
		/// <param name="pITerminationReasonParams">Object keys item.</param>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.TerminationReason Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.TerminationReasonParams pITerminationReasonParams);
		
		/// <summary>
		/// Create a new TerminationReason
		/// </summary>
		/// <param name="pITerminationReason">Configurable Variables.</param>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.TerminationReasonParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.TerminationReason pITerminationReason);
		
		/// <summary>
		/// Updates an existing TerminationReason.
		/// </summary>
		/// <param name="pITerminationReason">Configurable Variables.</param>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.TerminationReason pITerminationReason);
		
		/// <summary>
		/// Deletes an existing TerminationReason.
		/// </summary>
		/// <param name="pITerminationReasonParams">Object keys item.</param>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorneVoCOM.TerminationReasonParams pITerminationReasonParams);
		
		/// <summary>
		/// Retrives a collection of all TerminationReasons object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		TorneVoCOM.TerminationReasonParamsCollection GetList() ;
	}
	
	/// <summary>
	/// The ITerritories interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("BEB8ACDC-E50B-4DA3-8281-EF5228E55099")]
	public interface ITerritories
	{
		
		/// <summary>
		/// Adds the row in the Territories.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		int Add();
		
		/// <summary>
		/// Updates the existing row in the table Territories.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		int Update();
		
		/// <summary>
		/// Deletes the fields and displays those fields in the Territory Code.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		int Remove();
		
		/// <summary>
		/// Search for a record based on the Territory ID.
		/// </summary>
		/// <param name="lID">The ID number it has to search in the table.</param>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		bool GetByKey([System.Runtime.InteropServices.InAttribute()] int lID);
		
		/// <summary>
		/// Saves the object's structure in the XML format in the selected file.
		/// </summary>
		/// <param name="FileName">The file containing the XML-based data.</param>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void SaveXML([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
		
		/// <summary>
		/// Retrieves the object's structure in the XML format.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetAsXML() ;
		
		/// <summary>
		/// Saves the object as an XML file, sorts the file to save the contents of the form or the form's structure and data in XML format.
		/// </summary>
		/// <param name="FileName">The name of the XML format file entered by the user.</param>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
	}
	
	/// <summary>
	/// The ITrackingNote interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("35346929-423A-47F6-AB7A-DF2C351EC5F3")]
	public interface ITrackingNote
	{
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Sets the object values from XML file.
		/// </summary>
		/// <param name="bstrFileName">Load XML values from specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Sets the object values from string containing XML values.
		/// </summary>
		/// <param name="bstrXML">String containing XML values to be loaded to the object.</param>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The ITrackingNoteBroker interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("91CC5F93-D452-4C3A-A824-0043C8323BF7")]
	public interface ITrackingNoteBroker
	{
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Sets the object values from XML file.
		/// </summary>
		/// <param name="bstrFileName">Load XML values from specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Sets the object values from string containing XML values.
		/// </summary>
		/// <param name="bstrXML">String containing XML values to be loaded to the object.</param>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The ITrackingNoteBrokerCollection interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("0E634C64-3047-4111-8C59-397021EE8CC0")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface ITrackingNoteBrokerCollection : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Returns collection enumerator interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Controls the access to an item associated with the object.
		/// </summary>
		/// <param name="vtIndex">Index/key of the collection element.</param>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteBroker Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Returns ITrackingNoteBroker record.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteBroker Add();

		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// The ITrackingNoteItem interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("834AB05F-E5BD-45AE-87AA-C6F2E1F7CD7B")]
	public interface ITrackingNoteItem
	{
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Sets the object values from XML file.
		/// </summary>
		/// <param name="bstrFileName">Load XML values from specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Sets the object values from string containing XML values.
		/// </summary>
		/// <param name="bstrXML">String containing XML values to be loaded to the object.</param>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The ITrackingNoteItemCollection interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("E405DD48-B97E-418D-AB43-F3A129FF6EE9")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface ITrackingNoteItemCollection : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Returns collection enumerator interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Controls the access to an item associated with the object.
		/// </summary>
		/// <param name="vtIndex">Index/key of the collection element.</param>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteItem Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Returns ITrackingNoteItem record.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteItem Add();

		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();

		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
	
	/// <summary>
	/// The ITrackingNoteParams interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("4CC06847-DF39-4964-929A-655E301EDA0E")]
	public interface ITrackingNoteParams
	{
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
		
		/// <summary>
		/// Sets the object values from XML file.
		/// </summary>
		/// <param name="bstrFileName">Load XML values from specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Sets the object values from string containing XML values.
		/// </summary>
		/// <param name="bstrXML">String containing XML values to be loaded to the object.</param>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	
	/// <summary>
	/// The ITrackingNoteParamsCollection interface exposes the following members: 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
	[System.Runtime.InteropServices.GuidAttribute("30E9B9FD-322A-4018-8B43-946408DE20B2")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface ITrackingNoteParamsCollection : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Returns collection enumerator interface.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Controls the access to an item associated with the object.
		/// </summary>
		/// <param name="vtIndex">Index/key of the collection element.</param>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Returns ITrackingNoteParams record.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TrackingNoteParams Add();

		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		/// <param name="bstrFileName">Save XML representation to specified file.</param>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns XML representation of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ToXMLString();
		
		/// <summary>
		/// Returns XML Scheme of the object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetXMLSchema();
	}
}
