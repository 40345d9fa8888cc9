/*
 * Holds the values for one journal entry line, with its side fixed at construction by the
 * operation enum. An MD line can only hold debit amounts and a DAL line only credit amounts,
 * because setters for the other side store 0 instead of the given value. Setting either
 * system-currency amount also raises a read-only flag that stays raised. The remaining members are
 * plain properties defaulting to empty strings or -1.
 */
using System;

namespace CALLAZA.Base.JournalEntries
{
	public class CALLAZA_JournalEntriesLine
	{
	#region Deklarasi Variabel
		//- Variabel
		private CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation callaza_i_enum;
		private string callaza_i_sShortName = "";
		private string callaza_i_sContraAccount = "";
		private double callaza_i_dCredit;
		private double callaza_i_dDebit; 
		private double callaza_i_dCreditSys;
		private double callaza_i_dDebitSys;
		/// <summary>
		/// Only the two Sys setters set this and nothing clears it. It therefore means a
		/// system-currency amount was assigned, even when the stored amount was forced to 0.
		/// </summary>
		private bool callaza_i_bSystemCurrency; 
		private string callaza_i_sCostingCode = "";
		private string callaza_i_sCostingCode2 = "";
		private string callaza_i_sCostingCode3 = "";
		private string callaza_i_sCostingCode4 = "";
		private string callaza_i_sCostingCode5 = "";
		private string callaza_i_sProjectCode = "";
		private string callaza_i_sReference1 = "";
		private string callaza_i_sReference2 = "";
		private string callaza_i_sLineMemo = "";
		/// <summary>
		/// Stays -1 until a value is assigned.
		/// </summary>
		private int callaza_i_iBPLID = -1;
		#endregion
	#region Object ENUM
		/// <summary>
		/// Chooses which side a line may carry: MD keeps debits, DAL keeps credits.
		/// </summary>
		public enum callaza_enum_JournalEntriesLineOperation
		{
			MD,
			DAL
		}
		#endregion
		#region Constructor
		/// <summary>
		/// The operation cannot be changed later, so it governs every amount setter for the life of
		/// the object.
		/// </summary>
		public CALLAZA_JournalEntriesLine(CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation callaza_a_enum)
		{
			this.callaza_i_enum = callaza_a_enum;
		}
		#endregion
		#region Class Properties
		public string CALLAZA_p_ShortName {
			get {
				return this.callaza_i_sShortName;
			}
			set {
				this.callaza_i_sShortName = value;
			}
		}
		public string CALLAZA_p_ContraAccount {
			get {
				return this.callaza_i_sContraAccount;
			}
			set {
				this.callaza_i_sContraAccount = value;
			}
		}
		public double CALLAZA_p_Credit {
			get {
				return this.callaza_i_dCredit;
			}
			// On an MD line, setting Credit to 100 stores 0 and a later read returns 0. On a DAL
			// line the same assignment stores 100.
			set {
				if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.MD) {
					this.callaza_i_dCredit = 0;
				}
				else if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.DAL) {
					this.callaza_i_dCredit = value;
				}
			}
		}
		public double CALLAZA_p_Debit {
			get {
				return this.callaza_i_dDebit;
			}
			// Mirror of Credit: DAL lines store 0, MD lines store the value.
			set {
				if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.DAL) {
					this.callaza_i_dDebit = 0;
				}
				else if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.MD) {
					this.callaza_i_dDebit = value;
				}
			}
		}
		public double CALLAZA_p_CreditSys {
			get {
				return this.callaza_i_dCreditSys;
			}
			// The flag is raised before the side check, so even a value forced to 0 marks the line
			// as using system currency.
			set {
				this.callaza_i_bSystemCurrency = true;
				
				if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.MD) {
					this.callaza_i_dCreditSys = 0;
				}
				else if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.DAL) {
					this.callaza_i_dCreditSys = value;
				}
			}
		}
		public double CALLAZA_p_DebitSys {
			get {
				return this.callaza_i_dDebitSys;
			}
			// Same pattern as CreditSys with the sides swapped: the flag is raised first, then MD
			// keeps the value and DAL stores 0.
			set {
				this.callaza_i_bSystemCurrency = true;
				
				if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.DAL) {
					this.callaza_i_dDebitSys = 0;
				}
				else if (this.callaza_i_enum == CALLAZA_JournalEntriesLine.callaza_enum_JournalEntriesLineOperation.MD) {
					this.callaza_i_dDebitSys = value;
				}
			}
		}
		/// <summary>
		/// Read-only, and false until one of the Sys setters runs.
		/// </summary>
		public bool CALLAZA_p_SystemCurrency {
			get {
				return this.callaza_i_bSystemCurrency;
			}
		}
		public string CALLAZA_p_CostingCode {
			get {
				return this.callaza_i_sCostingCode;
			}
			set {
				this.callaza_i_sCostingCode = value;
			}
		}
		public string CALLAZA_p_CostingCode2 {
			get {
				return this.callaza_i_sCostingCode2;
			}
			set {
				this.callaza_i_sCostingCode2 = value;
			}
		}
		public string CALLAZA_p_CostingCode3 {
			get {
				return this.callaza_i_sCostingCode3;
			}
			set {
				this.callaza_i_sCostingCode3 = value;
			}
		}
		public string CALLAZA_p_CostingCode4 {
			get {
				return this.callaza_i_sCostingCode4;
			}
			set {
				this.callaza_i_sCostingCode4 = value;
			}
		}
		public string CALLAZA_p_CostingCode5 {
			get {
				return this.callaza_i_sCostingCode5;
			}
			set {
				this.callaza_i_sCostingCode5 = value;
			}
		}
		public string CALLAZA_p_ProjectCode {
			get {
				return this.callaza_i_sProjectCode;
			}
			set {
				this.callaza_i_sProjectCode = value;
			}
		}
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
		public string CALLAZA_p_LineMemo {
			get {
				return this.callaza_i_sLineMemo;
			}
			set {
				this.callaza_i_sLineMemo = value;
			}
		}

		public int CALLAZA_p_BPLID {
			get {
				return this.callaza_i_iBPLID;
			}
			set {
				this.callaza_i_iBPLID = value;
			}
		}
		#endregion
	}
}
