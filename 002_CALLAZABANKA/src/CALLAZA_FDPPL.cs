/*
 * Drives a payment-order form: it loads open items for the payment method, period and currency
 * chosen on the calling CALLAZA_FVPPL form, lets the user tick, edit and sort them in the invoices
 * matrix, checks each ticked row, and writes the accepted rows to BABO1 under a newly allocated
 * series before a bank file is created. The output format code built in CALLAZA_m_LoadForm
 * (callaza_i_sStrOut) decides which columns are shown, the note length and which validation rules
 * apply. The event handlers keep the matrix and the DataTable callaza_i_dtMatrixFakt in step:
 * totals and sorting read the table, while validation and BABO1 preparation read the matrix cells.
 * Confirming runs row validation, BABO1 preparation, bank file creation and optional printing, in
 * that order. Reports print on separate STA threads that read shared form fields, so each new
 * print waits for the previous thread to end.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Threading;
using Microsoft.VisualBasic;
using TorneVoCOM;
using SAPbouiCOM;
using CALLAZA.Base;
using DataTable = System.Data.DataTable;
using ChooseFromList = SAPbouiCOM.ChooseFromList;

namespace CALLAZA.BANKA {
	/// <summary>
	/// Class to handle the business logic of the form "Platobné príkazy" (Ceska republika).
	/// It is associated with the SRF and XML files.
	/// </summary>
	public class CALLAZA_FDPPL : CALLAZA.Base.Form.CALLAZA_Form {

		#region Fields

		/// <summary>
		/// Instance of the business object addon that holds the general data.
		/// </summary>
		private CALLAZA_AddOn callaza_i_clsAddOn;

		/// <summary>
		/// Form name.
		/// </summary>
		private string callaza_i_sFormName = "CALLAZA_FDPPL";

		/// <summary>
		/// Error Message.
		/// </summary>
		private string callaza_i_sErrMsg = string.Empty;

		/// <summary>
		/// Hashtable with positions before resize.
		/// </summary>
		private Hashtable callaza_i_htResize = new Hashtable();

		/// <summary>
		/// Flag.
		/// </summary>
		private bool callaza_i_bResize;

		// form objects
		/// <summary>
		/// Invoices matrix instance.
		/// </summary>
		private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrixFakt;
		/// <summary>
		/// Invoices matrix instance.
		/// </summary>
		private Matrix callaza_i_sboMatrixFakt;
		/// <summary>
		/// Invoices matrix datatable.
		/// </summary>
		private DataTable callaza_i_dtMatrixFakt;
		/// <summary>
		/// Array of invoíces.
		/// </summary>
		private DataRow[] callaza_i_draMatrixFakt;
		/// <summary>
		/// Invoices matrix name.
		/// </summary>
		private const string callaza_i_sMatrixFakt = "CALLAZA_MFAKT";

		/// <summary>
		/// Flag.
		/// </summary>
		private bool callaza_i_bZahrMet;
		/// <summary>
		/// Flag.
		/// </summary>
		private bool callaza_i_bVseobMet;
		/// <summary>
		/// Flag.
		/// </summary>
		private bool callaza_i_bPrPap;
		/// <summary>
		/// Flag.
		/// </summary>
		private bool callaza_i_bPA;

		/// <summary>
		/// Plat avizo stlpec.
		/// </summary>
		private bool _bPAS;

		/// <summary>
		/// Maximum lenght of note to invoice.
		/// </summary>
		private int _iPoznMaxLength;

		/// <summary>
		/// Holds the distinct card codes of the current series while per-partner payment advice
		/// PDFs are printed in the confirm handler; that block's finally releases it.
		/// </summary>
		private DataTable _dtRptExport;

		/// <summary>
		/// Thread to print report.
		/// </summary>
		Thread callaza_i_tPrintThread;

		/// <summary>
		/// Flag.
		/// </summary>
		private int callaza_i_iContextMenuInfoRow;


		/// <summary>
		/// Choose from list object.
		/// </summary>
		private ChooseFromList _sboCFL_BPPL;

		/// <summary>
		/// Set in CALLAZA_m_LoadForm only when the calling form supplies an IBAN date and column
		/// Col5_1 is visible. When true, rows are also checked with m_ObuValidation, and the IBAN
		/// cell colour is reset and turned red by the validation paths.
		/// </summary>
		private bool _bVerifyIBAN;

		/// <summary>
		/// Calling form.
		/// </summary>
		private CALLAZA_FVPPL callaza_i_clsFVPPL;

		/// <summary>
		/// Unique IDs of matrix columns with a sortable title, collected in CALLAZA_m_LoadForm. A
		/// GRID_SORT on any of them first syncs the DataTable through CALLAZA_m_SortMatrix.
		/// </summary>
		private ArrayList _alSortMatrix = new ArrayList();

		/// <summary>
		/// Menu.
		/// </summary>
		private string callaza_i_sMenuCALLAZA_1292 = "";
		/// <summary>
		/// Selected date.
		/// </summary>
		private string callaza_i_sDSpl = "";
		/// <summary>
		/// Selected date from.
		/// </summary>
		private string callaza_i_sDSOd = "";
		/// <summary>
		/// Selected date to.
		/// </summary>
		private string callaza_i_sDSDo = "";
		/// <summary>
		/// Selected payment method.
		/// </summary>
		private string callaza_i_sMet = "";
		/// <summary>
		/// Bank code.
		/// </summary>
		private string callaza_i_sStr = "";
		/// <summary>
		/// Output format.
		/// </summary>
		private string callaza_i_sStrOut = "";
		/// <summary>
		/// Series of document created on BABO1.
		/// </summary>
		private string callaza_i_sSeries = "";
		/// <summary>
		/// Hash table with info from records returned by stored procedure to file generation.
		/// </summary>
		private Hashtable callaza_i_htStr = new Hashtable();

		/// <summary>
		/// Plat avizo exportovat do suboroveho systemu?
		/// </summary>
		private string _sRptExportFile = "";

		/// <summary>
		/// Name of report file to print.
		/// </summary>
		private string callaza_i_sRptName = "";
		/// <summary>
		/// Location of report.
		/// </summary>
		private string callaza_i_sRptLocation = "";
		/// <summary>
		/// Hash table of parameters for report.
		/// </summary>
		private Hashtable callaza_i_htRptParams = new Hashtable();

		/// <summary>
		/// Datum IBAN.
		/// </summary>
		private string _sDatumIBAN = "";

		/// <summary>
		/// IBAN column index.
		/// </summary>
		private int _iColumnIBAN = -1;

		/// <summary>
		/// Color of red text.
		/// </summary>
		private int _iColorR = System.Drawing.Color.Red.R | System.Drawing.Color.Red.G << 8 | System.Drawing.Color.Red.B << 16;

		/// <summary>
		/// Color of black text.
		/// </summary>
		private int _iColorB = System.Drawing.Color.Black.R | System.Drawing.Color.Black.G << 8 | System.Drawing.Color.Black.B << 16;

		/// <summary>
		/// Select Code - CALLAZA_BANKA.
		/// </summary>
		private string callaza_i_sSelectForm = "";
		/// <summary>
		/// Select.
		/// </summary>
		private string callaza_i_sSelectValidMe2 = "";
		/// <summary>
		/// Select Code - CALLAZA_BANKA.
		/// </summary>
		private string callaza_i_sSelectMatrix = "";
		/// <summary>
		/// Select - CALLAZA_BANKA.
		/// </summary>
		private string callaza_i_sSelectValidPartner = "";
		/// <summary>
		/// Select - CALLAZA_BANKA.
		/// </summary>
		private string callaza_i_sSelectDeleteBABO1 = "";
		/// <summary>
		/// Select - CALLAZA_BANKA.
		/// </summary>
		private string callaza_i_sSelectInsertBABO1 = "";
		/// <summary>
		/// Select.
		/// </summary>
		private string callaza_i_sSelectCurrType = "";
		/// <summary>
		/// Select.
		/// </summary>
		private string callaza_i_sSelectVV_Charges = "";
		/// <summary>
		/// Select.
		/// </summary>
		private string callaza_i_sSelectVV_Charges_Dflt = "";

		#endregion

		#region Constructor

		/// <summary>
		/// CALLAZA_FDPPL constructor method.
		/// </summary>
		/// <param name="callaza_a_clsAddOn"> Add-on instance.</param>
		/// <param name="callaza_a_sFormName"> Form name.</param>
		/// <param name="callaza_a_ParentObject"> Parent.</param>
		public CALLAZA_FDPPL( CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject ) : base ( callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject ) {

			// The add-on must be stored first, because CALLAZA_p_Bussiness reads this field on
			// every access and the select loading below goes through that property.
			callaza_i_clsAddOn = callaza_a_clsAddOn;
			if ( callaza_a_ParentObject != null ) {
				// The parent is matched by its full type name, so a parent of any other type
				// leaves callaza_i_clsFVPPL null, and so does a null parent.
				string callaza_l_sParentsFullName = callaza_a_ParentObject.GetType().FullName;
				switch ( callaza_l_sParentsFullName ) {
					case "CALLAZA.BANKA.CALLAZA_FVPPL":
						// Only a CALLAZA_FVPPL parent is kept. CALLAZA_m_LoadForm reads its
						// parameters without a null check.
						callaza_i_clsFVPPL = ( CALLAZA_FVPPL ) callaza_a_ParentObject;
						break;
				}
			}

			// Each select is SQL text read by index from the form's XML source. It holds
			// placeholder tokens such as callaza_parameter1, which are later replaced by plain
			// string Replace calls, so the token names here and in the XML must match exactly.
			callaza_i_sSelectForm = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml( CALLAZA_p_SqlSourceFileName, 1 );
		    callaza_i_sSelectValidMe2 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
			callaza_i_sSelectMatrix = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml( CALLAZA_p_SqlSourceFileName, 3 );
			callaza_i_sSelectValidPartner = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
			callaza_i_sSelectDeleteBABO1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
			callaza_i_sSelectInsertBABO1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
			callaza_i_sSelectCurrType = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml( CALLAZA_p_SqlSourceFileName, 16 );

			// Selects 91 and 92 relate to the charge choices for column Col12. Each has a single
			// callaza_parameter token, which CALLAZA_m_LoadForm replaces with the output format
			// code.
			callaza_i_sSelectVV_Charges = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml( CALLAZA_p_SqlSourceFileName, 91 );
			callaza_i_sSelectVV_Charges_Dflt = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml( CALLAZA_p_SqlSourceFileName, 92 );

		}

		#endregion

		#region Properties

		/// <summary>
		/// Get the add-on business object instance.
		/// </summary>
		public CALLAZA_AddOn CALLAZA_p_AddOn {
			get {
				return callaza_i_clsAddOn;
			}
		}
		/// <summary>
		/// Get the bussiness logic instance.
		/// </summary>
		public CALLAZA_Bussiness CALLAZA_p_Bussiness {
			get {
				return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
			}
		}
		// form, client and company of the base form under the names this form uses
		private SAPbouiCOM.Form callaza_i_sboForm { get { return CALLAZA_p_SboForm; } }
		private SAPbouiCOM.Application callaza_i_sboApplication { get { return CALLAZA_p_SboApplication; } }
		private TorneVoCOM.Company callaza_i_sboCompany { get { return CALLAZA_p_SboCompany; } }

		#endregion

		#region Events

		/// <summary>
		/// Called by Form Load event after creating the SboForm object
		/// </summary>
		protected override void CALLAZA_m_FormLoadEvent() {
			// The form is filled before the base load event runs, so the base class finds the
			// matrix, data supply and mode already set up by CALLAZA_m_LoadForm.
			CALLAZA_m_LoadForm();
			base.CALLAZA_m_FormLoadEvent();
		}
		/// <summary>
		/// Called by MenuEvent SortTable before action is changed to FALSE.
		/// </summary>
		/// <param name="callaza_a_sboForm">Current form</param>
		/// <param name="pVal">MenuEvent instance</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_SortTable_BeforeActionFALSE( ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent ) {

			BubbleEvent = true;

			// The sort dialog CALLAZA_FD996 is opened only when the matrix has rows, with this
			// form set as its caller. The dialog's result comes back through
			// CALLAZA_m_SortTable996. With an empty matrix the menu event is cancelled and the
			// base handler is skipped.
			if ( callaza_i_sboMatrixFakt.RowCount > 0 ) {
				base.CALLAZA_p_CallerForm = (CALLAZA.Base.Form.CALLAZA_Form)this;
				CALLAZA_p_AddOn.CALLAZA_m_CreateForm( "CALLAZA_FD996", this, true );
			}
			else {
				BubbleEvent = false;
			}

			if ( BubbleEvent ) {
				base.CALLAZA_m_SortTable_BeforeActionFALSE( ref callaza_a_sboForm, ref pVal, out BubbleEvent );
			}

		}
		/// <summary>
		/// Called by MenuEvent RIGHT_CLICK before action is changed to TRUE.
		/// </summary>
		/// <param name="ContextMenuInfo">Information about right-clicked object.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent) {
			string callaza_l_sObjectId = ContextMenuInfo.ItemUID;
			// Only a right-click on a data row of the invoices matrix adds the extra menu, because
			// Row 0 is the title row. The clicked row is kept so the RowAdd handler can validate
			// that single row. The menu caption was loaded in CALLAZA_m_LoadForm.
			if (callaza_l_sObjectId == callaza_i_sMatrixFakt && ContextMenuInfo.Row > 0) {
				base.CALLAZA_m_CreateContextMenu("CALLAZA_1292", callaza_i_sMenuCALLAZA_1292, true);
				callaza_i_iContextMenuInfoRow = ContextMenuInfo.Row;
			}

			base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);

		}
		/// <summary>
		/// Called by MenuEvent RIGHT_CLICK before action is changed to FALSE.
		/// </summary>
		/// <param name="ContextMenuInfo">Information about right-clicked object.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent) {
			string callaza_l_sObjectId = ContextMenuInfo.ItemUID;
			if (callaza_l_sObjectId == callaza_i_sMatrixFakt) {
				// Clearing the stored row when the menu is removed stops a later RowAdd event from
				// validating a stale row, since the RowAdd handler acts only when the row is above
				// zero.
				callaza_i_iContextMenuInfoRow = 0;
				base.CALLAZA_m_RemoveContextMenu("CALLAZA_1292");
			}

			base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);

		}
		/// <summary>
		/// Called by MenuEvent RowAdd before action is changed to TRUE.
		/// </summary>
		/// <param name="callaza_a_sboForm">Current form</param>
		/// <param name="pVal">MenuEvent instance</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_RowAdd_BeforeActionTRUE(ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent) {

			BubbleEvent = true;

			string callaza_l_sFormUDSMatrixUID = callaza_a_sboForm.Settings.MatrixUID;

			// Acts only when the form settings point at the invoices matrix and the right-click
			// handler stored a row. That one row is then validated, and the base handler still
			// runs afterwards.
			if (callaza_l_sFormUDSMatrixUID == callaza_i_sMatrixFakt && callaza_i_iContextMenuInfoRow > 0) {

				int i_NotInvalidIBAN = 0;

				// 20.09.2016
				if (_bVerifyIBAN)
				{
					// A red IBAN cell left by an earlier fatal check is reset to black first, so a
					// row that now passes does not keep the colour. Colours are packed integers:
					// red byte, green shifted by 8, blue by 16. So red (255,0,0) gives 255 and
					// black gives 0.
					if (callaza_i_sboMatrixFakt.CommonSetting.GetCellFontColor(callaza_i_iContextMenuInfoRow, _iColumnIBAN) == _iColorR)
					{
						callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(callaza_i_iContextMenuInfoRow, _iColumnIBAN, _iColorB);
					}
				}

				// Single-row mode (false) shows the collected messages at once and unticks the row
				// if it fails. The invalid-IBAN counter only matters for the batch summary in
				// CALLAZA_m_Test and is ignored here.
				this.CALLAZA_m_MarkEnabled(callaza_i_iContextMenuInfoRow, false, ref i_NotInvalidIBAN);

			}

			if ( BubbleEvent ) {
				base.CALLAZA_m_RowAdd_BeforeActionTRUE( ref callaza_a_sboForm, ref pVal, out BubbleEvent );
			}

		}
		/// <summary>
		/// Called by ItemEvent FORM_RESIZE before action is FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {

			try {
				// restore the window positions
				try {
					// The first resize stores the original top and left of CALLAZA_NMET and the
					// top of CALLAZA_LSUM. Every later resize restores them, sets CALLAZA_ESUM on
					// the same top as its label, and aligns both with CALLAZA_LDSPL and
					// CALLAZA_EDSPL.
					if (callaza_i_bResize) {
						callaza_i_sboForm.Items.Item( "CALLAZA_NMET" ).Top = (int)callaza_i_htResize["CALLAZA_NMET_T"];
						callaza_i_sboForm.Items.Item( "CALLAZA_NMET" ).Left = (int)callaza_i_htResize["CALLAZA_NMET_L"];
						callaza_i_sboForm.Items.Item( "CALLAZA_LSUM" ).Top = (int)callaza_i_htResize["CALLAZA_LSUM_T"];
						callaza_i_sboForm.Items.Item( "CALLAZA_ESUM" ).Top = (int)callaza_i_htResize["CALLAZA_LSUM_T"];
						callaza_i_sboForm.Items.Item( "CALLAZA_LSUM" ).Left = callaza_i_sboForm.Items.Item( "CALLAZA_LDSPL" ).Left;
						callaza_i_sboForm.Items.Item( "CALLAZA_ESUM" ).Left = callaza_i_sboForm.Items.Item( "CALLAZA_EDSPL" ).Left;
					}
					else {
						// The flag is set only after all three positions are stored, so the
						// restore branch never reads a missing key.
						callaza_i_htResize.Add( "CALLAZA_NMET_T", callaza_i_sboForm.Items.Item( "CALLAZA_NMET" ).Top );
						callaza_i_htResize.Add( "CALLAZA_NMET_L", callaza_i_sboForm.Items.Item( "CALLAZA_NMET" ).Left );
						callaza_i_htResize.Add( "CALLAZA_LSUM_T", callaza_i_sboForm.Items.Item( "CALLAZA_LSUM" ).Top );
						callaza_i_bResize = true;
					}
				}
				catch {
				}
				// Column widths are recalculated on every resize. A failure in the position
				// handling above is caught by its own try and does not skip this call.
				callaza_i_sboMatrixFakt.AutoResizeColumns();
			}
			catch {
			}
			// The base handler runs after positions and widths are handled, whatever happened
			// above.
			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);

		}
		/// <summary>
		/// Called by ItemEvent LOST_FOCUS before action is changed to FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
			try {
				string callaza_l_sItemUID = pVal.ItemUID;
				if (callaza_l_sItemUID == callaza_i_sMatrixFakt && pVal.Row > 0) {
					callaza_l_sItemUID = pVal.ColUID;
					if (callaza_l_sItemUID == "Col10") {
						// The edited amount in Col10 is read in the client's number format,
						// converted to SQL form and parsed. It is stored back in S_CastUhr in the
						// 20-character zero-padded text form that CALLAZA_m_LoadForm uses, so
						// sorting on it stays numeric.
						decimal callaza_l_dAmount = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row)));
						callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_CastUhr"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(callaza_l_dAmount, 6, false).PadLeft(20, '0');
						// The sum field is rebuilt from the DataTable, not from the matrix, which
						// is why the table row is updated first.
						decimal callaza_l_dSelectedInvoicesValue = this.CALLAZA_m_GetSelectedInvoicesValue();
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_i_sboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_l_dSelectedInvoicesValue.ToString()));
					}
				}
			}
			catch {
			}
			base.CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		/// <summary>
		/// Called by ItemEvent COMBO_SELECT before action is changed to FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
			try {
				string callaza_l_sItemUID = pVal.ItemUID;
				if (callaza_l_sItemUID == callaza_i_sMatrixFakt && pVal.Row > 0) {
					callaza_l_sItemUID = pVal.ColUID;
					if (callaza_l_sItemUID == "Col12") {
						// The chosen charge code is copied into S_Popl so the DataTable holds the
						// user's choice. Sorting and the select-all and clear-all buttons rebuild
						// the matrix from that table.
						callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_Popl"] = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
					}
				}
			}
			catch {
			}
			base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		/// <summary>
		/// Called by ItemEvent CLICK before action is changed to FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
			try {
				string callaza_l_sItemUID = pVal.ItemUID;
				if (callaza_l_sItemUID == callaza_i_sMatrixFakt && pVal.Row > 0) {
					callaza_l_sItemUID = pVal.ColUID;
					if (callaza_l_sItemUID == "Col14") {
						int callaza_l_iMatrixRowCount = callaza_i_sboMatrixFakt.RowCount;
						for (int i = 1; i <= callaza_l_iMatrixRowCount; i++) {
							// A click on the Col14 checkbox resyncs the selection flag S_Spr of
							// every row, not only the clicked one. Any cell value other than "Y"
							// is stored as "N". The sum is then rebuilt from the rows marked "Y".
							callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, i) == "Y" ? "Y" : "N";
						}
						decimal callaza_l_dSelectedInvoicesValue = this.CALLAZA_m_GetSelectedInvoicesValue();
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_i_sboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_l_dSelectedInvoicesValue.ToString()));
					}
				}
			}
			catch {
			}
			base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		/// <summary>
		/// Called by ItemEvent MATRIX_LINK_PRESSED before action is changed to FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
			try {
				string callaza_l_sItemUID = pVal.ItemUID;
				if (callaza_l_sItemUID == callaza_i_sMatrixFakt && pVal.Row > 0 && pVal.ColUID == "Col8") {
					// The first three characters of the Col8 cell are dropped to get the code for
					// the choose-from-list. A shorter value throws, and the empty catch below
					// ignores the click.
					string callaza_l_sCode = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue( "Col8", pVal.Row ).Substring(3);
					base.CALLAZA_p_CallerForm = (CALLAZA.Base.Form.CALLAZA_Form)this;
					// The choose-from-list on CALLAZA_ECFL is reset to the WELRILIO_BPPL object
					// with one condition, Code equal to that code. The returned object is kept in
					// _sboCFL_BPPL.
					this._sboCFL_BPPL = CALLAZA_p_Bussiness.CALLAZA_m_ReSetCFL_Item(callaza_i_sboForm, "CALLAZA_ECFL",
                                                "CALLAZA_CFL_BPPL",
												"WELRILIO_BPPL",
												"Code",
												SAPbouiCOM.BoConditionOperation.co_EQUAL,
                                                callaza_l_sCode);
					// Focus moves into CALLAZA_ECFL and a Tab keystroke is sent to the client, so
					// the choose-from-list just configured runs from that field for the linked
					// code.
					callaza_i_sboForm.ActiveItem = "CALLAZA_ECFL";
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");
				}
			}
			catch {
			}
			base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		/// <summary>
		/// Called by ItemEvent ITEM_PRESSED before action is changed to FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {

			try {

				string callaza_l_sItemUID = pVal.ItemUID;
				switch ( callaza_l_sItemUID ) {

					case "3":
						// Each check below sets this to false, and later steps test it, so one
						// failure skips everything after it without leaving the switch.
						bool callaza_l_bProceed = true;

						// Proveri sa ce vobec su zaznamy v matrixe		
						if ( callaza_i_sboMatrixFakt.RowCount == 0) {
							callaza_l_bProceed = false;
							callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						}

						if ( callaza_l_bProceed ) {
							// The payment method is taken from the form item CALLAZA_EMET. Formats
							// with no case in CALLAZA_m_SpecificValidationM pass straight through.
							if (!this.CALLAZA_m_SpecificValidationM(base.CALLAZA_p_Items["CALLAZA_EMET"].CALLAZA_p_ValueConverted)) {
								callaza_l_bProceed = false;
							}
						}

						// The order matters here. The row check, then the specific method
						// validation, then CALLAZA_m_Test (which may untick rows and ask to
						// continue), then the demo check, and only then the data is written.
						if (callaza_l_bProceed && this.CALLAZA_m_Test()) {

							// When the demo check fails, its message comes back in
							// callaza_i_sErrMsg and the else branch below shows it. Nothing is
							// written in that case.
							if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg)) {

							    // CALLAZA_m_PrepareDataToBank inserts the ticked rows into BABO1
							    // under a fresh series in callaza_i_sSeries. It returns false,
							    // after showing its own message, when nothing was written.
							    if (this.CALLAZA_m_PrepareDataToBank()) {

							        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
							        // The user confirms here before the bank file is made.
							        // Answering No deletes the BABO1 rows just written for this
							        // series, in the else branch further down.
							        if (callaza_i_sboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1)
							        {
							            string callaza_l_sStrN = "";

							            // For C04O and C05O the bank file takes the company
							            // account number: the part before "/", with any "prefix-"
							            // dropped, left-padded to 10 digits. For example,
							            // "19-123456/0100" becomes "0000123456". This needs a "/"
							            // in the account. Without one, Substring fails and the
							            // catch below shows the error.
							            if (callaza_i_sStrOut == "C04O" || callaza_i_sStrOut == "C05O")
							            {
							                callaza_l_sStrN = base.CALLAZA_p_Items["CALLAZA_EUCET"].CALLAZA_p_ValueConverted;
							                callaza_l_sStrN = callaza_l_sStrN.Substring(0, callaza_l_sStrN.IndexOf("/"));
							                if (callaza_l_sStrN.IndexOf("-") > -1)
							                {
							                    callaza_l_sStrN = callaza_l_sStrN.Substring(callaza_l_sStrN.IndexOf("-") + 1);
							                }
							                callaza_l_sStrN = callaza_l_sStrN.PadLeft(10, '0');
							            }

							            bool bTransactionSuccessful = false;
							            // The grouped flag comes from the caller's CALLAZA_HGRP
							            // parameter. The file method gives two results: whether to
							            // go on, which gates printing, and whether its transaction
							            // succeeded, which decides below between removing the
							            // series rows and closing the form.
							            callaza_l_bProceed = CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank(callaza_i_sMet, callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y", "PPL", callaza_i_sStrOut, callaza_i_sSeries, callaza_l_sStrN, out bTransactionSuccessful);

							            // The order print starts on its own thread and this call
							            // returns at once. Payment advice printing below waits for
							            // that thread before it reuses the shared report fields.
							            if (callaza_i_bPrPap && callaza_l_bProceed)
							            {
							                this.CALLAZA_m_TlacPrikaz(callaza_i_sSeries);
							            }

							            // Payment advice is printed only for grouped orders, only
							            // when the caller asked for it, and only when the bank
							            // file step went on.
							            if (callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y" && callaza_i_bPA && callaza_l_bProceed)
							            {
							                _sRptExportFile = "";
							                // With U_WELRILIO_TAS set, one PDF per business
							                // partner is written to the reports directory.
							                // Otherwise a single advice for the whole series is
							                // shown without export.
							                if (_bPAS)
							                {
							                    // plat avizo per obchodny partner do suboru
							                    try
							                    {
							                        // OBCHODNY PARTNER
							                        string callaza_l_sSelectCardCodes = "SELECT DISTINCT \"U_WELRILIO_CardCode\" FROM \"@WELRILIO_BABO1\" WHERE " +
							                                                  "\"U_WELRILIO_Series\"=@Series " +
							                                                  "ORDER BY 1";			//20140129_ADD
							                        // The series replaces the @Series marker as plain
							                        // text. Rows come ordered by card code, so the PDFs
							                        // are produced in that order.
							                        _dtRptExport = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSelectCardCodes.Replace("@Series", callaza_i_sSeries));
							                        if (_dtRptExport != null && _dtRptExport.Rows.Count > 0)
							                        {
							                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_04");
							                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Success);
							                            string callaza_l_sRptExportFile = "";
							                            // Each CALLAZA_m_TlacPlatAviza call blocks until the
							                            // previous print thread ends, so partners are
							                            // printed one after another. For series 15 and
							                            // partner C001, the file is the reports path
							                            // followed by PlatAvizo_15_C001.pdf.
							                            foreach (DataRow row in _dtRptExport.Rows)
							                            {
							                                callaza_l_sRptExportFile = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath +
							                                          "PlatAvizo_" + callaza_i_sSeries.ToString() + "_" + row[0].ToString() + ".pdf";
							                                this.CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, row[0].ToString(), callaza_l_sRptExportFile);
							                            }
							                            // The closing message shows the file pattern with an
							                            // asterisk in place of the card code, followed by
							                            // the partner count in parentheses; three partners
							                            // give " (3)".
							                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03");
							                            callaza_i_sErrMsg = callaza_i_sErrMsg + CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sSeries.ToString() + "_*.pdf";
							                            this.callaza_i_sErrMsg = this.callaza_i_sErrMsg + " (" + _dtRptExport.Rows.Count.ToString() + ")"; // 03.09.2013
							                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);

							                        }

							                    }
							                    catch (Exception ex)
							                    {
							                        callaza_i_sErrMsg = ex.Message;
							                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
							                    }
							                    finally
							                    {
							                        // The partner table is released even when printing
							                        // failed, and the status bar text set above is
							                        // cleared.
							                        CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(_dtRptExport);
							                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.StatusBar.SetText("", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_None);
							                    }

							                }
							                else
							                {
							                    // An empty card code and an empty export path make
							                    // the advice cover the whole series and only show
							                    // it.
							                    this.CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, "", "");
							                }

							            }

							            // When the file step reports a successful transaction and
							            // a series exists, the delete select runs for that series
							            // with "0" as its second parameter. When the transaction
							            // did not succeed, the form is closed instead.
							            if (bTransactionSuccessful)
							            {
							                if (callaza_i_sSeries != "")
							                {
							                    string callaza_l_sDeleteBABO1 = this.callaza_i_sSelectDeleteBABO1;
							                    callaza_l_sDeleteBABO1 = callaza_l_sDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeries);
							                    callaza_l_sDeleteBABO1 = callaza_l_sDeleteBABO1.Replace("callaza_parameter2", "0");
							                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sDeleteBABO1);
							                }
							            }
							            else
							            {
							                callaza_i_sboForm.Close();
							            }
							        }
							        else
							        {
							            // Declining the confirmation removes the rows prepared for
							            // this series, using the same delete statement and
							            // parameters as the path after a successful file run.
							            if (callaza_i_sSeries != "")
							            {
							                string callaza_l_sDeleteBABO1 = this.callaza_i_sSelectDeleteBABO1;
							                callaza_l_sDeleteBABO1 = callaza_l_sDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeries);
							                callaza_l_sDeleteBABO1 = callaza_l_sDeleteBABO1.Replace("callaza_parameter2", "0");
							                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sDeleteBABO1);
							            }
	                                }
	                            }
							} else {
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
							}
                        }
						break;

					case "4":
						// Button 4 closes the form without writing anything.
						callaza_i_sboForm.Close();
						break;

					case "5":
						// Buttons 5 and 6 tick or untick every row by rewriting S_Spr in the table
						// and refilling the matrix from it. The form stays frozen meanwhile, so it
						// redraws once at the end.
						if ( callaza_i_sboMatrixFakt.RowCount > 0 ) {
							callaza_i_sboForm.Freeze( true );
							int callaza_l_iInvoicesRowCount = callaza_i_sboMatrixFakt.RowCount;
							for ( int i = 1; i <= callaza_l_iInvoicesRowCount; i++ ) {
								callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = "Y";
							}
							CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable( callaza_i_sboForm, ref callaza_i_sboMatrixFakt, ref callaza_i_dtMatrixFakt, true );
							// The cached matrix wrapper is taken again from the base form's
							// collection after each refill, the same way CALLAZA_m_SortTable996
							// does, so later cell reads go through the current entry.
							callaza_i_clsMatrixFakt = base.CALLAZA_p_Matrixes[callaza_i_sMatrixFakt];
							decimal callaza_l_dSelectedInvoicesValue = this.CALLAZA_m_GetSelectedInvoicesValue();
							CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue( callaza_i_sboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap( callaza_l_dSelectedInvoicesValue.ToString() ) );
							callaza_i_sboForm.Freeze( false );
							callaza_i_sboForm.Update();
						}
						break;

					case "6":
						if ( callaza_i_sboMatrixFakt.RowCount > 0 ) {
							callaza_i_sboForm.Freeze( true );
							int callaza_l_iInvoicesRowCount = callaza_i_sboMatrixFakt.RowCount;
							for ( int i = 1; i <= callaza_l_iInvoicesRowCount; i++ ) {
								callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = "N";
							}
							CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable( callaza_i_sboForm, ref callaza_i_sboMatrixFakt, ref callaza_i_dtMatrixFakt, true );
							callaza_i_clsMatrixFakt = base.CALLAZA_p_Matrixes[callaza_i_sMatrixFakt];
							// After clearing, nothing is selected, so the sum is set to zero
							// directly instead of being recomputed.
							CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue( callaza_i_sboForm, "CALLAZA_ESUM", "0" );
							callaza_i_sboForm.Freeze( false );
							callaza_i_sboForm.Update();
						}
						break;

				}

			}
			catch ( Exception exc ) {
				// Any exception from these buttons, including those the validation helpers
				// rethrow, ends here as a message box. The base handler still runs.
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox( exc.Message, 1, "", "", "" );
			}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);

		}
		/// <summary>
		///  Called by ItemEvent GRID_SORT before action is FALSE.
		/// </summary>
		/// <param name="pVal">ItemEvent instance.</param>
		/// <param name="BubbleEvent">Flag to continue event transmission.</param>
		protected override void CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
			try {
					// Only columns recorded as sortable trigger the table sync. Other columns go
					// straight to the base handler.
					if (_alSortMatrix.Contains(pVal.ColUID)) {
						this.CALLAZA_m_SortMatrix();
					}
			}
			catch {
			}
			base.CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		#endregion

		#region methods

		/// <summary>
		/// Initialize the form.
		/// </summary>
		private void CALLAZA_m_LoadForm() {

			// The whole load sits in one try. Any failure, such as a missing parent form or a
			// CALLAZA_ESTR value without ";", shows one message box and leaves the rest of the
			// form unset.
			try {

                
				// Zakazem vsetko
				base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false );
				string callaza_l_sLocalCurrency = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;

				// initialize variables
				callaza_i_sMet = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_CMET"].ToString();
				// All settings come from the parameters of the CALLAZA_FVPPL form kept by the
				// constructor. Each flag is on only for "Y"; any other value turns it off.
				callaza_i_sDSpl = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_EDSPL"].ToString();
				callaza_i_sDSOd = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_EDSOD"].ToString();
				callaza_i_sDSDo = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_EDSDO"].ToString();
				callaza_i_bPrPap = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_HPRP"].ToString() == "Y" ? true : false;
				callaza_i_bPA = callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_HPA"].ToString() == "Y" ? true : false;
				// U_WELRILIO_TAS decides whether the confirm handler exports payment advice per
				// partner to PDF files.
				_bPAS = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_TAS"].ToString() == "Y";

				string callaza_l_sSql;

				// loading data to covered period
				callaza_l_sSql = callaza_i_sSelectForm.Replace("callaza_parameter1", callaza_i_sMet);
				// The header select takes the payment method, the currency and the payment date.
				// The data supply is moved to its first record before items such as CALLAZA_ESTR
				// are read.
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter2", callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_CMEN"].ToString());
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter3", callaza_i_sDSpl);

				base.CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(callaza_l_sSql);

				//fill the tables data
				base.CALLAZA_p_FormDataSupply.CALLAZA_m_MoveFirst();

				// insert bank values
				callaza_i_sStr = base.CALLAZA_p_Items["CALLAZA_ESTR"].CALLAZA_p_ValueConverted;
				// CALLAZA_ESTR holds the format code and the bank code, separated by ";". For
				// example, "C04;0100" gives FormCodeO "C04" and BankCode "0100". A value with
				// fewer than two parts throws and ends the load.
				string[] callaza_l_vStrs = callaza_i_sStr.Split(';');
				callaza_i_htStr.Add("FormCodeO", callaza_l_vStrs[0]);
				callaza_i_htStr.Add("BankCode", callaza_l_vStrs[1]);
				callaza_i_htStr.Add("FormCodeI", "");

				// additional informations
				callaza_i_sStrOut = "";
				callaza_i_sStrOut += callaza_i_htStr["FormCodeO"].ToString();
				// The output format code is the form code plus "O", for example "C04" becomes
				// "C04O". Every switch on callaza_i_sStrOut depends on this suffix.
				callaza_i_sStrOut += "O";

				// The format's currency type is looked up by output format and bank code. It is
				// kept in callaza_i_htStr so CALLAZA_m_PrepareDataToBank can compare it with the
				// order currency.
				callaza_l_sSql = callaza_i_sSelectCurrType.Replace("callaza_parameter1", callaza_i_sStrOut);
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter2", callaza_i_htStr["BankCode"].ToString());

				string callaza_l_sCurrType = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSql);

				callaza_i_htStr.Add("CurrType", callaza_l_sCurrType);

				// "Z" sets foreign mode and "G" general mode. Any other value, such as "T", which
				// CALLAZA_m_PrepareDataToBank treats as local currency, leaves both flags false.
				callaza_i_bZahrMet = (callaza_l_sCurrType == "Z" ? true : false);
				callaza_i_bVseobMet = (callaza_l_sCurrType == "G" ? true : false);

				// get the data from period
				callaza_i_clsMatrixFakt = base.CALLAZA_p_Matrixes[callaza_i_sMatrixFakt];
				callaza_i_sboMatrixFakt = callaza_i_clsMatrixFakt.CALLAZA_p_SboMatrix;
				// The matrix is cleared before its columns are configured and its rows loaded.
				callaza_i_clsMatrixFakt.CALLAZA_m_Clear();

				SAPbouiCOM.Column callaza_l_sboColumn = callaza_i_sboMatrixFakt.Columns.Item("Col12");
				// Formats in the first group hide the charges column. Those in the second show it
				// and fill its choices from the database for this format. The two lists must match
				// the groups in CALLAZA_m_MarkEnabled and CALLAZA_m_SpecificValidation.
				switch (callaza_i_sStrOut)
				{
					case "K01O":	//593
					case "G01O":	//593
					case "V01O":	//593
					case "M01O":	//593
					case "M03O":	//593
					case "A01O":
					case "C01O":	//593
					case "D01O":	//593
					case "C04O":	//593
						callaza_l_sboColumn.Visible = false;
						break;
					case "G02O":
					case "G03O":
					case "V02O":
					case "M02O":
					case "M04O":
					case "C02O":
					case "D02O":
					case "C03O":
					case "S01O":	//563
					case "C05O":	//593
					case "S02O":	//589
					case "G04O":
					case "C06O":
					case "C07O":
					case "S03O":
						callaza_l_sboColumn.Visible = true;
						string callaza_l_sSelect = this.callaza_i_sSelectVV_Charges.Replace("callaza_parameter", this.callaza_i_sStrOut);
						// The Col12 choices are loaded from the database by the charges select,
						// with its token set to the output format code.
						base.CALLAZA_m_SetColumnValidValuesDB(this.callaza_i_sboMatrixFakt, "Col12", callaza_l_sSelect, false);
						callaza_l_sSelect = this.callaza_i_sSelectVV_Charges_Dflt.Replace("callaza_parameter", this.callaza_i_sStrOut);
						break;
				}

				// In local mode Col4 and Col5 are shown; in foreign or general mode Col4_1 and
				// Col5_1 replace them. Col5_1 must be visible for the IBAN check set up at the end
				// of this method.
				callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible = (!callaza_i_bZahrMet && !callaza_i_bVseobMet);
				callaza_i_sboMatrixFakt.Columns.Item("Col5").Visible = callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible;
				callaza_i_sboMatrixFakt.Columns.Item("Col4_1").Visible = (!callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible);
				callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Visible = (!callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible);
				switch (callaza_i_sStrOut)
				{
					case "K01O":
					case "G01O":
					case "G02O":
					case "G03O":
					case "V01O":
					case "V02O":
					case "M01O":
					case "M03O":
					case "M02O":
					case "M04O":
					case "A01O":
					case "C01O":
					case "C02O":
					case "D02O":
					case "C03O":
					case "S01O":
					case "C04O":
					case "C05O":
					case "S02O":
					case "G04O":
					case "C06O":
					case "C07O":
					case "S03O":
						// CALLAZA_m_MarkEnabled checks this limit against Col13. With the limit 0
						// used for unlisted formats, the column is hidden and any non-empty note
						// fails that check.
						this._iPoznMaxLength = 35;
						break;
					case "D01O":
						this._iPoznMaxLength = 20;
						break;
					default:
						this._iPoznMaxLength = 0;
						callaza_i_sboMatrixFakt.Columns.Item("Col13").Visible = false;
						break;
				}

				// The invoice select uses named tokens in parentheses. The format comes from the
				// load above; the date range and currency come from the caller.
				callaza_l_sSql = callaza_i_sSelectMatrix.Replace("callaza_parameter(StrOut)", callaza_i_sStrOut);
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DatOd)", callaza_i_sDSOd);
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DatDo)", callaza_i_sDSDo);
				callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Mena)", callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_CMEN"].ToString());

				//create the ArrayList with columns that have sorting
				foreach ( SAPbouiCOM.Column callaza_l_sboColumnW in callaza_i_sboMatrixFakt.Columns ) {
					// Sortable titles are recorded here, and the GRID_SORT handler consults this
					// list.
					if ( callaza_l_sboColumnW.TitleObject.Sortable ) {
						_alSortMatrix.Add( callaza_l_sboColumnW.UniqueID );
					}
				}

				callaza_i_dtMatrixFakt = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable( callaza_l_sSql );

				// Each amount column is rewritten through CALLAZA_m_TransformNumberToString with
				// precision argument 6 and left-padded with zeros to 20 characters. For
				// non-negative values, text order then matches numeric order. CALLAZA_m_SortMatrix
				// repeats this step.
				foreach ( DataRow callaza_l_drInvoicesW in callaza_i_dtMatrixFakt.Rows ) {
					callaza_l_drInvoicesW["S_Cast"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drInvoicesW["S_Cast"].ToString() ), 6, false ).PadLeft(20,'0');
					callaza_l_drInvoicesW["S_CastUhr"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drInvoicesW["S_CastUhr"].ToString() ), 6, false ).PadLeft(20,'0');
					callaza_l_drInvoicesW["S_CastBank"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drInvoicesW["S_CastBank"].ToString() ), 6, false ).PadLeft(20,'0');
				}

				CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable( callaza_i_sboForm, ref callaza_i_sboMatrixFakt, ref callaza_i_dtMatrixFakt, true);
				callaza_i_sboMatrixFakt.AutoResizeColumns();

				// Nastavenie popisu do menu
				callaza_i_sMenuCALLAZA_1292 = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");

				// 20.09.2016
				_sDatumIBAN = callaza_i_clsFVPPL.p_DatumIBAN;
				// IBAN verification turns on only when the caller supplies a non-empty IBAN date
				// and Col5_1 is visible. The column's position in the Columns collection is kept
				// for the font-colour calls.
				if (_sDatumIBAN != "")
				{
					for (int iW = 0; iW < callaza_i_sboMatrixFakt.Columns.Count; iW++)
					{
						if ((callaza_i_sboMatrixFakt.Columns).Item(iW).UniqueID == "Col5_1")
						{
							// A hidden Col5_1, as in local mode, stops the loop without enabling
							// verification.
							if (!callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Visible) {
								break;
							}

							_iColumnIBAN = iW;
							_bVerifyIBAN = true;
							break;
						}
					}
				}
                


                /*
	         	Activate the Adon upon load - OPTIONAL
	         	If no other addon or form is active, this must be done
				*/
                if (!callaza_i_sboForm.Selected) {
					// The form is selected only if it is not already, and then CALLAZA_m_ModeOk is
					// called.
					callaza_i_sboForm.Select();
				}
                
                base.CALLAZA_m_ModeOk();

            }
            catch ( Exception exc ) {
				callaza_i_sboApplication.MessageBox(exc.Message, 1, "", "", "");
            }

        }

        /// <summary>
        /// Returns the row's extra error texts, each prefixed with a line break, or an empty string
        /// when the row passes. For formats in the second group a SWIFT value must be found for the
        /// partner's bank data. That lookup runs only in foreign or general mode or for C06O.
        /// </summary>
        private string CALLAZA_m_SpecificValidation(int callaza_a_iRow)
        {
            string callaza_l_sHtErrMsg = "";
            try
            {
                ArrayList callaza_l_htErr = new ArrayList();
                string callaza_l_sSwift = "";
                string callaza_l_sSelect = "";

                if (callaza_i_bZahrMet || callaza_i_bVseobMet || callaza_i_sStrOut == "C06O")
                {
                    // Prevod v cudzej mene
                    string callaza_l_sConnKey = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4", callaza_a_iRow);

                    string callaza_l_sIBAN = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", callaza_a_iRow);
                    string callaza_l_sIBAN_N = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow);
                    string callaza_l_sCardCode = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col2", callaza_a_iRow);

                    // Connection key, card code, both account values and the fixed type "YY" are
                    // quoted through CALLAZA_m_GetStringAsSqlString and placed in the partner
                    // select. Only the swift column of the first row is used.
                    callaza_l_sSelect = this.callaza_i_sSelectValidPartner.Replace("callaza_parameter1", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sConnKey));
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter2", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sCardCode));
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter3", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sIBAN));
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter4", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sIBAN_N));
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter5", "YY");
                    DataTable callaza_l_dtPartner = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSelect);

                    if (callaza_l_dtPartner.Rows.Count > 0)
                    {
                        callaza_l_sSwift = callaza_l_dtPartner.Rows[0]["swift"].ToString();
                    }
                }

                // These format groups match those in CALLAZA_m_LoadForm and CALLAZA_m_MarkEnabled.
                // A format listed in neither group adds no error.
                switch (callaza_i_sStrOut)
                {
                    // Poplatky
                    case "K01O":	//593
                    case "G01O":	//593
                    case "V01O":	//593
                    case "M01O":	//593
                    case "M03O":	//593
                    case "A01O":
                    case "C01O":	//593
                    case "D01O":	//593
                    case "C04O":	//593
                        break;
                    // Prevod v cudzej mene
                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":	//563
                    case "C05O":	//593
                    case "S02O":	//589
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        if (callaza_l_sSwift == "")
                        {
                            callaza_l_htErr.Add("CALLAZA_m_SpecificValidation_01");
                        }
                        break;
                }

                // Message codes are turned into texts one by one and joined, so two errors give a
                // line break, the first text, another line break and the second text.
                if (callaza_l_htErr.Count > 0)
                {
                    foreach (string callaza_l_err in callaza_l_htErr)
                    {
                        callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_l_err);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return callaza_l_sHtErrMsg;
        }

        /// <summary>
        /// Checks the payment method once for the whole order, before any row is validated, and
        /// shows its own message box. A false result stops the confirm handler. Formats with no
        /// case here always pass.
        /// </summary>
        private bool CALLAZA_m_SpecificValidationM(string callaza_a_sMet)
        {
            bool callaza_l_bValide = true;
            DataTable callaza_l_dtMethod = null;
            try
            {
                ArrayList callaza_l_htErr = new ArrayList();
                string callaza_l_sSelect = "";

                switch (callaza_i_sStrOut)
                {
                    case "M02O":
                    case "M04O":
                    case "D02O":
                    case "C03O":
                    case "C06O":
                    case "C07O":
                        // For these formats the method select must return a non-empty first value;
                        // an empty result adds one error.
                        callaza_l_sSelect = this.callaza_i_sSelectValidMe2.Replace("callaza_parameter", callaza_a_sMet);
                        if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect) == "")
                        {
                            callaza_l_htErr.Add("CALLAZA_m_SpecificValidationM_02");
                        }
                        break;
                    case "S01O":	//563
                    case "S02O":	//589
                    case "S03O":
                        // For S01O, S02O and S03O the method row must exist and have both a swift
                        // and an iban value, and the order currency in CALLAZA_EMEN must be "EUR".
                        // A missing row shows its own message and returns false without the
                        // collected list.
                        callaza_l_sSelect = this.callaza_i_sSelectValidMe2.Replace("callaza_parameter", callaza_a_sMet);
                        callaza_l_dtMethod = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSelect);
                        if (callaza_l_dtMethod != null && callaza_l_dtMethod.Rows.Count > 0)
                        {
                            if ((callaza_l_dtMethod.Rows[0]["swift"]).ToString() == "")
                            {
                                callaza_l_htErr.Add("CALLAZA_m_SpecificValidationM_02");
                            }

                            if ((callaza_l_dtMethod.Rows[0]["iban"]).ToString() == "")
                            {
                                callaza_l_htErr.Add("CALLAZA_m_SpecificValidationM_03");
                            }

                            if (base.CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted != "EUR")
                            {
                                callaza_l_htErr.Add("CALLAZA_m_SpecificValidationM_05");
                            }
                        }
                        else
                        {
                            callaza_l_bValide = false;
                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SpecificValidationM_04");
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                        }
                        break;
                }

                // All collected problems are shown together under one heading message, so the user
                // sees every missing value at once.
                if (callaza_l_htErr.Count > 0)
                {
                    callaza_l_bValide = false;
                    string callaza_l_sHtErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SpecificValidationM_01");
                    foreach (string callaza_l_err in callaza_l_htErr)
                    {
                        callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_l_err);
                    }
                    callaza_i_sboApplication.MessageBox(callaza_l_sHtErrMsg, 1, "", "", "");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_dtMethod);
            }
            return callaza_l_bValide;
        }

        /// <summary>
        /// Mark a row as enable for bank.
        /// </summary>
        /// <param name="callaza_a_iRow">Matrix row.</param>
        /// <param name="callaza_a_bAllRows">From all rows (Test method)?</param>
        /// <returns>True if row will be exported.</returns> 
        private bool CALLAZA_m_MarkEnabled(int callaza_a_iRow, bool callaza_a_bAllRows, ref int a_iInvalidIBAN) {
			// Starts as false, so when an exception is rethrown no row is reported as exportable.
			// It takes the validity flag only at the end.
			bool callaza_l_bEnabled = false;
			try {
				bool callaza_l_bValide = true;
				string callaza_l_sHtErrMsg = "", txt;

				// Variabilny symbol max dlzka 10
				string callaza_l_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6", callaza_a_iRow);
				// Col6 may hold at most 10 characters. The value is passed by reference but not
				// used afterwards.
				if (!CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref callaza_l_sValue,10,true)) {
					callaza_l_bValide = false;
					callaza_l_sHtErrMsg += "\n"+ CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,callaza_i_sFormName,"CALLAZA_m_MarkEnabled_02");
				}

				// Konstatny symbol max dlzka 4
				callaza_l_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col7", callaza_a_iRow);
				// Col7 may hold at most 3 characters in foreign mode and 4 otherwise, and each
				// case has its own message.
				if (!CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref callaza_l_sValue,callaza_i_bZahrMet ?3:4, false)) {
					callaza_l_bValide = false;
					if (callaza_i_bZahrMet) {
						callaza_l_sHtErrMsg += "\n"+ CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,callaza_i_sFormName,"CALLAZA_m_MarkEnabled_11");
					} else {
						callaza_l_sHtErrMsg += "\n"+ CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,callaza_i_sFormName,"CALLAZA_m_MarkEnabled_09");
					}
				}

				// Example: with a limit of 35, a 36-character note in Col13 fails, and the message
				// gets 35 in place of %par1%.
				if (callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col13", callaza_a_iRow).Length > this._iPoznMaxLength)
				{
					callaza_l_bValide = false;
					callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_12").Replace("%par1%", this._iPoznMaxLength.ToString());
				}

				// Priprava BIC a IBAN(Complex)

				string callaza_l_sConnects = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4", callaza_a_iRow);
				// Col4 must be non-empty and contain a "|" separator.
				if (callaza_l_sConnects == "" || callaza_l_sConnects.IndexOf("|")<0 ) {
					callaza_l_bValide = false;
					callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_13");
				}

				// In foreign or general mode Col5_1 only has to be present. In local mode Col5
				// must be present, and the prefix and account that
				// CALLAZA_m_GetPrefixAndAccountFromComplex takes from it must pass the modulo 11
				// check.
				if ( callaza_i_bZahrMet || callaza_i_bVseobMet ) {
					if (callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow) == "") {
						callaza_l_bValide = false;
						callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_07");
					}
				}
				else {
					callaza_l_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5",callaza_a_iRow);
					if ( callaza_l_sValue == "" ) {
						callaza_l_bValide = false;
						callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_03");
					}
					else if ( !CALLAZA_p_Bussiness.CALLAZA_m_CheckModulo11( CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(callaza_l_sValue) ) ) {
						callaza_l_bValide = false;
						callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_04");
					}
				}

				// Platba od
				switch (callaza_i_sStrOut)
				{
					case "K01O":	//593
					case "G01O":	//593
					case "V01O":	//593
					case "M01O":	//593
					case "M03O":	//593
					case "A01O":
					case "C01O":	//593
					case "D01O":	//593
					case "C04O":	//593
						break;
					case "G02O":
					case "G03O":
					case "V02O":
					case "M02O":
					case "M04O":
					case "C02O":
					case "D02O":
					case "C03O":
					case "S01O":	//563
					case "C05O":	//593
					case "S02O":	//589
					case "G04O":
					case "C06O":
					case "C07O":
					case "S03O":
						// Formats that show the charges column require a charge to be chosen.
						if (callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col12", callaza_a_iRow) == "")
						{
							callaza_l_bValide = false;
                            callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_06");
                        }
						break;
				}

				// Suma

				decimal callaza_l_dDocAmount = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col10", callaza_a_iRow)));	// Amount
				decimal callaza_l_dGrandTotal = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col9", callaza_a_iRow))); // Total
				decimal callaza_l_dTotalPaid = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col11", callaza_a_iRow)));	// PaidSum
				// The amount must be positive and must not exceed the open balance. Example: a
				// total of 1000 with 400 paid leaves 600, so 600 passes while 600.01 and 0 fail.
				if (callaza_l_dDocAmount <= 0 || callaza_l_dDocAmount > callaza_l_dGrandTotal - callaza_l_dTotalPaid) {
					callaza_l_bValide = false;
					callaza_l_sHtErrMsg += "\n" + CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MarkEnabled_08");
				}





				// Format-specific errors from CALLAZA_m_SpecificValidation are appended; each
				// already starts with a line break.
				txt = this.CALLAZA_m_SpecificValidation(callaza_a_iRow);
				if (txt != "")
				{
					callaza_l_bValide = false;
					callaza_l_sHtErrMsg = callaza_l_sHtErrMsg + txt;
				}

				// 20.09.2016
				string sErrMsgIBAN = "";
				// The card code and Col5_1 go to m_ObuValidation together with the IBAN date. A
				// returned message is counted in a_iInvalidIBAN and appended, but it does not
				// clear the validity flag. Only a fatal result also turns the IBAN cell red.
				if (_bVerifyIBAN)
				{
					string sBIC = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col2", callaza_a_iRow); // CardCode
					string sIBAN = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow);
					bool bFatalError = false;
					sErrMsgIBAN = this.CALLAZA_p_Bussiness.m_ObuValidation( sBIC, sIBAN, _sDatumIBAN, ref bFatalError );

					if (sErrMsgIBAN != "")
					{
						sErrMsgIBAN = "\n" + sErrMsgIBAN;
						a_iInvalidIBAN = a_iInvalidIBAN + 1;
						callaza_l_sHtErrMsg += sErrMsgIBAN;

						if (bFatalError)
						{
							callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(callaza_a_iRow, _iColumnIBAN, _iColorR);
						}
					}
				}  // 20.09.2016 konec;

				// A row with only an IBAN message is reported but counts as valid and stays
				// ticked. A row that fails any other check is reported and, in single-row mode,
				// unticked.
				if ( !callaza_l_bValide || sErrMsgIBAN != "" ) {
					callaza_i_sErrMsg = callaza_l_sHtErrMsg;

					// In batch mode (the Test method) messages are not shown and the row is not
					// unticked here; CALLAZA_m_Test does that and lists the rows instead.
					if (!callaza_a_bAllRows) {
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						if (!callaza_l_bValide) {
							callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue( "Col14", callaza_a_iRow, "N" );
						}
					}
				}
				callaza_l_bEnabled = callaza_l_bValide;
			}
			catch (Exception e) {
				throw e;
			}
			return callaza_l_bEnabled;

		}
		/// <summary>
		/// Check before proceed.
		/// </summary>
		/// <returns>True if there are rows for processing.</returns>
		private bool CALLAZA_m_Test() {
			// Starts true, so with no failed rows the order goes on without a question. Only a No
			// answer below makes it false.
			bool callaza_l_bEnabled = true; 
			try {
				callaza_i_sboForm.Freeze( true );
				string callaza_l_sItemCodeF = "";
				int i_InvalidIBAN = 0;
				
				int callaza_l_iInvoicesRowCount = callaza_i_sboMatrixFakt.RowCount;
				for ( int i = 1; i <= callaza_l_iInvoicesRowCount; i++ ) {
					// 20.09.2016
					if (_bVerifyIBAN)
					{
						// Every row, ticked or not, has a red IBAN cell reset to black, so colours
						// reflect this run only.
						if ( callaza_i_sboMatrixFakt.CommonSetting.GetCellFontColor(i, _iColumnIBAN) == _iColorR)
						{
							callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(i, _iColumnIBAN, _iColorB);
						}
					}

					if ( callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue( "Col14", i ) == "Y" ) {
						// Batch mode validates without messages. A failing row is unticked in both
						// the matrix and the table, so the sum and the later BABO1 preparation
						// agree, and its Col0 value is collected for the summary.
						if (!this.CALLAZA_m_MarkEnabled(i, true, ref i_InvalidIBAN)) {
							callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue( "Col14", i, "N" );
							callaza_i_dtMatrixFakt.Rows[i-1]["S_Spr"] = "N";
							callaza_l_sItemCodeF += " " + callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col0",i);
						}
					}
				}
				// The sum is recomputed after unticking, and the form is unfrozen before any
				// message box appears.
				decimal callaza_l_dSelectedInvoicesValue = this.CALLAZA_m_GetSelectedInvoicesValue();
				CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue( callaza_i_sboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap( callaza_l_dSelectedInvoicesValue.ToString() ) );
				callaza_i_sboForm.Freeze( false );
				callaza_i_sboForm.Update();

				// IBAN warnings are summed up in one message, with the IBAN date in %par1% and a
				// line break in %par2%.
				if (i_InvalidIBAN > 0)
				{
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_Test_02");
					callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", this._sDatumIBAN).Replace("%par2%", "\r\n");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
				}

				if ( callaza_l_sItemCodeF != "" ) {
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,callaza_i_sFormName,"CALLAZA_m_Test_01");
					// Each code was added with a leading space, so Substring(1) drops only the
					// first one: " A1 B2" becomes "A1 B2", placed between line breaks. Answering
					// Yes goes on with the rows still ticked.
					callaza_i_sErrMsg =  callaza_i_sErrMsg.Replace("%par1%","\r\n" + callaza_l_sItemCodeF.Substring(1) + "\r\n" );
					callaza_l_bEnabled = (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox( callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1 ? true : false );
				}
			}
			catch (Exception exc) {
				throw exc;
			}
			return callaza_l_bEnabled;
		}

		/// <summary>
		/// Adds up S_CastUhr over the table rows whose S_Spr is "Y"; the zero-padded text parses
		/// back to the amount. If nothing is selected, or an exception occurs, it returns the total
		/// reached so far, which is zero when nothing was added.
		/// </summary>
		private decimal CALLAZA_m_GetSelectedInvoicesValue() {
			decimal callaza_l_dSelectedInvoicesValue = 0;
			try {

				// The filter relies on the S_Spr flags kept in step by the click, select-all,
				// clear-all and validation handlers.
				DataRow[] callaza_l_draSelectedWW = callaza_i_dtMatrixFakt.Select( "S_Spr='Y'" );
				foreach ( DataRow callaza_l_drSelected in callaza_l_draSelectedWW ) {
					callaza_l_dSelectedInvoicesValue += base.CALLAZA_m_ParseDecimal(callaza_l_drSelected["S_CastUhr"].ToString());
				}

			}
			catch {
			}
			return callaza_l_dSelectedInvoicesValue;
		}

		/// <summary>
		/// Insert data to BABO1.
		/// </summary>
		private bool CALLAZA_m_PrepareDataToBank() {


			// Becomes true only after every insert is committed. Each early return leaves it
			// false, and the caller then skips the bank file.
			bool callaza_l_bOk = false;

			try {

				bool callaza_l_bProceed = true;

				string callaza_l_sCurrType = callaza_i_htStr["CurrType"].ToString();

				// The order currency is classed "T" when it equals the local currency and "Z"
				// otherwise, then compared with the format's type. A mismatch with a "T" or "Z"
				// format asks for confirmation, each with its own message. A "G" format never
				// asks.
				string callaza_l_sCurrTypeFromPP = (base.CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted == CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency ? "T" : "Z");

				if (callaza_l_sCurrTypeFromPP != callaza_l_sCurrType && callaza_l_sCurrType == "T") {
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PrepareDataToBank_04");
					callaza_l_bProceed = (callaza_i_sboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1 ? true: false);
				}
				else if (callaza_l_sCurrTypeFromPP != callaza_l_sCurrType && callaza_l_sCurrType == "Z") {
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PrepareDataToBank_03");
					callaza_l_bProceed = (callaza_i_sboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1 ? true: false);
				}

				if ( !callaza_l_bProceed ) {
					return callaza_l_bOk;
				}

				int callaza_l_iGrouped;
				// The caller's grouping choice is stored as 1 or 0 in every inserted row.
				if ( callaza_i_clsFVPPL.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y" ) {
					callaza_l_iGrouped = 1;
				}
				else {
					callaza_l_iGrouped = 0;
				}

				string callaza_l_sDocCur = base.CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted;

				// The company account is the method's account number, then "/", then the bank code
				// from CALLAZA_ESTR. For M04O the lookup gets true as its second argument.
				string callaza_l_sCompAcct = CALLAZA_p_Bussiness.CALLAZA_m_GetAccountNumber(callaza_i_sMet, callaza_i_sStrOut == "M04O") + "/" + callaza_i_htStr["BankCode"].ToString();
				string callaza_l_sAcct;
				string callaza_l_sBankCode;
				string callaza_l_sVarSym;
				string callaza_l_sConstSym;
				string callaza_l_sSpecSym;
				string callaza_l_sDocNum;
				string callaza_l_sCardCode;
				// Every row is inserted with type "YY", DocEntry 0, the current user signature and
				// today's date in SQL form.
				string callaza_l_sInvType = "YY";
				string callaza_l_sDocEntry = "0";
				int callaza_l_iUserSign = CALLAZA_p_AddOn.CALLAZA_p_SboCompany.UserSignature;
				string callaza_l_sDate = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
				string callaza_l_sCardName;
				string callaza_l_sAmount;
				string callaza_l_sCharges;
				string callaza_l_sDueDate;
				callaza_l_bProceed = true;
				string callaza_l_sSql;
				string callaza_l_sIBAN;
				string callaza_l_sPozn;

				bool bIsSomethingToSelect = false;
				ArrayList alSql = new ArrayList();
				EditText callaza_l_sboEdit;
				// Rows are read from the matrix cells, not from the DataTable, and only those with
				// a checked Col14 box are taken. The String property of each EditText gives the
				// displayed text.
				for ( int i = 1; i <= callaza_i_sboMatrixFakt.RowCount; i++ ) {
					if (((CheckBox)(callaza_i_sboMatrixFakt.Columns.Item("Col14").Cells.Item(i).Specific)).Checked) {
						// zoberie value - preto, lebo sa da kliknut na vybratu bunku a dostanem RS 369
						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col1").Cells.Item(i).Specific);// DocNum
						callaza_l_sDocNum = callaza_l_sboEdit.String;

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col2").Cells.Item(i).Specific);// CardCode
						callaza_l_sCardCode = callaza_l_sboEdit.String;

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col3").Cells.Item(i).Specific);// CardName
						callaza_l_sCardName = CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sboEdit.String);

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col4").Cells.Item(i).Specific);// BankCode
						callaza_l_sBankCode = callaza_l_sboEdit.String;

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col5").Cells.Item(i).Specific);// Acct
						callaza_l_sAcct = callaza_l_sboEdit.String;

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Cells.Item(i).Specific);// IBAN
						// The IBAN cell passes through CALLAZA_m_GetPrefixAndAccountFromComplex
						// before quoting, as the Col13 note does further down.
						callaza_l_sIBAN = CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(callaza_l_sboEdit.String);

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col6").Cells.Item(i).Specific);// VarSym
						// Symbols are zero-padded: variable symbol "123" becomes "0000000123" and
						// constant symbol "308" becomes "0308". The specific symbol is always ten
						// zeros.
						callaza_l_sVarSym = callaza_l_sboEdit.String.PadLeft(10, '0'); //Variabilny symbol

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col7").Cells.Item(i).Specific);// ConstSym
						callaza_l_sConstSym = callaza_l_sboEdit.String.PadLeft(4, '0'); // Konsatnty symbol

						callaza_l_sSpecSym = "".PadLeft(10, '0'); // Specificky

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col10").Cells.Item(i).Specific);// Amount
						callaza_l_sAmount = callaza_l_sboEdit.String;

						// Charges are read from the combo only when Col12 is visible. Which
						// formats show Col12 is decided in CALLAZA_m_LoadForm. For hidden columns
						// an empty charge is stored.
						if (callaza_i_sboMatrixFakt.Columns.Item("Col12").Visible) {
							// By this point CALLAZA_m_Test has unticked rows whose visible charge
							// cell is empty, so a selected value is expected here.
							callaza_l_sCharges = ((ComboBox)(callaza_i_sboMatrixFakt.Columns.Item("Col12").Cells.Item(i).Specific)).Selected.Value;
						}
						else {
							callaza_l_sCharges = "";
						}

						// The due date and the requested date both take the payment date chosen on
						// the calling form.
						callaza_l_sDueDate = callaza_i_sDSpl;

						callaza_l_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col13").Cells.Item(i).Specific);// BankNoteO
						callaza_l_sPozn = CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(callaza_l_sboEdit.String));	// Pozn

						// Every token except (Series) is filled now. Each statement is kept until
						// a series is allocated, because the allocation needs the row count first.
						callaza_l_sSql = callaza_i_sSelectInsertBABO1;
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(CardCode)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sCardCode));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(CardName)", callaza_l_sCardName);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(VarSym)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sVarSym));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(ConsSym)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sConstSym));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(SpecSym)", callaza_l_sSpecSym);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(BankCode)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sBankCode));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Account)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sAcct));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DocCur)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sDocCur));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DocNum)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sDocNum));
						// The amount fills both (Amount) and (AmountS), converted from the
						// client's number format to SQL form, without quotes.
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Amount)", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_l_sAmount));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(AmountS)", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_l_sAmount));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(InvType)", callaza_l_sInvType);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Grouped)", callaza_l_iGrouped.ToString());
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(AccountF)", callaza_l_sCompAcct);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DueDate)", callaza_l_sDueDate);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Charges)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sCharges));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DocEntry)", callaza_l_sDocEntry);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(UserSign)", callaza_l_iUserSign.ToString());
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Date)", callaza_l_sDate);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(PayMethCod)", callaza_i_sMet);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(IBAN)", CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_l_sIBAN));
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DateReq)", callaza_i_sDSpl);
						callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Pozn)", callaza_l_sPozn);

						alSql.Add(callaza_l_sSql);
						bIsSomethingToSelect = true;
					}
				}

				// no selection
				if (callaza_l_bProceed && !bIsSomethingToSelect) {
					// With no ticked row a message is shown and nothing is allocated or written.
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,callaza_i_sFormName,"CALLAZA_m_PrepareDataToBank_01");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
					return callaza_l_bOk;
				}

				// The series is cleared first, so a failed allocation leaves it empty, and the
				// caller's cleanup, which tests for an empty series, does nothing.
				callaza_i_sSeries = "";

				// Alokuj Series pre editznam
				ArrayList alAllocateParams = new ArrayList();
				// The only parameter is the number of rows to insert.
				alAllocateParams.Add(alSql.Count);

				// Asks the stored procedure for a series sized to the number of selected rows. A
				// result row with CALLAZA_LogErrCode other than "0" is reported and stops the run,
				// and an empty result table also stops it because the series then stays empty.
				CALLAZA.Base.StoredProcs.CALLAZA_ResultSP resSP = CALLAZA_p_Bussiness.CALLAZA_m_RunStoredProcedure(
					"sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + "_AllocateBABO1",
					alAllocateParams
					);

				// An error reported by the call itself is shown, and nothing is written.
				if (resSP.CALLAZA_p_IsError) {
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(resSP.CALLAZA_p_ErrorMsg, 1, "", "", "");
					return callaza_l_bOk;
				}
				else {
					if (resSP.CALLAZA_p_ResultTable.Rows.Count > 0) {
						if (resSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString() == "0") {
							callaza_i_sSeries = resSP.CALLAZA_p_ResultTable.Rows[0]["series"].ToString();
						}
						else {
							callaza_i_sErrMsg = resSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_ErrMsg"].ToString();
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
							return callaza_l_bOk;
						}
					}
				}

				if (callaza_i_sSeries == "") {
					return callaza_l_bOk;
				}

				// All inserts run in one company transaction. The first failure clears the series,
				// rolls back and shows the SQL error, so BABO1 keeps no part of the order.
				callaza_i_sboCompany.StartTransaction();

				foreach (string callaza_l_sSqlAlW in alSql) {
					// The allocated series replaces the (Series) token in each stored statement.
					callaza_l_sSql = callaza_l_sSqlAlW.Replace("callaza_parameter(Series)", callaza_i_sSeries);
					if (!CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sSql, out callaza_i_sErrMsg)) {
						callaza_i_sSeries = "";
						callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						return callaza_l_bOk;
					}
				}
				// The commit runs only after every statement has succeeded, and only then does the
				// method report success.
				callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
				callaza_l_bOk = true;
			}
			catch (Exception exc) {
				// On an exception the series is cleared and an open transaction is rolled back, so
				// the caller neither prints nor deletes by a stale series.
				callaza_i_sSeries = "";
				if (callaza_i_sboCompany.InTransaction) {
					callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				callaza_i_sboApplication.MessageBox(exc.Message, 1, "", "", "");
			}
			return callaza_l_bOk;
			
		}
		/// <summary>
		/// Initiate printing.
		/// </summary>
		/// <param name="callaza_a_sSeries">BABO1 series.</param>
		private void CALLAZA_m_TlacPrikaz(string callaza_a_sSeries) {
			
			try {
				// Resets the shared report fields, so the order print is not exported to a file
				// and uses the default location. The report takes the series and the message
				// language.
				_sRptExportFile = "";  // 02.09.2013
				callaza_i_sRptName = "";
				callaza_i_sRptLocation = "";
				callaza_i_htRptParams = new Hashtable();
				callaza_i_htRptParams.Add("Series", callaza_a_sSeries);
				callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
				// Foreign and general modes print the PrikazZ report; local mode prints PrikazT.
				if ( callaza_i_bZahrMet || callaza_i_bVseobMet ) {
					callaza_i_sRptName = "PrikazZ";
				}
				else {
					callaza_i_sRptName = "PrikazT";
				}
				// The report runs on a new STA thread, and this method returns without waiting.
				// CALLAZA_m_TlacPlatAviza waits for that thread before changing the shared fields.
				callaza_i_tPrintThread = new Thread(new ThreadStart(this.CALLAZA_m_ThreadTlac));
				callaza_i_tPrintThread.SetApartmentState(ApartmentState.STA);
				callaza_i_tPrintThread.Start();
			}
			catch ( Exception exc ) {
				callaza_i_sboApplication.MessageBox( base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + exc.Message, 1, "", "", "" );
			}

		}

		/// <summary>
		/// Initiate printing.
		/// </summary>
		/// <param name="callaza_a_sSeries">BABO1 series.</param>
		private void CALLAZA_m_TlacPlatAviza(string callaza_a_sSeries, string a_sCardCode, string a_sRptExportFile) {
			
			try {
				// This waits for any running print thread before the shared fields
				// callaza_i_sRptName, callaza_i_htRptParams and _sRptExportFile are overwritten.
				// Otherwise the thread still running would read the new parameters.
				if (callaza_i_tPrintThread != null) {
					// Polls once a second until the previous print thread ends, blocking the
					// calling thread for the whole wait.
					while (callaza_i_tPrintThread.IsAlive) {
						Thread.Sleep(1000);
					}
				}
				
				// The advice report gets the card code as a third parameter. An empty code and an
				// empty export path print the series as a whole.
				callaza_i_sRptName = "PlatAvizo";
				callaza_i_sRptLocation = "";
				_sRptExportFile = a_sRptExportFile;
				
				callaza_i_htRptParams = new Hashtable();
				callaza_i_htRptParams.Add("Series", callaza_a_sSeries);
				callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
				callaza_i_htRptParams.Add("CardCode", a_sCardCode);


				// Each call replaces the stored thread reference, and the next call waits on that
				// reference.
				callaza_i_tPrintThread = new Thread(new ThreadStart(this.CALLAZA_m_ThreadTlac));


				callaza_i_tPrintThread.SetApartmentState(ApartmentState.STA);
				callaza_i_tPrintThread.Start();

			}
			catch ( Exception exc ) {
				callaza_i_sboApplication.MessageBox( base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + exc.Message, 1, "", "", "" );
			}

		}

		/// <summary>
		/// Creates a new thread to print.
		/// </summary>
		private void CALLAZA_m_ThreadTlac() {

			// This runs on the print thread and reads the form fields set just before Start. An
			// exception is reported here, because the UI thread does not catch it.
			CALLAZA_ReportView callaza_l_clsReportView = null;

			try {
				// A new report viewer is made for each run. The report name, location, parameters
				// and export path are read from the fields at this moment, so they must stay
				// unchanged while the thread is alive.
				callaza_l_clsReportView = new CALLAZA_ReportView( CALLAZA_p_AddOn );
				callaza_l_clsReportView.CALLAZA_m_ShowReport( callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams, _sRptExportFile);
			}
			catch ( Exception exc ) {
					callaza_i_sboApplication.MessageBox( base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + exc.Message, 1, "", "", "" );
			}
			finally {
				if ( callaza_l_clsReportView != null ) {
					callaza_l_clsReportView = null;
				}
			}
		}

		/// <summary>
		/// Sort the the invoices matrix columns.
		/// </summary>
		private void CALLAZA_m_SortMatrix() {
			// Copies the current matrix values into the table and re-pads the amount columns. A
			// later sort, by the grid or by CALLAZA_m_SortTable996, then sees the user's edits and
			// orders amounts as numbers.
			try {

				//save changed values
				this.CALLAZA_p_Bussiness.CALLAZA_m_FillDataTableFromMatrix(this.callaza_i_sboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);

				//because of sap's bug fill numerical values in datatables with leading zeros, otherwise sifting does not work good
				foreach ( DataRow callaza_l_drMatrixAktW in callaza_i_dtMatrixFakt.Rows ) {
					callaza_l_drMatrixAktW["S_Cast"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drMatrixAktW["S_Cast"].ToString() ), 6, false ).PadLeft(20,'0');
					callaza_l_drMatrixAktW["S_CastUhr"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drMatrixAktW["S_CastUhr"].ToString() ), 6, false ).PadLeft(20,'0');
					callaza_l_drMatrixAktW["S_CastBank"] = CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString( base.CALLAZA_m_ParseDecimal( callaza_l_drMatrixAktW["S_CastBank"].ToString() ), 6, false ).PadLeft(20,'0');
				}

			}
			catch (Exception exc) {
				callaza_i_sboApplication.MessageBox(exc.Message, 1, "", "", "");
			}
		}

		/// <summary>
		/// Sort the the matrix form of sorting form - CALLAZA_FD996.
		/// </summary>
		/// <param name="callaza_a_sboMatrix996">Matrix instance.</param>
		/// <param name="callaza_a_sboUDS1">UserDataSource1 instance.</param>
		/// <param name="callaza_a_sboUDS2">UserDataSource2 instance.</param>
		public void CALLAZA_m_SortTable996(SAPbouiCOM.Matrix callaza_a_sboMatrix996, SAPbouiCOM.UserDataSource callaza_a_sboUDS1, SAPbouiCOM.UserDataSource callaza_a_sboUDS2 ) {

			try {
				// Builds a DataTable sort expression from the sort dialog's rows, reorders the
				// table and refills the invoices matrix. The form stays frozen throughout and is
				// unfrozen in finally, even on error.
				callaza_i_sboForm.Freeze( true );
				string callaza_l_sExpression = "";
				int callaza_l_iMatrixRowCount = callaza_a_sboMatrix996.RowCount;
				string callaza_l_sAlias, callaza_l_sOrder;
				// The first valid value of the dialog's column 1 means no column was chosen; rows
				// with that value, or with an empty one, are skipped.
				SAPbouiCOM.ValidValues callaza_l_svvSorting = callaza_a_sboMatrix996.Columns.Item(1).ValidValues;
				for ( int i = 1; i <= callaza_l_iMatrixRowCount; i++ ) {
					callaza_a_sboMatrix996.GetLineData( i );
					if ( callaza_a_sboUDS1.ValueEx != "" && callaza_a_sboUDS1.ValueEx != callaza_l_svvSorting.Item(0).Value ) {
						// Each dialog row names a column of the invoices matrix, and that column's
						// data-bind alias is the DataTable column used in the expression.
						callaza_l_sAlias = callaza_i_sboMatrixFakt.Columns.Item( callaza_a_sboUDS1.ValueEx ).DataBind.Alias;
						// "2" in the second data source means descending; anything else means
						// ascending. Rows Col1/1 and Col9/2 with aliases A and B give "A ASC,B
						// DESC," before the trailing comma is removed.
						callaza_l_sOrder = (callaza_a_sboUDS2.ValueEx == "2" ? "DESC" : "ASC");
						callaza_l_sExpression += callaza_l_sAlias + " " + callaza_l_sOrder + ",";
					}
				 }
				 // If no row chose a column, the expression is empty and Substring gets a negative
				 // length. The catch then shows the error and the matrix is left unchanged.
				 callaza_l_sExpression = callaza_l_sExpression.Substring( 0, callaza_l_sExpression.Length - 1 );
				 // The filter "1=1" keeps every row. The sorted rows are copied into a new table
				 // that replaces the field, so the matrix refill shows the new order.
				 callaza_i_draMatrixFakt = callaza_i_dtMatrixFakt.Select( "1=1", callaza_l_sExpression );
				 callaza_i_dtMatrixFakt = callaza_i_draMatrixFakt.CopyToDataTable();
				 CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable( callaza_i_sboForm, ref callaza_i_sboMatrixFakt, ref callaza_i_dtMatrixFakt, true );
				 callaza_i_clsMatrixFakt = base.CALLAZA_p_Matrixes[callaza_i_sMatrixFakt];

			}
			catch (Exception exc) {
				callaza_i_sboApplication.MessageBox(exc.Message, 1, "", "", "");
			}
			finally {
				callaza_i_sboForm.Freeze( false );
				callaza_i_sboForm.Update();
			}
		}

		#endregion

	}
}
