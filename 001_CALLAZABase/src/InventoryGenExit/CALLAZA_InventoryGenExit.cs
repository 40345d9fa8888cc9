/*
 * Collects header values and item lines for an inventory exit document and posts them through the
 * TorneVoCOM Company object given to the constructor. Callers set the header properties, queue
 * lines with CALLAZA_m_InventoryGenExitLineAdd, then call CALLAZA_m_InventoryGenExitAdd. That
 * method copies everything onto a Documents business object and calls Add. The line list survives
 * posting, so it has to be cleared before the next document is built on the same instance.
 * Failures become exceptions prefixed with the class name, and the bare error description is also
 * returned through an out parameter.
 */
using System;
using TorneVoCOM;
using System.Collections;
using System.Runtime.InteropServices;

namespace CALLAZA.Base.InventoryGenExit
{
	public class CALLAZA_InventoryGenExit
	{
		#region Deklarasi Variabel
		//- Objek
			private TorneVoCOM.Company callaza_i_sboCompany;
			/// <summary>
			/// Untyped list of CALLAZA_InventoryGenExitLine objects, posted in insertion order.
			/// </summary>
			private ArrayList callaza_i_alInventoryGenExitLines;
		//- Variabel
			private string callaza_i_sReference1 = "";
			private string callaza_i_sReference2 = "";
			private string callaza_i_sProject = "";
			private string callaza_i_sJournalMemo = "";
			private string callaza_i_sComments = "";
			private string callaza_i_sManualNumber = "";
			/// <summary>
			/// Both dates default to the moment the instance is created, not the moment the
			/// document is posted.
			/// </summary>
			private DateTime callaza_i_dtmDocDate = DateTime.Now;
			private DateTime callaza_i_dtmTaxDate = DateTime.Now;
		#endregion
		#region Constructor
		public CALLAZA_InventoryGenExit(TorneVoCOM.Company callaza_a_sboCompany)
		{
			this.callaza_i_sboCompany = callaza_a_sboCompany;
			this.callaza_i_alInventoryGenExitLines = new ArrayList();
		}
		#endregion
		#region Class Properties
		public string CALLAZA_p_Reference1 {
			get {
				return this.callaza_i_sReference1;
			}
			set {
				this.callaza_i_sReference1 = value;
			}
		}
		public string CALLAZA_p_Reference2 {
			get {
				return this.callaza_i_sReference2;
			}
			set {
				this.callaza_i_sReference2 = value;
			}
		}
		public string CALLAZA_p_ManualNumber {
			get {
				return this.callaza_i_sManualNumber;
			}
			set {
				this.callaza_i_sManualNumber = value;
			}
		}
		public string CALLAZA_p_Project {
			get {
				return this.callaza_i_sProject;
			}
			set {
				this.callaza_i_sProject = value;
			}
		}
		public string CALLAZA_p_JournalMemo {
			get {
				return this.callaza_i_sJournalMemo;
			}
			set {
				this.callaza_i_sJournalMemo = value;
			}
		}
		public string CALLAZA_p_Comments {
			get {
				return this.callaza_i_sComments;
			}
			set {
				this.callaza_i_sComments = value;
			}
		}
		public DateTime CALLAZA_p_DocDate {
			get {
				return this.callaza_i_dtmDocDate;
			}
			set {
				this.callaza_i_dtmDocDate = value;
			}
		}
		public DateTime CALLAZA_p_TaxDate {
			get {
				return this.callaza_i_dtmTaxDate;
			}
			set {
				this.callaza_i_dtmTaxDate = value;
			}
		}
		#endregion
		#region Public Function
		/// <summary>
		/// Header values are read from the argument, but lines come from this instance's own list,
		/// so a different argument object contributes only its header. Null list entries are
		/// skipped. Each remaining line's fields are written to the current Lines row before
		/// Lines.Add is called, and LineTotal is not copied.
		/// </summary>
		public void CALLAZA_m_InventoryGenExitAdd(CALLAZA_InventoryGenExit callaza_a_clsInventoryGenExit, out string callaza_a_sErrorMessage)
		{
			callaza_a_sErrorMessage = "";
			TorneVoCOM.Documents oDocuments = null;
			try
			{
				oDocuments = ((TorneVoCOM.Documents)(this.callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oInventoryGenExit)));
				oDocuments.DocDate = callaza_a_clsInventoryGenExit.CALLAZA_p_DocDate;
				oDocuments.TaxDate = callaza_a_clsInventoryGenExit.CALLAZA_p_TaxDate;
				oDocuments.Reference1 = callaza_a_clsInventoryGenExit.CALLAZA_p_Reference1;
				oDocuments.Reference2 = callaza_a_clsInventoryGenExit.CALLAZA_p_Reference2;
				oDocuments.ManualNumber = callaza_a_clsInventoryGenExit.CALLAZA_p_ManualNumber;
				oDocuments.Project = callaza_a_clsInventoryGenExit.CALLAZA_p_Project;
				oDocuments.JournalMemo = callaza_a_clsInventoryGenExit.CALLAZA_p_JournalMemo;
				oDocuments.Comments = callaza_a_clsInventoryGenExit.CALLAZA_p_Comments;
				foreach (CALLAZA_InventoryGenExitLine callaza_l_clsInventoryGenExitLine in this.callaza_i_alInventoryGenExitLines)
				{
					if (callaza_l_clsInventoryGenExitLine != null)
					{
						oDocuments.Lines.ItemCode = callaza_l_clsInventoryGenExitLine.CALLAZA_p_ItemCode;
						oDocuments.Lines.ItemDescription = callaza_l_clsInventoryGenExitLine.CALLAZA_p_ItemDescription;
						oDocuments.Lines.Quantity = callaza_l_clsInventoryGenExitLine.CALLAZA_p_Quantity;
						oDocuments.Lines.Price = callaza_l_clsInventoryGenExitLine.CALLAZA_p_Price;
						oDocuments.Lines.UnitPrice = callaza_l_clsInventoryGenExitLine.CALLAZA_p_UnitPrice;
						oDocuments.Lines.AccountCode = callaza_l_clsInventoryGenExitLine.CALLAZA_p_AccountCode;
						oDocuments.Lines.CostingCode = callaza_l_clsInventoryGenExitLine.CALLAZA_p_CostingCode;
						oDocuments.Lines.ProjectCode = callaza_l_clsInventoryGenExitLine.CALLAZA_p_ProjectCode;
						oDocuments.Lines.Add();
					}
				}
				// A non-zero return from Add means failure. The out parameter gets the bare
				// description, and the thrown message carries the code as well. For example, code
				// -10 with text X surfaces as "CALLAZA_InventoryGenExit :: ErrorCode: -10;
				// Description: X" after the catch below adds its prefix.
				if (oDocuments.Add() != 0)
				{
					callaza_a_sErrorMessage = this.CALLAZA_m_CompanyGetLastErrorPureMessage();
					throw new Exception(this.CALLAZA_m_CompanyGetLastErrorMessage());
				}
			}
			catch (Exception ex) {
				// Every failure, including the one thrown just above, is rethrown as a plain
				// Exception carrying only the message text.
				throw new Exception("CALLAZA_InventoryGenExit :: " + ex.Message);
			}
			finally
			{
				// The COM wrapper is released on every outcome so the business object is not held
				// until garbage collection.
				if (System.Runtime.InteropServices.Marshal.IsComObject(oDocuments)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oDocuments);
				oDocuments = null;
			}
		}
		public void CALLAZA_m_InventoryGenExitLineAdd(CALLAZA_InventoryGenExitLine callaza_a_clsInventoryGenExitLine)
		{
			this.callaza_i_alInventoryGenExitLines.Add(callaza_a_clsInventoryGenExitLine);
		}
		/// <summary>
		/// Call this between documents, otherwise the next post repeats the earlier lines.
		/// </summary>
		public void CALLAZA_m_InventoryGenExitLinesClear()
		{
			this.callaza_i_alInventoryGenExitLines.Clear();
		}
		/// <summary>
		/// Reads GetLastError at call time, which is why the add method calls it right after a
		/// failed Add.
		/// </summary>
		public string CALLAZA_m_CompanyGetLastErrorMessage()
		{
			string callaza_l_sResult = "";
			try
			{
				int callaza_l_iErrorCode;
				string callaza_l_sErrorDescription;
				
				this.callaza_i_sboCompany.GetLastError(out callaza_l_iErrorCode, out callaza_l_sErrorDescription);
				callaza_l_sResult = "ErrorCode: " + callaza_l_iErrorCode.ToString() + "; Description: " + callaza_l_sErrorDescription;
			}
			catch (Exception ex) {
				throw new Exception("CALLAZA_InventoryGenExit :: CompanyGetLastErrorMessage :: " + ex.Message);
			}
			return callaza_l_sResult;
		}
		/// <summary>
		/// Same lookup but returns only the description text, which feeds the out parameter.
		/// </summary>
		public string CALLAZA_m_CompanyGetLastErrorPureMessage()
		{
			int callaza_l_iErrorCode;
			string callaza_l_sErrorDescription;
			try
			{
				this.callaza_i_sboCompany.GetLastError(out callaza_l_iErrorCode, out callaza_l_sErrorDescription);
			}
			catch (Exception ex) {
				throw new Exception("CALLAZA_InventoryGenExit :: CompanyGetLastErrorMessage :: " + ex.Message);
			}
			return callaza_l_sErrorDescription;
		}
		#endregion
	}
}
