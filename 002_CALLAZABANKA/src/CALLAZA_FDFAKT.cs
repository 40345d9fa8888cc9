using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using SAPbouiCOM;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
	/// <summary>
	/// Optimalizacia faktoringovych pohladavok - Trieda pracovneho okna 
	/// </summary>
	public class CALLAZA_FDFAKT : CALLAZA.Base.Form.CALLAZA_Form
	{
		//---------------------------------------------------------------------------
		// KONSTANTY
		//---------------------------------------------------------------------------
		
		private string callaza_i_sFormName = "CALLAZA_FDFAKT";				// Meno pracovneho okna
		private CALLAZA_AddOn callaza_i_clsAddOn;							// Trieda doplnku

		private const int FORM_FIND_MODE_FIND = 0;					// Vyhladavanie
		private const int FORM_FIND_MODE_FIRST = 1;					// Pohyb po zaznamoch
		private const int FORM_FIND_MODE_OK = 2;					// Zaznam najdeny
		private const int FORM_FIND_MODE_FIND_CANCEL = 3;			// Zrusenie vyhladavania
		private const int FORM_RESET_FINDR = 6;						// Reset po formulari 99FINDR


		//---------------------------------------------------------------------------
		// DEKLARACIE PREMENNYCH VEREJNE POUZITELNYCH V TEJTO TRIEDE
		//---------------------------------------------------------------------------

		private string callaza_i_sErrMsg = string.Empty;								// Systemova chyba
		private const string callaza_i_sUDO = "WELRILIO_BFAKT";							// Klic casto pouzivaneho UDO v hlavnej tabulke

		private SAPbouiCOM.ComboBox			callaza_i_sboComboBoxSeries;				// Combobox pre sériu UDO	
		private SAPbouiCOM.Item				callaza_i_sboItemSeries;					// Pole - Seria dokladu	
		private SAPbouiCOM.Item				callaza_i_sboItemSeriesName;				// Pole - Nazov serie dokladu			
		private string						callaza_i_sManualSeriesName = "";			// Nazov MANUAL serie dokladu
		private SAPbouiCOM.ComboBox			callaza_i_sboComboBoxStatus;				// ComboBox pre status UDO				
		private ArrayList					callaza_i_alSeries = new ArrayList();		// Zoznam priradenych serii UDO	
		private ArrayList					callaza_i_alStatus = new ArrayList();		// Zoznam kľúčov pre stav UDO	
		private bool						callaza_i_bUpdated = false;					// Indikátor - Zmena udajov formulara - aktualizacia		
		private string						callaza_i_sLastDocEntry = "";				// Interny klic noveho alebo updatnuteho UDO				
		private bool						callaza_i_bFindActivated = false;			// Indikator - Aktivovanie Vyhladavacieho formulara
		private bool						callaza_i_bFindSelected = false;			// Indikator - Select na Vyhladavacom formulari
		private bool						callaza_i_bFindCanceled = false;			// Indikator - Cancel na Vyhladavacom formulari
		private bool						callaza_i_bEndCFL = false;					// Indikator - Endin PC roznych CFL
		private bool						callaza_i_bDataAddStart = false;			// Indikator - Priznak: Umoznuje Pridavanie novych zaznamov	
		private bool						callaza_i_bDataAdded = false;				// Indikator - Priznak: Pridane nove zaznamy			
		private ChooseFromList				callaza_i_sboCFL_CC;						// CFL odberatela
		private ChooseFromList				callaza_i_sboCFL_CN;						// CFL nazvu odberatela
		private ChooseFromList				callaza_i_sboCFL_FPPAcct;					// CFL  cislo uctu Faktor - Postupny ===> Pohladavky (aktivny)
		private ChooseFromList				callaza_i_sboCFL_FOPAcct;					// CFL  cislo uctu Faktor - Odpisovy  ===> Pohladavky (pasivny)
		private string						callaza_i_sMenuCALLAZA_1294 = "";				// Text kontextoveho menu 1294
		private string						callaza_i_sMenuCALLAZA_1293 = "";				// Text kontextoveho menu 1293

		private const string				callaza_i_sMatrix = "CALLAZA_MRIAD";			// Meno Matrixu (hlasky)
		private SAPbouiCOM.Item				callaza_i_sboItemMatrix;					// Matrix - CALLAZA_MRIAD (hlasky)	
		private SAPbouiCOM.Matrix			callaza_i_sboMatrix;						// Matrix - CALLAZA_MRIAD (hlasky)
		private int							callaza_i_iMatrixRow;						// Cislo riadka na matrix-e
		private int							callaza_i_iMatrixMaxId;						// Najvyssie LineId riadkov matrixu

		private bool						callaza_i_bFHIV;							// Priznak: Naprogramovane FHIV
		private SAPbouiCOM.DBDataSource		callaza_i_sboDBDataSourceFAKT;				// Datasource 1 (SAP B1)
		private SAPbouiCOM.DBDataSource		callaza_i_sboDBDataSourceFAKT1;				// Datasource 2 (SAP B1)

		private bool						callaza_i_bFVFAKTActivated = false;			// Priznak: Aktivovany formular FVFAKT
		private bool						callaza_i_bFVFAKTSelected = false;			// Priznak: Formular FVFAKT vrati vyber
		private System.Data.DataTable		callaza_i_dtDocList;						// Doklady pre faktoring			
		private string						callaza_i_sFPPAC = "";						// Cislo uctu aktivneho (postupneho) faktoringu
		private string						callaza_i_sFOPAC = "";						// Cislo uctu pasivneho (odpisoveho) faktoringu

		private bool						callaza_i_bF120060803Activated = false;		// Priznak: Aktivovany formular 120060803
		private bool						callaza_i_bF120060803Selected = false;		// Priznak: Formular 120060803 vrati vyber
		private bool						callaza_i_bF120060805Activated = false;		// Priznak: Aktivovany formular 120060805
		private bool						callaza_i_bF120060805Selected = false;		// Priznak: Formular 120060805 vrati vyber
		private System.Collections.Hashtable callaza_i_htParams = new System.Collections.Hashtable();		// Spolocne premenne - Hlavny vs. Interny formular

		private bool						callaza_i_bF10000006Activated = false;		// Priznak: Aktivovany formular 10000006
		private bool						callaza_i_bF10000006Selected = false;		// Priznak: Formular 10000006 vrati vyber

		private System.Data.DataTable		callaza_i_dtF184F = new System.Data.DataTable();	// Doklady pre formular 99184 (Uverejnit DPH)
		private System.Data.DataTable		callaza_i_dtF184D = new System.Data.DataTable();	// Riadkove doklady pre formular 99184 (Uverejnit DPH)
		private bool						callaza_i_bF184Activated13 = false;			// Priznak: Aktivovany formular 99184 pre Faktury
		private bool						callaza_i_bF184Activated14 = false;			// Priznak: Aktivovany formular 99184 pre Dobropisy
		private bool						callaza_i_bF184Activated165 = false;		// Priznak: Aktivovany formular 99184 pre Storna
		private bool						callaza_i_bF184Selected13 = false;			// Priznak: Formular 99184 vrati vyber pre Faktury
		private bool						callaza_i_bF184Selected14 = false;			// Priznak: Formular 99184 vrati vyber pre Dobropisy
		private bool						callaza_i_bF184Selected165 = false;			// Priznak: Formular 99184 vrati vyber pre Storna
		private System.Data.DataRow			callaza_i_drF184F = null;					// Zaznam z datatable-u callaza_i_dtF184F

		private string						callaza_i_sParamGET = "";					// Spolocny parameter --> Na formulari 99GET, 99184 je k dispozicii v hlavnom okne
		private bool						callaza_i_bActivatedGET = false;			// Priznak: Aktivovany formular 99GET
		private bool						callaza_i_bSelectedGET = false;				// Priznak: Formular 99GET vrati vyber
		private bool						callaza_i_bCanceledGET = false;				// Priznak: Formular 99GET vrati storno

		private System.Collections.Hashtable callaza_i_htParamsFINDR = new System.Collections.Hashtable();		// Spolocne parametre pre formular 99FINDR (Findr)
		private bool						callaza_i_bFINDRInit = false;               // Priznak: Inicializacii formulara 99FINDR
		private bool						callaza_i_bFINDRActivated = false;          // Priznak: Aktivovany formular 99FINDR
		private bool						callaza_i_bFINDRSelected = false;           // Priznak: Vrati vyber
		private bool						callaza_i_bFINDRCanceled = false;           // Priznak: Vrati storno
		private string						callaza_i_sFINDRFormUID = "";				// UID formulara 99FINDR   

		private CALLAZA_SAPMENU					callaza_i_clsSAPMENU;						// Zdrojova trieda
		private string						callaza_i_sSelectHeadOK = "";				// Vyber: Select pre hlavicku UDO
		private string						callaza_i_sSelectLinesOK = "";				// Vyber: Select pre riadky UDO
		private string						callaza_i_sSelectLinesOKID = "";			// Vyber: Select pre urcenie MaxID
		private string						callaza_i_sSelectHeadAdd = "";				// Vyber: Select pre celkova sumu v zozname faktur
		private string						callaza_i_sSelectLinesAdd = "";				// Vyber: Select pre vyber faktur
		private string						callaza_i_sSelectDefaultSeries = "";		// Vyber: Select pre urcenie standardnej serie UDO
		private string						callaza_i_sSelectAnySeries = "";			// Vyber: Select pre vyber aktualnej serie UDO
		private string						callaza_i_sSelectObjectName = "";			// Vyber: Select pre vyber nazvu zobrazeneho v ErrMsg
		private string						callaza_i_sSelectLastDoc = "";				// Vyber: Select pre urcenie posledneho pridaneho dokladu
		private string						callaza_i_sSelectLastDocEntry = "";			// Vyber: Select pre urcenie posledneho pridaneho dokladuu
		private string						callaza_i_sSelectDuplDocNum = "";			// Vyber: Select pre kontrolu duplicitneho cisla dokladu UDO v rucnom cislovani
		private string						callaza_i_sSelectFaktorAccount = "";		// Vyber: Select pre urcenie uctu faktoringu
		private string						callaza_i_sSelectOPAccount = "";			// Vyber: Select pre urcenie uctu z pociatocneho dokladu
		private string						callaza_i_sSelectFSO = "";					// Vyber: Select pre urcenie faktor skupiny
		private string						callaza_i_sSelectInfoF184F = "";			// Vyber: Select pre hlavicku tlace F184
		private string						callaza_i_sSelectInfoF184D = "";			// Vyber: Select pre riadky tlace F184
		private string						callaza_i_sSelectDocDates = "";				// Vyber: Select pre urcenie datumov v zmysle SAP pre doklady v F184
		private string						callaza_i_sSelectFindRows = "";				// Vyber: Select pre dodatocne informacie pre formular 99FINDR
		private string						callaza_i_sSelectFaktorLayout = "";			// Vyber: Select pre vyber nazvu reportu pre faktoring odberatela

		private string						callaza_i_sRptName = "";							// Nazov reportu pre tlac
		private string						callaza_i_sRptLocation = "";						// Cesta k sablone pre tlac
		private System.Collections.Hashtable callaza_i_htRptParams = new System.Collections.Hashtable();		// Parametre pre tvorbu reportu

		#region *** PROPERTIES ***

		/// <summary>
		/// Hlavny doplnok
		/// </summary>
		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get { return callaza_i_clsAddOn; }
		}

		/// <summary>
		/// Sada biznis funkcii hlavneho doplnku
		/// </summary>
		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
		}

		/// <summary>
		/// Indikator: Aktivovany VYH formular
		/// </summary>
		public bool CALLAZA_p_FindActivated
		{
			get {return callaza_i_bFindActivated ;}
			set {callaza_i_bFindActivated = value ;}
		}

		/// <summary>
		/// Indikator: Vyber z VYH formulara
		/// </summary>
		public bool CALLAZA_p_FindSelected
		{
			set {callaza_i_bFindSelected = value ;}
		}

		/// <summary>
		/// Indikator: Cancel z VYH formulara
		/// </summary>
		public bool CALLAZA_p_FindCanceled
		{
			set {callaza_i_bFindCanceled = value ;}
		}

		/// <summary>
		/// Indikator: Endin z PC roznych CFL-ok
		/// </summary>
		public bool CALLAZA_p_EndCFL
		{
			set {callaza_i_bEndCFL = value ;}
		}

		/// <summary>
		/// Indikator: Formular 120060803
		/// </summary>
		public bool CALLAZA_p_F120060803Activated
		{
			get {return callaza_i_bF120060803Activated ;}
			set {callaza_i_bF120060803Activated = value ;}
		}

		/// <summary>
		/// Indikator: Vyber formulara 120060803
		/// </summary>
		public bool CALLAZA_p_F120060803Selected
		{
			get {return callaza_i_bF120060803Selected ;}
			set {callaza_i_bF120060803Selected = value ;}
		}

		/// <summary>
		/// Indikator: Formular 120060805
		/// </summary>
		public bool CALLAZA_p_F120060805Activated
		{
			get {return callaza_i_bF120060805Activated ;}
			set {callaza_i_bF120060805Activated = value ;}
		}

		/// <summary>
		/// Indikator: Vyber formulara 120060805
		/// </summary>
		public bool CALLAZA_p_F120060805Selected
		{
			set {callaza_i_bF120060805Selected = value ;}
		}

		/// <summary>
		/// Indikator: Formular 10000006
		/// </summary>
		public bool CALLAZA_p_F10000006Activated
		{
			get {return callaza_i_bF10000006Activated ;}
			set {callaza_i_bF10000006Activated = value ;}
		}

		/// <summary>
		/// Indikator: Vyber formulara 10000006
		/// </summary>
		public bool CALLAZA_p_F10000006Selected
		{
			get {return callaza_i_bF10000006Selected ;}
			set {callaza_i_bF10000006Selected = value ;}
		}

		/// <summary>
		/// Spolocne parametre 
		/// </summary>
		public Hashtable CALLAZA_p_Params
		{
			get {return callaza_i_htParams;}
			set {callaza_i_htParams = value;}
		}

		/// <summary>
		/// Indikator: Formulara 99184 pre Faktury
		/// </summary>
		public bool CALLAZA_p_F184Activated13
		{
			get{return callaza_i_bF184Activated13;}
		}

		/// <summary>
		/// Indikator: Formulara 99184 pre Dobropisy
		/// </summary>
		public bool CALLAZA_p_F184Activated14
		{
			get{return callaza_i_bF184Activated14;}
		}

		/// <summary>
		/// Indikator: Formulara 99184 pre Storna
		/// </summary>
		public bool CALLAZA_p_F184Activated165
		{
			get{return callaza_i_bF184Activated165;}
		}

		/// <summary>
		/// Vyber formulara  99184 pre Faktury
		/// </summary>
		public bool CALLAZA_p_F184Selected13
		{
			get{return callaza_i_bF184Selected13;}
			set{callaza_i_bF184Selected13 = value;}
		}

		/// <summary>
		/// Vyber formulara  99184 pre Dobropisy
		/// </summary>
		public bool CALLAZA_p_F184Selected14
		{
			get{return callaza_i_bF184Selected14;}
			set{callaza_i_bF184Selected14 = value;}
		}

		/// <summary>
		/// Vyber formulara  99184 pre Storna
		/// </summary>
		public bool CALLAZA_p_F184Selected165
		{
			get{return callaza_i_bF184Selected165;}
			set{callaza_i_bF184Selected165 = value;}
		}

		/// <summary>
		/// Zaznam z datatable-u callaza_i_dtF184F
		/// </summary>
		public System.Data.DataRow CALLAZA_p_F184F
		{
			get{return callaza_i_drF184F;}
		}

		/// <summary>
		/// callaza_i_dtF184D
		/// </summary>
		public System.Data.DataTable CALLAZA_p_F184D
		{
			get{return callaza_i_dtF184D;}
		}
	
		/// <summary>
		/// Indikator: Aktivovany formular FVFAKT
		/// </summary>
		public bool CALLAZA_p_FVFAKTActivated
		{
			set {callaza_i_bFVFAKTActivated = value ;}
		}

		/// <summary>
		/// Indikator: Vyber z formulara FVFAKT
		/// </summary>
		public bool CALLAZA_p_FVFAKTSelected
		{
			get {return callaza_i_bFVFAKTSelected ;}
			set {callaza_i_bFVFAKTSelected = value ;}
		}

		/// <summary>
		/// Doklady pre faktoring
		/// </summary>
		public System.Data.DataTable CALLAZA_p_DocList
		{
			set {callaza_i_dtDocList = value ;}
		}

		/// <summary>
		/// Spolocny parameter --> Na formulari 99GET, 99184 je k dispozicii v hlavnom okne
		/// </summary>
		public string CALLAZA_p_ParamGET
		{
			get {return callaza_i_sParamGET ;}
			set {callaza_i_sParamGET = value ;}
		}

		/// <summary>
		/// Indikator: Aktivoany formular 99GET
		/// </summary>
		public bool CALLAZA_p_ActivatedGET
		{
			get {return callaza_i_bActivatedGET ;}
			set {callaza_i_bActivatedGET = value ;}
		}

		/// <summary>
		/// Indikator: Formular 99GET vrati vyber
		/// </summary>
		public bool CALLAZA_p_SelectedGET
		{
			set {callaza_i_bSelectedGET = value ;}
		}

		/// <summary>
		/// Indikator: Formular 99GET vrati storno
		/// </summary>
		public bool CALLAZA_p_CanceledGET
		{
			set {callaza_i_bCanceledGET = value ;}
		}

		/// <summary>
		/// Spolocne parametre pre formular 99FINDR (Findr)
		/// </summary>
		public Hashtable CALLAZA_p_ParamsFINDR
		{
			get {return callaza_i_htParamsFINDR;}
			set {callaza_i_htParamsFINDR = value;}
		}

		/// <summary>
		/// Indikator: Inicializacia formulara 99FINDR
		/// </summary>
		public bool CALLAZA_p_FINDRInit
		{
			set {callaza_i_bFINDRInit = value ;}
		}

		/// <summary>
		/// Indikator: Aktivovany formular 99FINDR
		/// </summary>
		public bool CALLAZA_p_FINDRActivated
		{
			get {return callaza_i_bFINDRActivated ;}
			set {callaza_i_bFINDRActivated = value ;}
		}

		/// <summary>
		/// Indikator: Vrati vyber
		/// </summary>
		public bool CALLAZA_p_FINDRSelected
		{
			set {callaza_i_bFINDRSelected = value ;}
		}

		/// <summary>
		/// Indikator: Vrati storno
		/// </summary>
		public bool CALLAZA_p_FINDRCanceled
		{
			set {callaza_i_bFINDRCanceled = value ;}
		}

		/// <summary>
		/// UID formulara 99FINDR   
		/// </summary>
		public string CALLAZA_p_FINDRFormUID
		{
			set {callaza_i_sFINDRFormUID = value ;}
		}

	
		#endregion

		#region *** CONSTRUCTOR ***

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="callaza_a_clsAddOn">Trieda doplnku</param>
		/// <param name="callaza_a_sFormName">Meno vytvaraneho formulara</param>
		/// <param name="callaza_a_ParentObject">Rodicovsky objekt</param>
		public CALLAZA_FDFAKT(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base((CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			//inicializacia doplnku
			callaza_i_clsAddOn = callaza_a_clsAddOn;
		    //inicializacia parenta
			if((CALLAZA_p_ParentObject != null) && (CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_SAPMENU"))
			{
				callaza_i_clsSAPMENU = (CALLAZA_SAPMENU)CALLAZA_p_ParentObject;
			}

			//----------------
			// Zdroj pre vyber
			//----------------
			callaza_i_sSelectHeadOK = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
			callaza_i_sSelectLinesOK = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
			callaza_i_sSelectLinesOKID = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
			callaza_i_sSelectHeadAdd = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
			callaza_i_sSelectLinesAdd = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
			callaza_i_sSelectDefaultSeries = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
			callaza_i_sSelectAnySeries = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 8);
			callaza_i_sSelectObjectName = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
			callaza_i_sSelectLastDoc = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 10);
			callaza_i_sSelectLastDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
			callaza_i_sSelectDuplDocNum = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 12);
			callaza_i_sSelectFaktorAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 21);
			callaza_i_sSelectOPAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 22);
			callaza_i_sSelectFSO = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 23);
			callaza_i_sSelectInfoF184F = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 24);
			callaza_i_sSelectInfoF184D = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 25);
			callaza_i_sSelectDocDates = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 26);
			callaza_i_sSelectFindRows = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 27);
			callaza_i_sSelectFaktorLayout = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 28);
		}
		
		#endregion

		#region *** SBO EVENTS ***

		/// <summary>
		/// Procedura pre udalost Okno: Zobrazit
		/// </summary>
		protected override void CALLAZA_m_FormLoadEvent()
		{
			CALLAZA_m_LoadForm();
			base.CALLAZA_m_FormLoadEvent();
		}
		
		/// <summary>
		/// Udalost: Pravy klik mysi pred uskutocnenim akcie
		/// </summary>
		/// <param name="ContextMenuInfo">Informacia pre kontextove menu</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
		{
			if(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_OK_MODE)
			{
				if (ContextMenuInfo.ColUID == "Col0") 
				{
					string callaza_l_sItemUID = ContextMenuInfo.ItemUID;
					if(callaza_l_sItemUID==callaza_i_sMatrix)
					{
						// Reconciliation is offered only without FHIV, on a row that is not
						// reconciled yet and has a non-zero Col7 balance.
						if((!callaza_i_bFHIV)
							&&
							(callaza_i_sboMatrix.RowCount > 0)
							&&
							(ContextMenuInfo.Row <= callaza_i_sboMatrix.RowCount)
							&&
							(ContextMenuInfo.Row > 0)
							&&
							(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_ReconNum", ContextMenuInfo.Row) == "")
							&&
							(base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "Col7", ContextMenuInfo.Row))) != 0)
							)
						{
							base.CALLAZA_m_CreateContextMenu("CALLAZA_1294", callaza_i_sMenuCALLAZA_1294, true);
						}
						// Reversal is offered only on a reconciled row that does not yet have a
						// reversal entry (U_CTransId).
						if((callaza_i_sboMatrix.RowCount > 0)
							&&
							(ContextMenuInfo.Row <= callaza_i_sboMatrix.RowCount)
							&&
							(ContextMenuInfo.Row > 0)
							&&
							(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_ReconNum", ContextMenuInfo.Row) != "")
							&&
							(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_CTransId", ContextMenuInfo.Row) == "")
							)
						{
							base.CALLAZA_m_CreateContextMenu("CALLAZA_1293", callaza_i_sMenuCALLAZA_1293, true);
						}
					}
				}
			}
			base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);
		}

		/// <summary>
		/// Udalost: Pravy klik mysi pred uskutocnenim akcie
		/// </summary>
		/// <param name="ContextMenuInfo">Informacia pre kontextove menu</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
		{
			string callaza_l_sItemUID = ContextMenuInfo.ItemUID ;
			if(callaza_l_sItemUID==callaza_i_sMatrix)
			{
				if(!callaza_i_bFHIV)
				{
					base.CALLAZA_m_RemoveContextMenu("CALLAZA_1294");
				}
				base.CALLAZA_m_RemoveContextMenu("CALLAZA_1293");
			}
			base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);
		}

		/// <summary>
		/// Udalost pre vyber z menu: Duplikovat riadok [pred uskutocnenim]
		/// </summary>
		/// <param name="callaza_a_sboForm">Instancia handlovaneho formulara</param>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Premenna pre opatrenie systemu o spracovani udalosti</param>
		protected override void CALLAZA_m_RowDuplicate_BeforeActionTRUE(ref Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			string callaza_l_sUID= callaza_a_sboForm.Settings.MatrixUID;
			if(callaza_l_sUID==callaza_i_sMatrix)
			{
				CALLAZA_m_LinkToInternalReconciliations();
			}
			base.CALLAZA_m_RowDuplicate_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
		}					

		/// <summary>
		/// Udalost pre vyber z menu: Zmazat riadok [pred uskutocnenim]
		/// </summary>
		/// <param name="callaza_a_sboForm">Instancia handlovaneho formulara</param>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Premenna pre opatrenie systemu o spracovani udalosti</param>
		protected override void CALLAZA_m_RowDelete_BeforeActionTRUE(ref Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			string callaza_l_sUID= callaza_a_sboForm.Settings.MatrixUID;
			if(callaza_l_sUID==callaza_i_sMatrix)
			{
				CALLAZA_m_GetRemovalDate();
			}
			base.CALLAZA_m_RowDelete_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
		}


		/// <summary>
		/// Udalost pre vyber z menu: Zatvorit [pred uskutocnenim]
		/// </summary>
		/// <param name="callaza_a_sboForm">Instancia handlovaneho formulara</param>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Premenna pre opatrenie systemu o spracovani udalosti</param>
		protected override void CALLAZA_m_Close_BeforeActionTRUE(ref Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			// Closing goes ahead only for an open record shown in OK mode. Its DocEntry is kept so
			// the record can be queried again after the close.
			BubbleEvent = false;
			
			//zapamataj si otvoreny doklad
			if((callaza_a_sboForm.Mode == BoFormMode.fm_OK_MODE)
				&&
				(callaza_i_sboDBDataSourceFAKT.GetValue("Status", 0).Trim() == "O")
				)
			{
				callaza_i_sLastDocEntry = callaza_i_sboDBDataSourceFAKT.GetValue("DocEntry", 0).Trim();
				BubbleEvent = true;
			}
			if(BubbleEvent)
			{
				base.CALLAZA_m_Close_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Udalost pre vyber z menu: Zatvorit [pred uskutocnenim]
		/// </summary>
		/// <param name="callaza_a_sboForm">Instancia handlovaneho formulara</param>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Premenna pre opatrenie systemu o spracovani udalosti</param>
		protected override void CALLAZA_m_Close_BeforeActionFALSE(ref Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			Conditions sboConditions = new ConditionsClass();
			Condition sboCondition = sboConditions.Add();
			sboCondition.Alias = "DocEntry";
			sboCondition.Operation = BoConditionOperation.co_EQUAL;
			sboCondition.CondVal = callaza_i_sLastDocEntry;
			callaza_i_sboDBDataSourceFAKT.Query(sboConditions);
			CALLAZA_m_SetUserItems();

			base.CALLAZA_m_Close_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Procedura pre udalost: Aktivacia formulara - po uskutocneni akcie
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE (ref pVal, out BubbleEvent);
			
			// Every branch below runs when this window gets focus back. Each checks that a child
			// window has finished (Activated is false) and that it set Selected or Canceled, then
			// clears the flag so the action runs once.
			try
			{
				//kontrola ci sa nejedna o navrat z VYH formulara
				if((callaza_i_bFindSelected) && (!callaza_i_bFindActivated))
				{
					callaza_i_bFindSelected = false ;
					CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
				}
				else if((callaza_i_bFindCanceled) && (!callaza_i_bFindActivated))
				{
					callaza_i_bFindCanceled = false ;
					CALLAZA_m_FindReset(FORM_FIND_MODE_FIND_CANCEL);
				}

				//Endin ulozeny v PC pre CFL
				if(callaza_i_bEndCFL)
				{
					callaza_i_bEndCFL = false ;
				}

				//kontrola ci sa nejedna o navrat z formulara FVFAKT
				if((callaza_i_bFVFAKTSelected) && (!callaza_i_bFVFAKTActivated))
				{
					callaza_i_bFVFAKTSelected = false ;
					CALLAZA_m_FillMatrixFromFVFAKT();
				}

				//Reakcia od formulara 120060805
				if(callaza_i_bF120060805Selected)
				{
					callaza_i_bF120060805Selected = false;
					callaza_i_bF120060805Activated = false;
					callaza_i_bF120060803Selected = false;
					callaza_i_bF120060803Activated = false;
					CALLAZA_m_ReturnFromInternalReconciliations();
				}

				//Reakcia od formulara 99184
				if((callaza_i_bF184Activated13) || (callaza_i_bF184Activated14) || (callaza_i_bF184Activated165))
				{
					// Tlacidlo Tlac
					base.CALLAZA_p_Items["CALLAZA_BTL"].CALLAZA_m_Click();
				}

				//Reakcia od formulara 99GET
				if ((callaza_i_bSelectedGET) && (!callaza_i_bActivatedGET))
				{
					callaza_i_bSelectedGET = false ;
					CALLAZA_m_CancelInternalReconciliations();
				}
				else if ((callaza_i_bCanceledGET) && (!callaza_i_bActivatedGET))
				{
					callaza_i_bCanceledGET = false ;
					callaza_i_sParamGET = "";
				}

				//Reakcia od formulara 10000006
				if(callaza_i_bF10000006Selected)
				{
					callaza_i_bF10000006Selected = false;
					callaza_i_bF10000006Activated = false;
					CALLAZA_m_ReturnFromCancelInternalReconciliations();
				}

				//kontrola ci sa nejedna o navrat z FINDR formulara
				if((callaza_i_bFINDRSelected) && (!callaza_i_bFINDRActivated))
				{
					callaza_i_bFINDRSelected = false;
					CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
				}
				else if((callaza_i_bFINDRCanceled) && (!callaza_i_bFINDRActivated))
				{
					callaza_i_bFINDRCanceled = false;
					CALLAZA_m_FindReset(FORM_RESET_FINDR);
				}

			}
			catch
			{}
		}

		/// <summary>
		/// Udalost: Fokus 
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			//nastav triede polozku formulara s aktualnym focusom
			try
			{
				// Matrix items (CALLAZA_M...) are not in the item list, so they are skipped.
				if((CALLAZA_p_Items.Count > 0) && (pVal.ItemUID.IndexOf("CALLAZA_M") < 0))
				{
					CALLAZA_p_FocusedItem = CALLAZA_p_Items[pVal.ItemUID] ;
				}
			}
			catch
			{}
			base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Procedura pre udalost: COMBO_SELECT - po uskutocneni akcie
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				//nastav hodnotu change
				if(pVal.ItemUID.IndexOf("CALLAZA_M",0) < 0)
				{
					CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = pVal.ItemChanged;
				}

				//priznak pridavania: ak priznak este nie je nastaveny, potom nastav pre polozky, ktore nie su clickable (static text) ==> pri vybere z tychto poloziek nenastavuje priznak, pretoze dostava stale rovnaku hodnotu a metoda sa nevykonava.
				if(!callaza_i_bDataAdded)
				{
					// Once set, the added flag stays on until the form is reset. It is only set
					// while adding is allowed (DataAddStart).
					callaza_i_bDataAdded = ((callaza_i_bDataAddStart) && (pVal.ItemChanged)) ;
				}

				//daj obsluhu
				if(pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
				{
					CALLAZA_m_HandleCombo(pVal);
				}
			}
			catch
			{}
			base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE (ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Udalost: CHOOSE_FROM_LIST [po uskutocneni akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			SAPbouiCOM.IChooseFromListEvent oCFLEvento = (SAPbouiCOM.IChooseFromListEvent)pVal;
			string sCFL_ID = oCFLEvento.ChooseFromListUID;
			SAPbouiCOM.ChooseFromList oCFL = base.CALLAZA_p_SboForm.ChooseFromLists.Item(sCFL_ID);
			SAPbouiCOM.DataTable oDataTable = null;
			oDataTable = oCFLEvento.SelectedObjects;

			string val = "";
			string CFL_text = "";
			bool bDataAdded = false;

            if (oDataTable != null)
			{
				try
				{
					switch(sCFL_ID)
					{
						//odberatel
						case "CALLAZA_CFL_CC":
						case "CALLAZA_CFL_CN":
							//aktualizuj udaje
							if(pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
							{
								//podla typu hladaneho CFL-ka
								val = oDataTable.GetValue("CardCode", 0).ToString();
								CFL_text = oDataTable.GetValue("CardName", 0).ToString();

								//dotaz na nazov
								if(val != "")
								{
									try
									{
										//naplnenie datasource odberatela
										callaza_i_sboDBDataSourceFAKT.SetValue("U_CardCode", 0 , val);
										base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_CN").ValueEx = CFL_text;
									
										//data added ...
										bDataAdded = true;
									}
									finally
									{
										base.CALLAZA_p_SboForm.Update();
									}
								}
							}
							break;

						//pohladavkovy ucet faktor-u
						case "CALLAZA_CFL_FPPAC":
						case "CALLAZA_CFL_FOPAC":
							//aktualizuj udaje
							if((pVal.FormMode == (int)BoFormMode.fm_ADD_MODE) && (pVal.Row > 0))
							{
								//cislo uctu mozne dostat len z table property
								val = oDataTable.GetValue("AcctCode" , 0).ToString();

								//dotaz na nazov
								if(val != "")
								{
									try
									{
										//ak sa nejedna o prazdny riadok, tak si stiahni aktualne data na
										//aktualny riadok Matrixu
										int callaza_l_iOffset = callaza_i_sboDBDataSourceFAKT1.Offset ; 
										// The line is copied into the datasource, changed and
										// written back. Setting the offset and then restoring it
										// keeps the other rows as they were.
										callaza_i_sboMatrix.GetLineData(pVal.Row);
										callaza_i_sboDBDataSourceFAKT1.Offset = pVal.Row - 1;

										//naplnenie datasource
										callaza_i_sboDBDataSourceFAKT1.SetValue(pVal.ColUID, pVal.Row - 1 , val);
										callaza_i_sboMatrix.SetLineData(pVal.Row);

										//vratenie spat povodneho riadku v datasource
										callaza_i_sboDBDataSourceFAKT1.Offset = callaza_l_iOffset ;

										//data added ...
										bDataAdded = true;
									}
									finally
									{
										base.CALLAZA_p_SboForm.Update();
									}
								}
							}
							break;

						default:
							break;
					}
				}
				catch(Exception ex)
				{
					// chyba pocas priradenia hodnoty
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message,1, "", "", "");
				}
			}
			
			if(BubbleEvent)
			{
				base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE (ref pVal, out BubbleEvent);
			}
			
			if(!callaza_i_bDataAdded)
			{
				callaza_i_bDataAdded = (callaza_i_bDataAddStart & bDataAdded);
			}
		}

		/// <summary>
		/// Procedura pre udalost: VALIDATE - po uskutocneni akcie
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				//nastav hodnotu change
				if(pVal.ItemUID.IndexOf("CALLAZA_M",0) < 0)
				{
					CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = pVal.ItemChanged;
				}

				//priznak pridavania: ak priznak este nie je nastaveny, potom nastav pre polozky, ktore nie su clickable (static text) ==> pri vybere z tychto poloziek nenastavuje priznak, pretoze dostava stale rovnaku hodnotu a metoda sa nevykonava.
				if(!callaza_i_bDataAdded)
				{
					callaza_i_bDataAdded = ((callaza_i_bDataAddStart) && (pVal.ItemChanged)) ;
				}
			}
			catch
			{}
			base.CALLAZA_m_VALIDATE_BeforeActionFALSE (ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Udalost: MATRIX_LINK_PRESSED [po uskutocneni akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				if((pVal.ItemUID == callaza_i_sMatrix)
					&&
					(pVal.Row > 0)
					&&
					(pVal.ColUID == "U_BaseRef")
					)
				{
					string callaza_l_sBaseType = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_BaseType", pVal.Row);
					string callaza_l_sBaseEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_BaseEntr", pVal.Row);
					BoLinkedObject callaza_l_blOT;
					switch (callaza_l_sBaseType)
					{
						case "14":
							callaza_l_blOT = BoLinkedObject.lf_InvoiceCreditMemo;
							break;
						case "165":
							callaza_l_blOT = BoLinkedObject.lf_CorrectionInvoice;
							break;
						default: //13
							callaza_l_blOT = BoLinkedObject.lf_Invoice;
							break;
					}

					//naplnenie v hlavnom okne
					base.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = callaza_l_sBaseEntry;

					//zavolanie eventu
					CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(base.CALLAZA_p_SboForm, "CALLAZA_NDEB", callaza_l_blOT, callaza_l_sBaseType);
					base.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Linked);
				}
			}
			catch
			{}
			base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Udalost: CLICK [pred uskutocnenim akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			try
			{
				//aktivovanie CLIK udalosti len s priznakom Aktivita
				if(pVal.ItemUID==callaza_i_sMatrix)
				{
					if((pVal.Row > 0)
						&&
						(pVal.ColUID == "Col0")
						)
					{
						callaza_i_iMatrixRow = pVal.Row;
					}
					else if(pVal.ColUID == "Col9") 
					{
						Cells callaza_l_sboCellCol9 = callaza_i_sboMatrix.Columns.Item("Col9").Cells;
						Cells callaza_l_sboCellsReconNum = callaza_i_sboMatrix.Columns.Item("U_ReconNum").Cells;
						Cells callaza_l_sboCellCol7 = callaza_i_sboMatrix.Columns.Item("Col7").Cells;
						Cells callaza_l_sboCellsMessage = callaza_i_sboMatrix.Columns.Item("U_Message").Cells;
						CheckBox callaza_l_sboCBF = (CheckBox)callaza_l_sboCellCol9.Item(pVal.Row).Specific;
						EditText callaza_l_sboETRecon = (EditText)callaza_l_sboCellsReconNum.Item(pVal.Row).Specific;
						EditText callaza_l_sboETCredSaldo = (EditText)callaza_l_sboCellCol7.Item(pVal.Row).Specific;
						EditText callaza_l_sboETMessage = (EditText)callaza_l_sboCellsMessage.Item(pVal.Row).Specific;
						
						// A row that is already reconciled, has a zero balance or carries a
						// message may only be unticked. Ticking such a row is blocked.
						if((callaza_l_sboCBF.Checked) 
							|| 
							(callaza_l_sboETRecon.Value != "") 
							||
							(base.CALLAZA_m_ParseDecimal(callaza_l_sboETCredSaldo.Value) == 0) 
							||
							(callaza_l_sboETMessage.Value != "") 
							)
						{
							if(!callaza_l_sboCBF.Checked)
							{
								//nemoze prebehnut
								BubbleEvent = false;
							}
						}
					}
				}
			}
			catch
			{}

			if(BubbleEvent)
			{
				base.CALLAZA_m_CLICK_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Udalost: ITEM_PRESSED [po uskutocneni akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				//nastav hodnotu change
				switch(pVal.ItemUID)
				{
					//Pridat
					case "CALLAZA_BADD":
						if(pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
						{
							//pociatocne nastavenia
							callaza_i_sFPPAC = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FPPAC"].ToString();
							callaza_i_sFOPAC = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FOPAC"].ToString();
							if((callaza_i_sFPPAC != "") && (callaza_i_sFOPAC != ""))
							{
								// vycisti matrix
								callaza_i_sboMatrix.Clear();
								base.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = "0";
								
								//priprav parametre pre volany formular
								callaza_i_bFVFAKTActivated = true;
								callaza_i_bFVFAKTSelected = false;
								callaza_i_dtDocList = null; 

								//zavolaj formular FVFAKT
								base.CALLAZA_p_CallerForm = this;
								CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVFAKT",this);
							}
							else
							{
								//nie su nastavene ucty faktoringu
								callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_02");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
							}
						}
						break;

					//Ok
					case "1":
						if(pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
						{
							//posledny prazdny riadok sa nepocita
							bool callaza_l_bEmptyLast = (callaza_i_sboMatrix.RowCount == 0)
								||
								(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_BaseRef", callaza_i_sboMatrix.RowCount) == "");

							//dokontroluj pocet riadkov
							if(((callaza_l_bEmptyLast) && (callaza_i_sboMatrix.RowCount < 2))
								||
								((!callaza_l_bEmptyLast) && (callaza_i_sboMatrix.RowCount < 1))
								)
							{
								BubbleEvent = false;

								//Nie je vybrana ziadna faktura na faktoring!
								callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
								return;
							}
							else
							{
								//test povinnych poloziek
								string callaza_l_sErrMsg = "";
								BubbleEvent = base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItemsU(out callaza_l_sErrMsg);
								if(BubbleEvent)
								{
									//zmaz ake je prazdny riadok
									if(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_BaseRef", callaza_i_sboMatrix.RowCount) == "")
									{
										callaza_i_sboMatrix.DeleteRow(callaza_i_sboMatrix.RowCount);
										// The matrix row was just deleted, so RowCount now equals
										// the zero-based index of the trailing empty record in the
										// line datasource; removing that record keeps the
										// datasource and matrix the same length before the lines
										// are saved.
										callaza_i_sboDBDataSourceFAKT1.RemoveRecord(callaza_i_sboMatrix.RowCount);
									}

									//test vsetkych poloziek matrixu
									BubbleEvent = base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryColumnsU(out callaza_l_sErrMsg, callaza_i_sMatrix, false);
									if(BubbleEvent)
									{
										//kontrola a nastavenie handwritten hlavicky podla serie
										if(callaza_i_sboDBDataSourceFAKT.GetValue("Series", 0).Trim() == "-1")
										{
											//ide o rucne zadanie cislo dokladu UDO-clu
											callaza_i_sboDBDataSourceFAKT.SetValue("Handwrtten", 0, "Y");

											//skontroluj duplicitu pri zadavani cisla dokladu UDO-clu
											BubbleEvent = !CALLAZA_m_DuplDocNum(callaza_i_sboDBDataSourceFAKT.GetValue("DocNum", 0).Trim());
										}
										else
										{
											callaza_i_sboDBDataSourceFAKT.SetValue("Handwrtten", 0, "N");
										}

										if(BubbleEvent)
										{
											//Transakcia start
											try
											{
												//start transakcie
												base.CALLAZA_p_SboCompany.StartTransaction();

												//Mechanizmus ukladania UDO
												if(BubbleEvent = CALLAZA_m_ProcessJournalEntry(out callaza_l_sErrMsg))
												{
													//aktualizacia hlavneho datasource-u - Ak je mod update
													callaza_i_bUpdated = (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE);
												}
											}
											catch(Exception ex)
											{
												BubbleEvent = false;
												callaza_l_sErrMsg = ex.Message;
											}
										}
									}
								}
								// Every failed check after StartTransaction ends here. If a
								// transaction is still open it is rolled back, so no partial
								// journal entries stay behind.
								if(!BubbleEvent)
								{
									if(base.CALLAZA_p_SboCompany.InTransaction)
									{
										base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
									}
									if(callaza_l_sErrMsg != "")
									{
										CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrMsg,1, "", "", "");
									}
									return;
								}
							}
						}
						else if(pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE)
						{
							//aktualizovanie hlavneho datasource-u - ak je mode == update
							callaza_i_bUpdated = (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE);
							if(callaza_i_bUpdated)
							{
								base.CALLAZA_p_SboForm.Freeze(true);
							}
						}
						else if(pVal.FormMode == (int)BoFormMode.fm_FIND_MODE)
						{
							if((callaza_i_bFindActivated)||(callaza_i_bFINDRActivated))
							{
								base.CALLAZA_p_SboForm.Freeze(true);
							}
						}
						break;

					//Zrusit
					case "2":
						if(base.CALLAZA_p_SboCompany.InTransaction)
						{
							base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
						}
						break;

					default:
						break;
				}

			}
			catch
			{}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE (ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Udalost: ITEM_PRESSED [po uskutocneni akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				//nastav hodnotu change
				switch(pVal.ItemUID)
				{
					//Ok
					case "1":
						//aktualizovanie hlavneho datasource-u - ak je mode == add + kontrola update
						if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
						{
							if(pVal.ActionSuccess)
							{
								if(base.CALLAZA_p_SboCompany.InTransaction)
								{
									base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
								}

								// After a successful add, the newest document of the current user
								// is loaded again. A result of "0" or an empty result means
								// nothing was found, and the form starts a new blank record.
								string callaza_l_sSQL = callaza_i_sSelectLastDoc;

								callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", base.CALLAZA_p_SboCompany.UserSignature.ToString());

								callaza_i_sLastDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);
								if(callaza_i_sLastDocEntry == "0")
								{
									callaza_i_sLastDocEntry = "";
								}

								if(callaza_i_sLastDocEntry == "")
								{
									CALLAZA_m_AddFormInit();
								}
							}
							else if(base.CALLAZA_p_SboCompany.InTransaction)
							{
								base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
							}
						}

						//aktualizovanie a kontrola update
						else if ((pVal.FormMode == (int)BoFormMode.fm_OK_MODE) && (callaza_i_bUpdated))
						{
							if(pVal.ActionSuccess)
							{
								//inicializuj priznak pridavania
								callaza_i_bDataAdded = false;
								callaza_i_bDataAddStart = true;

								//prechod z Update --> Ok funguje ako prechod Find -- FindOk so svojimi default hodnotami
								CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
							}
						}

						//aktualizovanie a kontrola update - ako ked je GIV UP na Ok po chybe v ruznych validaciach
						else if ((pVal.FormMode == (int)BoFormMode.fm_OK_MODE) && (!callaza_i_bUpdated))
						{
							CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
						}

						//neuspesny update - vypni freeze
						else if ((pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE) && (!pVal.ActionSuccess))
						{
							base.CALLAZA_p_SboForm.Freeze(false);
							base.CALLAZA_p_SboForm.Update();
						}

						//RESET formularu do najdeneho stavu - Toto treba volat aj ked ziadne zaznamy netrafilo
						else if (pVal.FormMode == (int)BoFormMode.fm_FIND_MODE)
						{
							if((callaza_i_bFindActivated)||(callaza_i_bFINDRActivated))
							{
								//ak nebol stlaceny CANCEL
                                if (!pVal.Action_Success)
								{
									//Cancel - vypni freeze
									base.CALLAZA_p_SboForm.Freeze(false);
									base.CALLAZA_p_SboForm.Update();
								}
							}
						}
                        callaza_i_bUpdated = false;
						break;

					//Dalsie moznosti vyhladavania
					case "CALLAZA_BFINDR":  //tlacidlo vyhladavania
						if((pVal.FormMode == (int)BoFormMode.fm_OK_MODE) && (!callaza_i_bFINDRInit))
						{
							callaza_i_bFINDRInit = true;

							//prepni formular do modu vyhladavania
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");

							//priprav parametre pre volany formular
							base.CALLAZA_p_CallerForm = this;
							// FINDR gets the form, the key item, a click target, the row select
							// and the matrix column captions it uses for display.
							callaza_i_htParamsFINDR.Clear();
							callaza_i_htParamsFINDR.Add("FORM" , base.CALLAZA_p_SboForm);
							callaza_i_htParamsFINDR.Add("KEY" , "CALLAZA_EDN");
							callaza_i_htParamsFINDR.Add("CLICK" , "1");
							callaza_i_htParamsFINDR.Add("SELECT" , callaza_i_sSelectFindRows.Replace("callaza_parameter5", CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency));
							callaza_i_htParamsFINDR.Add("F1L" , (callaza_i_sboMatrix.Columns.Item("Col1").TitleObject.Caption));
							callaza_i_htParamsFINDR.Add("F2L" , (callaza_i_sboMatrix.Columns.Item("Col2").TitleObject.Caption));
							callaza_i_htParamsFINDR.Add("F3L" , (callaza_i_sboMatrix.Columns.Item("U_BaseRef").TitleObject.Caption));
							callaza_i_htParamsFINDR.Add("F4L" , (callaza_i_sboMatrix.Columns.Item("U_Comment").TitleObject.Caption));
							
							//zavolaj formular 99FINDR
							CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FINDR",this, false);
						}
						break;

					//Tlac
					case "CALLAZA_BZOZ":  //tlacidlo tlace
						if(pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
						{
							try
							{
								//najdi nazov reportu podla Odberatela
								string sSQL = callaza_i_sSelectFaktorLayout;
								// The report name set for the customer may end in .rpt, which is
								// removed. With no name set, the report "Faktor" is used.
								sSQL = sSQL.Replace("callaza_parameter1" , CALLAZA_m_SqlValue(callaza_i_sboDBDataSourceFAKT.GetValue("U_CardCode", 0).Trim()));
								callaza_i_sRptName = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSQL);
								if(callaza_i_sRptName == "")
								{
									callaza_i_sRptName = "Faktor";
								}
								else if(callaza_i_sRptName.ToLower().EndsWith(".rpt"))
								{
									callaza_i_sRptName = callaza_i_sRptName.Substring(0, callaza_i_sRptName.Length - 4);
								}
								callaza_i_sRptLocation = "";

								//priprava tlace
								callaza_i_htRptParams = new Hashtable();
                                callaza_i_htRptParams.Add("DocNum", callaza_i_sboDBDataSourceFAKT.GetValue("DocNum", 0).Trim());

								//priprava STAThread
								Thread callaza_l_thPrint = new Thread(new ThreadStart(CALLAZA_m_ThreadTlac));
								callaza_l_thPrint.SetApartmentState(ApartmentState.STA);
								callaza_l_thPrint.Start(); //zavolanie tlace
							}
							catch(System.Exception ex)
							{
								base.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message ,1, "", "", "");
							}
						}
						break;

					//Tlac faktur
					case "CALLAZA_BTL":  //tlacidlo tlac faktury
						if(pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
						{
							try
							{
								string sSQL;
								//zisti data pre F184 
								if((!callaza_i_bF184Activated13)&&(!callaza_i_bF184Activated14)&&(!callaza_i_bF184Activated165))
								{
									sSQL = callaza_i_sSelectInfoF184F.Replace("callaza_parameter1" , callaza_i_sboDBDataSourceFAKT.GetValue("DocEntry", 0).Trim());
									callaza_i_dtF184F = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSQL);
								}

								if(callaza_i_dtF184F.Rows.Count > 0)
								{
									string callaza_l_sDocType = "";
									if((!callaza_i_bF184Activated13)&&(!callaza_i_bF184Activated14)&&(!callaza_i_bF184Activated165))
									{
										callaza_l_sDocType = "13"; //faktura
										callaza_i_bF184Activated13 = true;
									}
									else if ((callaza_i_bF184Activated13)&&(!callaza_i_bF184Activated14)&&(!callaza_i_bF184Activated165))
									{
										callaza_l_sDocType = "14"; //dobropis
										callaza_i_bF184Activated14 = true;
									}
									else if ((callaza_i_bF184Activated13)&&(callaza_i_bF184Activated14)&&(!callaza_i_bF184Activated165))
									{
										callaza_l_sDocType = "165"; //storno
										callaza_i_bF184Activated165 = true;
									}
								
									foreach (System.Data.DataRow dr in callaza_i_dtF184F.Rows)
									{
										if(dr["BaseType"].ToString() == callaza_l_sDocType)
										{
											//pre prvy vyskyt pozadovanej faktury vola form-u pre TLAC F184
											//zisti data pre F184 Riadky Faktury
											sSQL = callaza_i_sSelectInfoF184D.Replace("callaza_parameter1" , callaza_i_sboDBDataSourceFAKT.GetValue("DocEntry", 0).Trim());
											sSQL = sSQL.Replace("callaza_parameter2" , callaza_l_sDocType);
											callaza_i_dtF184D = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSQL);

											if(callaza_i_dtF184D.Rows.Count > 0)
											{
												// Formular pre vstupy
												callaza_i_drF184F = dr;
												base.CALLAZA_p_CallerForm = this;
												base.CALLAZA_p_SboApplication.ActivateMenuItem("2058");
												break;
											}
										}
									}

									//po storne (posledny typ dokladu) vynuluj priznaky pre pripravu zoznamu dokumentov
									if(callaza_i_bF184Activated165)
									{
										callaza_i_bF184Activated13 = false;
										callaza_i_bF184Activated14 = false;
										callaza_i_bF184Activated165 = false;
									}
								}
							}
							catch(System.Exception ex)
							{
								base.CALLAZA_p_SboApplication.MessageBox(ex.Message,1, "", "", "");
							}
						}
						break;

					//Vyber vsetkych na stornovanie
					case "CALLAZA_BALL":
					case "CALLAZA_BNON":
						if(callaza_i_sboMatrix.RowCount > 0)
						{
							base.CALLAZA_p_SboForm.Freeze(true);

							Cells callaza_l_sboCellCol9 = callaza_i_sboMatrix.Columns.Item("Col9").Cells;
							CheckBox callaza_l_sboCBF;
							Cells callaza_l_sboCellsReconNum = callaza_i_sboMatrix.Columns.Item("U_ReconNum").Cells;
							Cells callaza_l_sboCellCol7 = callaza_i_sboMatrix.Columns.Item("Col7").Cells;
							Cells callaza_l_sboCellsMessage = callaza_i_sboMatrix.Columns.Item("U_Message").Cells;
							EditText callaza_l_sboETRecon;
							EditText callaza_l_sboETCredSaldo;
							EditText callaza_l_sboETMessage;
							int i = 0;
							// Rows are counted from 1 to match the matrix row numbers that
							// Cells.Item expects.
							foreach (Cell addCell in callaza_l_sboCellCol9)
							{
								i++;
								callaza_l_sboCBF = (CheckBox)addCell.Specific;
								if(pVal.ItemUID == "CALLAZA_BALL")
								{
									callaza_l_sboETRecon = (EditText)callaza_l_sboCellsReconNum.Item(i).Specific;
									callaza_l_sboETCredSaldo = (EditText)callaza_l_sboCellCol7.Item(i).Specific;
									callaza_l_sboETMessage = (EditText)callaza_l_sboCellsMessage.Item(i).Specific;

									if((!callaza_l_sboCBF.Checked) 
										&& 
										(callaza_l_sboETRecon.Value == "")
										&&
										(base.CALLAZA_m_ParseDecimal(callaza_l_sboETCredSaldo.Value) != 0) 
										&&
										(callaza_l_sboETMessage.Value == "") 
										)
									{
										callaza_l_sboCBF.Checked = true;
									}
								}
								else
								{
									if(callaza_l_sboCBF.Checked)
									{
										callaza_l_sboCBF.Checked = false;
									}
								}
							}

							base.CALLAZA_p_SboForm.Freeze(false);
							base.CALLAZA_p_SboForm.Update();
						}
						break;

					//Postup stornovania
					case "CALLAZA_BHIV":
						if((pVal.FormMode == (int)BoFormMode.fm_OK_MODE) && (callaza_i_sboMatrix.RowCount > 0))
						{
							try
							{
								// Bulk reconciliation is refused while the factor is blocked, that
								// is, after CALLAZA_m_BlokovanyFaktor saw U_Blk.
								if(!CALLAZA_p_Bussiness.CALLAZA_m_IsBlokovanyFaktor())
								{
									//zjistit kolko bunek bolo zaskrtnutych
									int i = 0;

									//definicia premennych pre hashpole
									Dictionary<string, CALLAZA_s_FHIV> callaza_l_dictFHIV = new Dictionary<string, CALLAZA_s_FHIV>();
									Cells callaza_l_sboCellCol9 = callaza_i_sboMatrix.Columns.Item("Col9").Cells;
									string callaza_l_sDateNow = callaza_i_sboDBDataSourceFAKT.GetValue("U_Date", 0).Trim();
									int j = 0;
									foreach (Cell addCell in callaza_l_sboCellCol9)
									{
										j++;
										if(((CheckBox)addCell.Specific).Checked)
										{
											callaza_i_sboDBDataSourceFAKT1.Offset = j - 1;
											callaza_i_sboMatrix.GetLineData(j);

											//priprava pre hash-pole
											CALLAZA_s_FHIV callaza_l_sFHIV = new CALLAZA_s_FHIV();
											callaza_l_sFHIV.OdberCC = base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CC").ValueEx;
											callaza_l_sFHIV.BaseType = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseType", j - 1).Trim();
											callaza_l_sFHIV.Typ = base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Typ").ValueEx;
											callaza_l_sFHIV.BaseRef = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseRef", j - 1).Trim();
											callaza_l_sFHIV.BaseEntr = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseEntr", j - 1).Trim();
											callaza_l_sFHIV.Celkom = base.CALLAZA_m_ParseDecimal(base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Celkom").ValueEx);
											callaza_l_sFHIV.Mena = base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Mena").ValueEx;
											callaza_l_sFHIV.TransId = callaza_i_sboDBDataSourceFAKT1.GetValue("U_TransId", j - 1).Trim();
											callaza_l_sFHIV.Date = callaza_l_sDateNow;
											// LineId is the key. Because each row appears once,
											// Add cannot fail on a duplicate key here.
											callaza_l_dictFHIV.Add(callaza_i_sboDBDataSourceFAKT1.GetValue("LineId", j - 1).Trim(), callaza_l_sFHIV);
											i++;
										}
									}

									if(i > 0)
									{
										//hromadne interne zuctovanie vybratych riadkov
										CALLAZA_p_Bussiness.CALLAZA_m_BulkInternalReconciliations(callaza_i_sboDBDataSourceFAKT.GetValue("DocEntry", 0).Trim(), 
                                                                                          callaza_i_sboDBDataSourceFAKT.GetValue("DocNum", 0).Trim(),
																						  callaza_l_dictFHIV, base.CALLAZA_p_SboForm);
									}
								}
								else
								{
									callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
									CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
								}
							}
							catch(System.Exception ex)
							{
								base.CALLAZA_p_SboApplication.MessageBox(ex.Message,1, "", "", "");
							}
						}
						break;

					default:
						break;
				}
			}
			catch
			{}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);

			//refresh pri preruseni procesu
			try
			{
				// A remembered DocEntry means a record was just saved or closed. It is queried
				// again so the form shows what was stored.
				if(callaza_i_sLastDocEntry != "")
				{
					//priprav priznak pridavania
					callaza_i_bDataAdded = false;
					callaza_i_bDataAddStart = true;

					//zavolaj query
					Conditions sboConditions = new ConditionsClass();
					Condition sboCondition = sboConditions.Add();
					sboCondition.Alias = "DocEntry";
					sboCondition.Operation = BoConditionOperation.co_EQUAL;
					sboCondition.CondVal = callaza_i_sLastDocEntry;
					callaza_i_sboDBDataSourceFAKT.Query(sboConditions);

					CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
				}
			}
			catch(System.Exception ex)
			{
				callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message ,1, "OK", "", "");
			}
		}

		/// <summary>
		/// Udalost: FORM_CLOSE [po uskutocneni akcie]
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		/// <param name="BubbleEvent">Obsluha udalosti</param>
		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				//vynulovanie povodneho formulara pred zatvorenim tohto
				base.CALLAZA_p_CallerForm = null;

				//zavri nadformular
				if((callaza_i_sFINDRFormUID != "") && (!CALLAZA_m_IsClosedForm(callaza_i_sFINDRFormUID)))
				{
					base.CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFINDRFormUID).Close();
				}

				//dealokuj recordsety
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_i_dtDocList);
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_i_dtF184F);
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_i_dtF184D);
			}
			catch
			{}
			base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordAdd_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
			{
				if(CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1)
				{
					//ok mode
					base.CALLAZA_m_ModeOk();
				}
				else
				{
					BubbleEvent = false;
				}
			}
			if(BubbleEvent)
			{
				base.CALLAZA_m_RecordAdd_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Procedura pre spracovanie udalosti po spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordAdd_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			CALLAZA_m_AddFormInit();
			base.CALLAZA_m_RecordAdd_BeforeActionFALSE (ref pVal, out BubbleEvent);
		}
	
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordFind_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if((callaza_i_bDataAdded)||(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE))
			{
				BubbleEvent =CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue,1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
			}
			if(BubbleEvent)
			{
				CALLAZA_m_FindReset(FORM_FIND_MODE_FIND);
				base.CALLAZA_m_RecordFind_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}
		
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if((callaza_i_bDataAdded)||(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE))
			{
				BubbleEvent =CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue,1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
			}
			if(BubbleEvent)
			{
				CALLAZA_m_FindReset(FORM_FIND_MODE_FIRST);
				base.CALLAZA_m_RecordFirst_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}
		
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordFirst_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
			base.CALLAZA_m_RecordFirst_BeforeActionFALSE (ref pVal, out BubbleEvent);
		}
		
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if((callaza_i_bDataAdded)||(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE))
			{
				BubbleEvent =CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue,1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
			}
			if(BubbleEvent)
			{
				CALLAZA_m_FindReset(FORM_FIND_MODE_FIRST);
				base.CALLAZA_m_RecordPrevious_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordPrevious_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
			base.CALLAZA_m_RecordPrevious_BeforeActionFALSE(ref pVal,out BubbleEvent);
		}
		
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordNext_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if((callaza_i_bDataAdded)||(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE))
			{
				BubbleEvent =CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue,1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
			}
			if(BubbleEvent)
			{
				CALLAZA_m_FindReset(FORM_FIND_MODE_FIRST);
				base.CALLAZA_m_RecordNext_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordNext_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
			base.CALLAZA_m_RecordNext_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		
		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordLast_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			if((callaza_i_bDataAdded)||(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE))
			{
				BubbleEvent =CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue,1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
			}
			if(BubbleEvent)
			{
				CALLAZA_m_FindReset(FORM_FIND_MODE_FIRST);
				base.CALLAZA_m_RecordLast_BeforeActionTRUE (ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Procedura pre spracovanie udalosti pred spustenim metody pre vyber polozky dopravneho menu
		/// </summary>
		/// <param name="pVal">Trieda obsahujuca informacie o udalosti</param> 
		/// <param name="BubbleEvent">Indikator, ktory urcuje, ci zdroj udalosti uvedej podudalost udalosti. True = vykonaj udalost.</param>
		protected override void CALLAZA_m_RecordLast_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
		{
			CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
			base.CALLAZA_m_RecordLast_BeforeActionFALSE (ref pVal, out BubbleEvent);
		}

		#endregion

		#region *** BUSSINESS ***
		/// <summary>
		/// Metoda:    Obsluhy pri spusteni
		/// </summary>
		private void CALLAZA_m_LoadForm()
		{
			//kontrolna inicializacia hodnot pri otvoreni okna
			try
			{
				// nastavenie focusu v okne
				CALLAZA_p_AddOn.CALLAZA_m_SetFormFocus(callaza_i_sFormName, base.CALLAZA_p_Items["CALLAZA_EFOCUS"]);

				//browse by
				base.CALLAZA_p_SboForm.DataBrowser.BrowseBy = "CALLAZA_EDN"; //1.pole podla sekvencie na hlavnom dialogu

				//aktualizacia premennych UI
				callaza_i_sboItemMatrix = base.CALLAZA_p_SboForm.Items.Item(callaza_i_sMatrix);
				callaza_i_sboMatrix = (Matrix)callaza_i_sboItemMatrix.Specific;
			
				//aktualizacia premennych Datasource-ov
				callaza_i_sboDBDataSourceFAKT = base.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("@WELRILIO_BFAKT");
				callaza_i_sboDBDataSourceFAKT1 = base.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("@WELRILIO_BFAKT1");

				//naplnenie comboboxu "Series" zoznamom serii UDO
				callaza_i_sManualSeriesName = CALLAZA_p_Bussiness.CALLAZA_m_ManualSeriesName();
				callaza_i_sboItemSeries = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSER");
				callaza_i_sboItemSeriesName = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESERN");
				callaza_i_sboComboBoxSeries = (ComboBox)callaza_i_sboItemSeries.Specific;
				callaza_i_sboComboBoxSeries.ValidValues.LoadSeries(callaza_i_sUDO, BoSeriesMode.sf_Add);
				ValidValues callaza_l_sboVV = callaza_i_sboComboBoxSeries.ValidValues;
				if(callaza_l_sboVV.Count > 0)
				{
					// The manual-numbering entry "-1" is added only when the UDO has at least one
					// series.
					callaza_i_sboComboBoxSeries.ValidValues.Add("-1" , callaza_i_sManualSeriesName); //pridaj moznost manualy c.s.
						
					//vytvorenie zoznamu kluca len pre vsetky dostupne serie
					foreach(ValidValue callaza_l_sboVValue in callaza_l_sboVV)
					{
						callaza_i_alSeries.Add(callaza_l_sboVValue.Value);
					}
				}
				
				//naplnenie comboboxu "Status" zoznamom statusov
				callaza_i_sboComboBoxStatus = (ComboBox)base.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSTAT").Specific;
				callaza_l_sboVV = callaza_i_sboComboBoxStatus.ValidValues;
				callaza_l_sboVV.Add("O", CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01"));
				callaza_l_sboVV.Add("C", CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02"));
				foreach(ValidValue callaza_l_sboVValue in callaza_l_sboVV)
				{
					callaza_i_alStatus.Add(callaza_l_sboVValue.Value);
				}

				//priprav CFL pre odberatela
				string callaza_l_sFSO = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FSO"].ToString(); //FSO - faktor skupina odberatela
				int callaza_l_iFSO = 0;
				if(callaza_l_sFSO != "")
				{
					string callaza_l_sSQL = callaza_i_sSelectFSO.Replace( "callaza_parameter1", callaza_l_sFSO);
					callaza_l_iFSO = base.CALLAZA_m_ParseInt(CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL));
				}
				ArrayList callaza_l_alCFLCond = new ArrayList();
				callaza_l_alCFLCond.Add("CardType");
				callaza_l_alCFLCond.Add(BoConditionOperation.co_EQUAL);
				callaza_l_alCFLCond.Add("C");
				callaza_l_alCFLCond.Add(BoConditionRelationship.cr_NONE);
				// With a factoring group set, the customer search also filters by GroupCode. The
				// relationship cr_AND joins it to the CardType condition.
				if(callaza_l_iFSO != 0)
				{
					callaza_l_alCFLCond.Add("GroupCode");
					callaza_l_alCFLCond.Add(BoConditionOperation.co_EQUAL);
					callaza_l_alCFLCond.Add(callaza_l_iFSO.ToString());
					callaza_l_alCFLCond.Add(BoConditionRelationship.cr_AND);
				}
				callaza_i_sboCFL_CC = CALLAZA_m_SetCFL_Item(base.CALLAZA_p_SboForm,"CALLAZA_ECC","CALLAZA_CFL_CC","2", "CardCode", callaza_l_alCFLCond);
				callaza_i_sboCFL_CN = CALLAZA_m_SetCFL_Item(base.CALLAZA_p_SboForm,"CALLAZA_ECN","CALLAZA_CFL_CN","2", "CardName", callaza_l_alCFLCond);

				//CFL pre ucet faktorova pohladavka - aktivna
				callaza_i_sboCFL_FPPAcct = base.CALLAZA_m_SetCFL_Column(base.CALLAZA_p_SboForm, callaza_i_sMatrix, "U_FPPAcct", "CALLAZA_CFL_FPPAC", "1", "AcctCode", BoConditionOperation.co_EQUAL, "Postable", "Y");

				//CFL pre ucet faktorova pohladavka - pasivna
				callaza_i_sboCFL_FOPAcct = base.CALLAZA_m_SetCFL_Column(base.CALLAZA_p_SboForm, callaza_i_sMatrix, "U_FOPAcct", "CALLAZA_CFL_FOPAC", "1", "AcctCode", BoConditionOperation.co_EQUAL, "Postable", "Y");

				//zisti pre FHIV (FHIV - flag pre vytvorenie internych zuctovani)
				callaza_i_bFHIV = (CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FHIV"].ToString() == "Y")?true:false;
				if(callaza_i_bFHIV)
				{
					callaza_i_sboMatrix.Columns.Item("Col9").Visible = true;
					callaza_i_sboMatrix.Columns.Item("U_Message").Visible = true;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BALL").Visible = true;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BNON").Visible = true;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BHIV").Visible = true;
				}
				else
				{
					callaza_i_sboMatrix.Columns.Item("Col9").Visible = false;
					callaza_i_sboMatrix.Columns.Item("U_Message").Visible = false;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BALL").Visible = false;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BNON").Visible = false;
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BHIV").Visible = false;
				}

				//menu 1294
				if(!callaza_i_bFHIV)
				{
					callaza_i_sMenuCALLAZA_1294 = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_03");
				}

				//menu 1293
				callaza_i_sMenuCALLAZA_1293 = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_04");

				//kontrola demo verzie
				if(CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg))
				{
					//naplnenie formulara a nastavenie na modu add
					CALLAZA_m_AddFormInit();
				}
				else
				{
					//zobraz chybu
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg ,1, "OK", "", "");

					//vstup pre update
					string callaza_l_sSQL = callaza_i_sSelectLastDocEntry; //VYI - nastav dalsi zaznam
					string callaza_l_sDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);

					//otestuj posledny doc entry
					if((callaza_l_sDocEntry != "") && (callaza_l_sDocEntry != "0"))
					{
						//zavolaj query
						Conditions sboConditions = new ConditionsClass();
						Condition sboCondition = sboConditions.Add();
						sboCondition.Alias = "DocEntry";
						sboCondition.Operation = BoConditionOperation.co_EQUAL;
						sboCondition.CondVal = callaza_l_sDocEntry;

						//na datasource hlavicky
						callaza_i_sboDBDataSourceFAKT.Query(sboConditions);

						//na datasource riadkov
						sboConditions = new ConditionsClass();
						sboCondition = sboConditions.Add();
						sboCondition.Alias = "DocEntry";
						sboCondition.Operation = BoConditionOperation.co_EQUAL;
						sboCondition.CondVal = callaza_l_sDocEntry;
						callaza_i_sboDBDataSourceFAKT1.Query(sboConditions);

						//vyres matrix
						callaza_i_sboMatrix.LoadFromDataSource();

						// nastav focus na formular
						if(!base.CALLAZA_p_SboForm.Selected)
						{base.CALLAZA_p_SboForm.Select();}

						//nastav formular do najdeneho stavu
						CALLAZA_m_FindReset(FORM_FIND_MODE_OK);
					}
					else
					{
						// nastav focus na formular
						if(!base.CALLAZA_p_SboForm.Selected)
						{base.CALLAZA_p_SboForm.Select();}

						//prepni formular do modu vyhladavania
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
					}
				}
			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message ,1, "OK", "", "");
			}
		}

		/// <summary>
		/// Spravuje vyber serie
		/// </summary>
		/// <param name="callaza_a_sErrorMessage">Chybove hlasenie</param>
		/// <returns>Chybu nastavi v tomto objekte</returns>
		private bool CALLAZA_m_ManageSeries(out string callaza_a_sErrorMessage)
		{
			bool callaza_l_bResult = false;
			callaza_a_sErrorMessage = "";
			System.Data.DataTable callaza_l_dtSeries = null;
			try
			{
				//------------------------------------------
				//vyselektuj prve platne cislo serie pouzivatela
				string callaza_l_sSQL = callaza_i_sSelectDefaultSeries.Replace( "callaza_parameter1", callaza_i_sUDO);
				callaza_l_sSQL = callaza_l_sSQL.Replace( "callaza_parameter2", base.CALLAZA_p_SboCompany.UserSignature.ToString());
				string callaza_l_sSeriesNum = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);
						
				//ak je zisteny kluc v kolekcii priradenych klucov, tak je hladanie velmi jednoduche ...
				if(callaza_l_sSeriesNum != "")
				{
					// The user's default series is used only if it is one of the series loaded
					// into the combo box. Otherwise the first usable series from the full list is
					// taken.
					callaza_l_bResult = callaza_i_alSeries.Contains(callaza_l_sSeriesNum);
				}
							
				//ak nebol zatial serial najdeny, potom hladaj ze zoznamu co najskor, lepsie povedane, ze ktory je mozne prvy z kolekcie klucov ...
				if(!callaza_l_bResult)
				{
					//budeme pouzivat takyto select
					callaza_l_sSQL = callaza_i_sSelectAnySeries.Replace( "callaza_parameter1", callaza_i_sUDO);

					//nacitaj zoznam serii
					callaza_l_dtSeries = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSQL);
					if ((callaza_l_dtSeries != null)&&(callaza_l_dtSeries.Rows.Count > 0))
					{
						//budeme prechadzat rowset a hladat klic kolekcie ...
						foreach(System.Data.DataRow dr in callaza_l_dtSeries.Rows)
						{
							if(callaza_i_alSeries.Contains(dr[0].ToString()))
							{
								callaza_l_sSeriesNum = dr[0].ToString();
								callaza_l_bResult = true;
								break ;
							}
						}
					}
					if(!callaza_l_bResult)
					{
						//vyselektuj meno objektu z tabulky
						callaza_l_sSQL = callaza_i_sSelectObjectName.Replace( "callaza_parameter1", callaza_i_sUDO);
						string callaza_l_sName = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);
						callaza_a_sErrorMessage = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ManageSeries_01");
						callaza_a_sErrorMessage = callaza_a_sErrorMessage + "\n (" + callaza_l_sName + ")";
					}
				}

				//nastav seriu
				if(callaza_l_bResult)
				{
					callaza_i_sboDBDataSourceFAKT.SetValue("Series", 0 , callaza_l_sSeriesNum);	
					CALLAZA_m_HandleSeries();
				}
			}
			catch(System.Exception ex)
			{
				callaza_a_sErrorMessage = ex.Message;
			}
			finally
			{
				//dealokacia
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_dtSeries);
			}
			return callaza_l_bResult;
		}

		/// <summary>
		/// Metoda: Obsluha prepinania serii UDO-u
		/// </summary>
		private void CALLAZA_m_HandleSeries()
		{
			try
			{
				//zisti vybranu hodnotu v Combobox-e
				string callaza_l_sCBSeries = callaza_i_sboComboBoxSeries.Selected.Value;
					
				//aktivita Item-u v zavislosti serie
				int callaza_l_iNextNumber;
				// Manual series: the number field is opened for input and DocNum is set to 0. Any
				// other series: the next number of that series is shown and the field is locked.
				if(callaza_l_sCBSeries == "-1")
				{
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EDN").Enabled = true;
					// 0 is a placeholder; CALLAZA_m_DuplDocNum rejects 0 at save time.
					callaza_l_iNextNumber = 0;
					base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDN";
				}
				else
				{
					base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EDN").Enabled = false;
					callaza_l_iNextNumber = base.CALLAZA_p_SboForm.BusinessObject.GetNextSerialNumber(callaza_l_sCBSeries, callaza_i_sUDO);
				}
				callaza_i_sboDBDataSourceFAKT.SetValue("DocNum", 0 , callaza_l_iNextNumber.ToString());	
			}
			catch(System.Exception ex)
			{
				callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleSeries_01");
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + ex.Message, 1, "", "", "");
			}
		}

		/// <summary>
		/// Procedura pre spracovanie poloziek ComboBoxu
		/// </summary>
		/// <param name="pVal">Premenna udalosti</param>
		private void CALLAZA_m_HandleCombo(SAPbouiCOM.ItemEvent pVal)
		{
			try
			{
				//ziskaj input value a aktualizuj combo pole v panely
				switch(pVal.ItemUID)
				{
					//combo boxy okna
					case "CALLAZA_CSER":  //serie dokladu
						//len v mode pridavania
						if (pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_ADD_MODE)
						{
							CALLAZA_m_HandleSeries();
						}
						break;

					default:
						break;
				}
			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message,1, "", "", "");
			}
		}

		/// <summary>
		/// Inicializuje formular pre novy zaznam
		/// </summary>
		private void CALLAZA_m_AddFormInit()
		{
			try
			{
				//kontrola demo verzie
				string callaza_l_sErrorMessage = "";
				if(CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_l_sErrorMessage))
				{
					//freezing ...
					base.CALLAZA_p_SboForm.Freeze(true);

					//mod
					base.CALLAZA_m_ModeAdd();
					callaza_i_bUpdated = false ;

					//initialization the data and UI	
					ArrayList callaza_l_alItemsEnable_FindNew;
					ArrayList callaza_l_alMandatoryItems_FindNew;
					foreach (CALLAZA.Base.Form.CALLAZA_Item callaza_l_clsItem in base.CALLAZA_p_Items)
					{callaza_l_clsItem.CALLAZA_p_Value = "";}  // reset poloziek
					base.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty(); // vynulovanie priznakov zmien poloziek
					base.CALLAZA_p_AdditiveValues.Clear(); // reset aditivnych poloziek

					//polozky nepristupne v mode pridavania
					callaza_l_alItemsEnable_FindNew = new ArrayList();
					callaza_l_alItemsEnable_FindNew.Add("CALLAZA_ESERN");
					callaza_l_alItemsEnable_FindNew.Add("CALLAZA_CSTAT");
					callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BTL");
					callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BZOZ");
					callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BFINDR");
					if(callaza_i_bFHIV)
					{
						//v mode pridavania nie je mozne stornovat
						callaza_i_sboMatrix.Columns.Item("Col9").Editable = false; //Stornovat
        				callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BALL");
						callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BNON");
						callaza_l_alItemsEnable_FindNew.Add("CALLAZA_BHIV");
					}

					//polozky pristupne v mode pridavania
					callaza_l_alMandatoryItems_FindNew = new ArrayList(); 
					callaza_l_alMandatoryItems_FindNew.Add("CALLAZA_CSER");
					callaza_l_alMandatoryItems_FindNew.Add("CALLAZA_EDATE");
					callaza_l_alMandatoryItems_FindNew.Add("CALLAZA_ECC");
					callaza_l_alMandatoryItems_FindNew.Add("CALLAZA_ECN");
					callaza_l_alMandatoryItems_FindNew.Add("CALLAZA_BADD");

					//zoznam povinnych poloziek
					ArrayList callaza_l_alMandatoryItems_Add = new ArrayList(); //zoznam obligatnych poloziek
					callaza_l_alMandatoryItems_Add.Add("CALLAZA_EDATE");
					callaza_l_alMandatoryItems_Add.Add("CALLAZA_ECC");
					callaza_l_alMandatoryItems_Add.Add("CALLAZA_ECN");

					//zoznam povinnych stlpcov matrixu
					ArrayList callaza_l_alMandatoryColumns = new ArrayList();

					//skontroluj a nastav hlavicku podla serie
					if(CALLAZA_m_ManageSeries(out callaza_i_sErrMsg))
					{
						//nastavenie povinnych poloziek
						CALLAZA_p_Bussiness.CALLAZA_m_SetMandatoryItems(base.CALLAZA_p_SboForm, callaza_l_alMandatoryItems_Add);
						CALLAZA_p_Bussiness.CALLAZA_m_SetMandatoryColumns(base.CALLAZA_p_SboForm, callaza_i_sMatrix, callaza_l_alMandatoryColumns);

						//nastav formular do default stavu pre ADD
						base.CALLAZA_m_SwitchItemsEnable(callaza_l_alItemsEnable_FindNew, false);
						base.CALLAZA_m_SwitchItemsEnable(callaza_l_alMandatoryItems_FindNew, true);
						callaza_i_sboItemSeries.Visible = true;
						callaza_i_sboItemSeriesName.Visible = false;

						//vycisti matrix
						callaza_i_sboMatrix.Clear();
						callaza_i_iMatrixMaxId = 0;
						CALLAZA_p_Bussiness.CALLAZA_m_MatrixSelectionModeNone(base.CALLAZA_p_SboForm, callaza_i_sMatrix);

						// nastav focus na formular
						if(!base.CALLAZA_p_SboForm.Selected)
						{base.CALLAZA_p_SboForm.Select();}

						//predvolene hodnoty
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CSTAT", "O");
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDATE", CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSAP());
						base.CALLAZA_p_Items["CALLAZA_ELC"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;

						//priprav focus
						base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_ECC";
						base.CALLAZA_p_SboForm.DefButton ="CALLAZA_BADD";
						callaza_i_bUpdated = false;

						//reset priznakov pre klicove polozky  PRE ADD_MODE
						base.CALLAZA_p_CallerForm = null;
						callaza_i_bFindActivated = false;
						callaza_i_bFindSelected = false;
						callaza_i_bFindCanceled = false; 
						callaza_i_bEndCFL = false; 
						callaza_i_sLastDocEntry = "";
						callaza_i_bFINDRInit = false;          
						callaza_i_bFINDRActivated = false;     
						callaza_i_bFINDRSelected = false;      
						callaza_i_bFINDRCanceled = false;      
						callaza_i_sFINDRFormUID = "";			

						//Freeze
						base.CALLAZA_p_SboForm.Freeze(false);
						base.CALLAZA_p_SboForm.Update();

						//ikony panela nastrojov
						base.CALLAZA_m_SwitchToolBarIcons(true, false, true, true, true, true);
					}
					else
					{
						//chyba pri hlavicke
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg ,1, "", "", "");
					}
				}
				else
				{
					//demo verzia nepovolena
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrorMessage ,1, "", "", "");

					//ikony panela nastrojov
					base.CALLAZA_m_SwitchToolBarIcons(true, false, true, true, true, true);

					//na mode OK
					base.CALLAZA_m_ModeOk();
				}

				//initialization the add data flags
				callaza_i_bDataAdded = false;
				callaza_i_bDataAddStart = true;

				//vynulovanie rowsetu v datasource1
				callaza_i_sboDBDataSourceFAKT1.Clear();
			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.ToString(),1, "", "", "");
			}
		}
		
		/// <summary>
		/// Nastavenie jednotlivych poloziek tohto formulara podla zvoleneho indexu
		/// </summary>
		/// <param name="callaza_a_iCode">Index, ktory moze nadobudat nasledujuce hodnoty.\n 
		/// 0 - FORM_FIND_MODE_FIND (vyhladavanie)\n 
		/// 1 - FORM_FIND_MODE_FIRST (pohyb po zaznamoch)\n 
		/// 2 - FORM_FIND_MODE_OK (zaznam najdeny)\n 
		/// 3 - FORM_FIND_MODE_FIND_CANCEL (zrusenie vyhladavania)\n
		/// 6 - FORM_RESET_FINDR</param>
		private void CALLAZA_m_FindReset(int callaza_a_iCode) 
		{
			//focus na nepouzivany field
			base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EFOCUS"; 
			base.CALLAZA_p_SboForm.DefButton = "1";

			//default disable items pridavacieho tlacidla
			base.CALLAZA_p_Items["CALLAZA_BADD"].CALLAZA_p_SboItem.Enabled = false;
			base.CALLAZA_p_Items["CALLAZA_ECN"].CALLAZA_p_SboItem.Enabled = false;


			//polozky pristupne len pri vyhladavani
			ArrayList callaza_l_alItemsDisable_FindCancel = new ArrayList();
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_EDN");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_ESERN");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_CSTAT");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_EDATE");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_ECC");
			CALLAZA_m_SwitchItemsEnable(callaza_l_alItemsDisable_FindCancel, callaza_a_iCode == FORM_FIND_MODE_FIND);

			//ostatne polozky, ktore sa aktivuju po vybere zaznamu
			callaza_l_alItemsDisable_FindCancel.Clear();
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BTL");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BZOZ");
			callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BFINDR");
			if(callaza_i_bFHIV)
			{
				//mozne editovat len pri najdenom zazname
				callaza_i_sboMatrix.Columns.Item("Col9").Editable = (callaza_a_iCode == FORM_FIND_MODE_OK) ? true : false; //Stornovat
				callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BALL");
				callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BNON");
				callaza_l_alItemsDisable_FindCancel.Add("CALLAZA_BHIV");
			}
			CALLAZA_m_SwitchItemsEnable(callaza_l_alItemsDisable_FindCancel, callaza_a_iCode == FORM_FIND_MODE_OK);

			//skry combobox serie, zobraz nazov serie
			callaza_i_sboItemSeries.Enabled = false;
			callaza_i_sboItemSeries.Visible = false;
			callaza_i_sboItemSeriesName.Visible = true;

			//rozdeli ostatne akcie podla indexu
			switch(callaza_a_iCode)
			{
					//FORM_FIND_MODE_FIND
				case FORM_FIND_MODE_FIND :
					//prepnutie do modu vyhladavania
					base.CALLAZA_p_SboForm.Freeze(true);
					base.CALLAZA_m_ModeFind();
					base.CALLAZA_p_CallerForm = this;

					//vytvaranie vyhladavacieho formulara
					callaza_i_bFindActivated = true;

					//priprav FINDR formulara
					if(callaza_i_bFINDRInit)
					{
						callaza_i_bFINDRActivated = true;
						callaza_i_bFindActivated = false;
					}

					//priprav priznaky pred FIND formularom
					callaza_i_bDataAdded = false;
					callaza_i_bDataAddStart = false;

					//reset na hodnoty
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECN", "");
					
					// v combobox status
					if(!callaza_i_alStatus.Contains(""))
					{
						callaza_i_sboComboBoxStatus.ValidValues.Add("", "");
						callaza_i_alStatus.Add("");
					}
					
					//priprav invisible fields
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CSTAT", "");
					callaza_i_sboComboBoxStatus.ValidValues.Remove("", BoSearchKey.psk_ByValue);
					callaza_i_alStatus.Remove("");
					
					//priprav invisible fields
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ESERN", "");

					// priprav visible fields
					base.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = "0";
					callaza_i_sboItemSeries.Enabled = true;
					callaza_i_sboItemSeries.Visible = true;
					base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDN";
					callaza_i_sboItemSeriesName.Visible = false;
					
					//Freeze
					base.CALLAZA_p_SboForm.Freeze(false);
					base.CALLAZA_p_SboForm.Update();
					break;
				
					//FORM_FIND_MODE_FIRST
				case FORM_FIND_MODE_FIRST :
					//pohyb po zaznamoch
					base.CALLAZA_p_SboForm.Freeze(true);
					callaza_i_bDataAdded = false;
					callaza_i_bDataAddStart = false;
					base.CALLAZA_m_ModeOk();
					break;
				
					//FORM_FIND_MODE_OK
				case FORM_FIND_MODE_OK :
					//priprav priznaky vyhladavania
					base.CALLAZA_p_CallerForm = null;
					callaza_i_bFindActivated = false;
					callaza_i_bFindSelected = false;
					callaza_i_bFindCanceled = false;

					//priprav priznaky FINDR formulara
					if(callaza_i_bFINDRInit)
					{
						base.CALLAZA_p_CallerForm = this;
						callaza_i_bFINDRActivated = true;
					}
					else
					{
						callaza_i_bFINDRActivated = false;
					}
					callaza_i_bFINDRSelected = false;
					callaza_i_bFINDRCanceled = false;

					//rozhodni co sa nachadza vo vybranom formulari
					CALLAZA_m_SetUserItems();

					//RESET formularu do najdeneho stavu - Toto treba volat aj ked ziadne zaznamy netrafilo
					base.CALLAZA_p_SboForm.Freeze(false);
					base.CALLAZA_p_SboForm.Update();
					break;

					//FORM_FIND_MODE_FIND_CANCEL
				case FORM_FIND_MODE_FIND_CANCEL :
					//priprav priznaky vyhladavania
					base.CALLAZA_p_CallerForm = null;
					callaza_i_bFindActivated = false;
					callaza_i_bFindSelected = false;
					callaza_i_bFindCanceled = false;

					//RESET formularu do najdeneho stavu - Toto treba volat aj ked ziadne zaznamy netrafilo
					base.CALLAZA_p_SboForm.Freeze(false);
					base.CALLAZA_p_SboForm.Update();

					//prepni formular do modu vyhladavania
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
					break;

				//FORM_RESET_FINDR
				case FORM_RESET_FINDR :
					//priprav priznaky pre FINDR vyhladavania
					base.CALLAZA_p_CallerForm = null;
					callaza_i_bFINDRActivated = false;
					callaza_i_bFINDRSelected = false;
					callaza_i_bFINDRCanceled = false;

					//RESET formularu do najdeneho stavu - Toto treba volat aj ked ziadne zaznamy netrafilo
					base.CALLAZA_p_SboForm.Freeze(false);
					base.CALLAZA_p_SboForm.Update();

					//skontroluj mod
					if(base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_OK_MODE)
					{
						//aktivuj tlacidla OK modu
						base.CALLAZA_p_Items["CALLAZA_BTL"].CALLAZA_p_SboItem.Enabled = true;
						base.CALLAZA_p_Items["CALLAZA_BZOZ"].CALLAZA_p_SboItem.Enabled = true;
						base.CALLAZA_p_Items["CALLAZA_BFINDR"].CALLAZA_p_SboItem.Enabled = true;
						if(callaza_i_bFHIV)
						{
							//mozne editovat len pri najdenom zazname
							callaza_i_sboMatrix.Columns.Item("Col9").Editable = true; //Stornovat
							base.CALLAZA_p_Items["CALLAZA_BALL"].CALLAZA_p_SboItem.Enabled = true;
							base.CALLAZA_p_Items["CALLAZA_BNON"].CALLAZA_p_SboItem.Enabled = true;
							base.CALLAZA_p_Items["CALLAZA_BHIV"].CALLAZA_p_SboItem.Enabled = true;
						}
					}
					break;
				
				default : 
					break;
			}

			//tlacitka
            base.CALLAZA_m_SwitchToolBarIcons(true, CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness), true, true, true, true);
		}

		/// <summary>
		/// Nastav/skontroluj/vypln Hlavicku a Riadky tohto formulara
		/// </summary>
		private void CALLAZA_m_SetUserItems()
		{
			//data
			System.Data.DataTable callaza_l_dtHead = null;
			try
			{
				//nastav/kontroluj hlavicku 
				string callaza_l_sCol = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDE").ToString(); // ziskaj hodnotu
				
				// skontroluj hodnoty (ak su v okne hodnoty platne)
				if(callaza_l_sCol != "")  
				{
					//vyselektuj hlavicku
					string callaza_l_sSQL = callaza_i_sSelectHeadOK.Replace( "callaza_parameter1", CALLAZA_m_SqlValue(callaza_l_sCol));
					// The manual series name is passed so that the header select can show it for
					// handwritten documents.
					callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", callaza_i_sManualSeriesName);
					callaza_l_dtHead = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSQL);
					if (callaza_l_dtHead.Rows.Count > 0)
					{
						//naplnenie UserItemov
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemsUserDataSources(base.CALLAZA_p_SboForm, callaza_l_dtHead);

						//set Matrix
						CALLAZA_m_SetMatrixOK(callaza_l_sCol);
					}
					CALLAZA_p_Bussiness.CALLAZA_m_BlokovanyFaktor(callaza_i_sboDBDataSourceFAKT.GetValue("U_Blk", 0).Trim());
				}

				//na mode OK
				base.CALLAZA_m_ModeOk();
			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.ToString(),1, "", "", "");
			}
			finally
			{
				//dealokuj recordsety
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_dtHead);
			}
		}

		/// <summary>
		/// Nastavi/skontroluje Matrix 1 na tejto zalozke
		/// </summary>
		/// <param name="callaza_a_sKey">Klic pre select polozky z DB</param>
		private void CALLAZA_m_SetMatrixOK(string callaza_a_sKey)
		{
			//data
			System.Data.DataTable callaza_l_dtLines = null;
			try
			{
				//najprv zisti max ID z riadkov
				string callaza_l_sSQL = callaza_i_sSelectLinesOKID.Replace( "callaza_parameter1", CALLAZA_m_SqlValue(callaza_a_sKey));
				callaza_i_iMatrixMaxId = base.CALLAZA_m_ParseInt(CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL));

				//najprv vyselektuj riadky
				callaza_l_sSQL = callaza_i_sSelectLinesOK.Replace( "callaza_parameter1", CALLAZA_m_SqlValue(callaza_a_sKey));
				callaza_l_sSQL = callaza_l_sSQL.Replace( "callaza_parameter2", CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);
				callaza_l_dtLines = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSQL);

				//zisti ci ide o prave ulozeny doklad
				if(callaza_i_sLastDocEntry != "")
				{
					//zavolaj plny rowset
					CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourceFAKT1, "DocEntry", BoConditionOperation.co_EQUAL, callaza_i_sLastDocEntry , "#", callaza_l_dtLines);
					callaza_i_sLastDocEntry = "";
				}
				else
				{
					//aktualizacia UserDataSource
					CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixUserDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, "#", callaza_l_dtLines);
				}

				//celkova suma
				decimal callaza_l_dCredit = CALLAZA_m_GetSelectedDocTotals();
				base.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = callaza_l_dCredit.ToString();

				//definovanie enabled pre column-y na pridavanie
				callaza_i_sboMatrix.Columns.Item("U_FPPAcct").Editable = false; 
				callaza_i_sboMatrix.Columns.Item("U_FOPAcct").Editable = false; 
				if(callaza_i_bFHIV)
				{
					//mozne editovat len pri najdenom zazname
					callaza_i_sboMatrix.Columns.Item("Col9").Editable = true; //Stornovat
					base.CALLAZA_p_Items["CALLAZA_BALL"].CALLAZA_p_SboItem.Enabled = true;
					base.CALLAZA_p_Items["CALLAZA_BNON"].CALLAZA_p_SboItem.Enabled = true;
				}
				else
				{
					//stornovanie nie je povolene
					callaza_i_sboMatrix.Columns.Item("Col9").Editable = false; //Stornovat
					base.CALLAZA_p_Items["CALLAZA_BALL"].CALLAZA_p_SboItem.Enabled = false;
					base.CALLAZA_p_Items["CALLAZA_BNON"].CALLAZA_p_SboItem.Enabled = false;
				}
			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message ,1, "", "", "");
			}
			finally
			{
				//dealokuj recordsety
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_dtLines);
			}
		}
			
		/// <summary>
		/// Metoda pre kontrolu duplicity rucne zadaneho cisla dokladu
		/// </summary>
		/// <param name="callaza_a_sKey">Rucne zadane cislo dokladu</param>
		/// <returns>TRUE - V pripade, ze je zadane cislo dokladu existuje v tabulke</returns>
		private bool CALLAZA_m_DuplDocNum(string callaza_a_sKey)
		{
			bool callaza_l_bResult = true;

			try
			{
				// An empty or zero number is refused, so the method returns true, which counts as
				// a duplicate and blocks the save.
				if(callaza_a_sKey == "0" || callaza_a_sKey == "")
				{
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DuplDocNum_01");
					base.CALLAZA_p_SboApplication.SetStatusBarMessage(callaza_i_sErrMsg, BoMessageTime.bmt_Short, true);
				}
				else
				{
					//kontrola duplicity v tabulke
					string callaza_l_sSlt = callaza_i_sSelectDuplDocNum.Replace( "callaza_parameter1", CALLAZA_m_SqlValue(callaza_a_sKey));
					// The query returns a count. Anything other than "0", including an empty
					// result, counts as a duplicate.
					callaza_l_bResult = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSlt) != "0";
					if(callaza_l_bResult)
					{
						callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DuplDocNum_02");
						base.CALLAZA_p_SboApplication.SetStatusBarMessage(callaza_i_sErrMsg, BoMessageTime.bmt_Short, true);
					}

				}
			}
			catch
			{}
			return callaza_l_bResult;
		}

		/// <summary>
		/// Uprava hodnoty pre vlozenie do SQL retazca
		/// </summary>
		/// <param name="callaza_a_sValue">Hodnota</param>
		/// <returns>Hodnota so zdvojenymi apostrofmi</returns>
		private static string CALLAZA_m_SqlValue(string callaza_a_sValue)
		{
			// Single quotes are doubled because the value is placed into the SQL text by string
			// replacement. Example: O'Neil becomes O''Neil.
			return (callaza_a_sValue == null) ? "" : callaza_a_sValue.Replace("'", "''");
		}
		#endregion
		
		#region *** FVFAKT BUSSINESS ***

		/// <summary>
		/// Naplnenie matrixu datami, ktore boli spracovane vo VYBER formulare s fakturami
		/// </summary>
		private void CALLAZA_m_FillMatrixFromFVFAKT()
		{
			bool callaza_l_bFreez = false ;
			try
			{
				//kontrola vybranych dokladov
				if(callaza_i_dtDocList.Rows.Count > 0)
				{
					//freezing ...
					base.CALLAZA_p_SboForm.Freeze(true);
					callaza_l_bFreez = true;

					//naplnenie matrixu vybranymi dokladmi
					CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourceFAKT1, "#", callaza_i_dtDocList);

					//naplnenie pohladavkovych uctov 
					for (int i = 0; i < callaza_i_sboDBDataSourceFAKT1.Size; ++i)
					{
						callaza_i_sboDBDataSourceFAKT1.Offset = i;
						callaza_i_sboMatrix.GetLineData(i + 1);
						callaza_i_sboDBDataSourceFAKT1.SetValue("LineId", i, (i + 1).ToString());
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_FPPAcct", i, callaza_i_sFPPAC);
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_FOPAcct", i, callaza_i_sFOPAC);
						callaza_i_sboMatrix.SetLineData(i + 1);
					}

					//celkova suma
					callaza_i_iMatrixMaxId = callaza_i_sboMatrix.RowCount;
					decimal callaza_l_dCredit = CALLAZA_m_GetSelectedDocTotals();
					base.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = callaza_l_dCredit.ToString();

					//definovanie enabled pre column-y na pridavanie
					callaza_i_sboMatrix.Columns.Item("U_FPPAcct").Editable = true; 
					callaza_i_sboMatrix.Columns.Item("U_FOPAcct").Editable = true; 
					base.CALLAZA_p_SboForm.DefButton = "1";
					callaza_i_bDataAdded = true;
				}
				else
				{
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FillMatrixFromFVFAKT_01");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
				}
 			}
			catch(System.Exception ex)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message ,1, "", "", "");
			}
			finally
			{
				//odblokuj zobrazenie
				if(callaza_l_bFreez)
				{base.CALLAZA_p_SboForm.Freeze(false);}
			}
		}

		/// <summary>
		/// Spocitanie sumy zoznamu vybratych faktur
		/// </summary>
		/// <returns>Celkova suma zoznamu</returns>
		private decimal CALLAZA_m_GetSelectedDocTotals()
		{
			decimal callaza_l_dSum = 0;
			try
			{
				// The total is the sum of column Col6U over all rows; a value that cannot be read
				// stops the sum and returns what was added so far.
				foreach (Cell callaza_l_sboCell in callaza_i_sboMatrix.Columns.Item("Col6U").Cells)
				{
					EditText callaza_l_sboEdit = (EditText)callaza_l_sboCell.Specific;
					callaza_l_dSum = callaza_l_dSum + CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_l_sboEdit.Value);
				}
			}
			catch
			{}
			return callaza_l_dSum;
		}

		/// <summary>
		/// Storno - Linkovanie stornovania MD a DAL
		/// </summary>
		private void CALLAZA_m_LinkToInternalReconciliations()
		{
			// Row is the matrix row that was last clicked in Col0. 0 means none, and then nothing
			// opens.
			int callaza_l_iMatrixRow = callaza_i_iMatrixRow;
			if(callaza_l_iMatrixRow > 0)
			{
				try
				{
					//naplnenie do parametrov
					callaza_i_sboDBDataSourceFAKT1.Offset = callaza_l_iMatrixRow - 1;
					callaza_i_sboMatrix.GetLineData(callaza_l_iMatrixRow);
					callaza_i_htParams.Clear();
					callaza_i_htParams.Add("OdberCC" , base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CC").ValueEx);
					callaza_i_htParams.Add("BaseType" , callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseType", callaza_l_iMatrixRow - 1).Trim());
					callaza_i_htParams.Add("Typ" , base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Typ").ValueEx);
					callaza_i_htParams.Add("BaseRef" , callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseRef", callaza_l_iMatrixRow - 1).Trim());
					callaza_i_htParams.Add("BaseEntr" , callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseEntr", callaza_l_iMatrixRow - 1).Trim());
					callaza_i_htParams.Add("Celkom" , base.CALLAZA_m_ParseDecimal(base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Celkom").ValueEx));
					callaza_i_htParams.Add("Mena" , base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Mena").ValueEx);
					callaza_i_htParams.Add("TransId" , callaza_i_sboDBDataSourceFAKT1.GetValue("U_TransId", callaza_l_iMatrixRow - 1).Trim());
					callaza_i_htParams.Add("Date" , callaza_i_sboDBDataSourceFAKT.GetValue("U_Date", 0).Trim());
					callaza_i_htParams.Add("ReconNum" , "");

					//priprav priznaky
					callaza_i_bF120060803Activated = true;
					callaza_i_bF120060803Selected = false;
					callaza_i_bF120060805Activated = false;
					callaza_i_bF120060805Selected = false;

					//Otvorenie okna
					base.CALLAZA_p_CallerForm = this;
					// Menu 9459 opens the internal reconciliation window. On return it hands back
					// ReconNum through callaza_i_htParams.
					base.CALLAZA_p_SboApplication.ActivateMenuItem("9459");
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}

		/// <summary>
		/// Storno - Navrat z formulara stornovania MD a DAL
		/// </summary>
		private void CALLAZA_m_ReturnFromInternalReconciliations()
		{
			int callaza_l_iMatrixRow = callaza_i_iMatrixRow;
			if(callaza_l_iMatrixRow > 0)
			{
				//vyber udaje
				callaza_i_sboMatrix.GetLineData(callaza_l_iMatrixRow);

				//posun na datasource
				callaza_i_sboDBDataSourceFAKT1.Offset = callaza_l_iMatrixRow - 1;

				//naplnenie hodnot do datasource-u - ReconNumbers
				callaza_i_sboDBDataSourceFAKT1.SetValue("U_ReconNum", callaza_l_iMatrixRow - 1 , callaza_i_htParams["ReconNum"].ToString());

				//aktualizovanie matrixu
				callaza_i_sboMatrix.SetLineData(callaza_l_iMatrixRow);

				// Vyber Ok pre aktualizaciu udajov hlavneho okna
				base.CALLAZA_m_ModeUpdate();
				base.CALLAZA_p_SboForm.Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
			}
			// The remembered row is cleared on every exit, so a later return cannot act on a row
			// that no longer applies.
			callaza_i_iMatrixRow = 0;
		}

		/// <summary>
		/// Zrusenie stornovania MD a DAL - ziskaj datum a komentar storna
		/// </summary>
		private void CALLAZA_m_GetRemovalDate()
		{
			int callaza_l_iMatrixRow = callaza_i_iMatrixRow;
			if(callaza_l_iMatrixRow > 0)
			{
				try
				{
					//aktualizovanie matrixu
					callaza_i_sboMatrix.GetLineData(callaza_l_iMatrixRow);

					//posun na datasource
					callaza_i_sboDBDataSourceFAKT1.Offset = callaza_l_iMatrixRow - 1;

					//priprav priznaky
					callaza_i_bActivatedGET = true;
					callaza_i_bSelectedGET = false;
					callaza_i_bCanceledGET = false;

					//priprav datum
					callaza_i_sParamGET = callaza_i_sboDBDataSourceFAKT1.GetValue("U_CDate", callaza_l_iMatrixRow - 1).Trim() + ";" + callaza_i_sboDBDataSourceFAKT1.GetValue("U_Comment", callaza_l_iMatrixRow - 1).Trim();

					//spusti okno pre komentar a datum stornovania
					CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDGET",this);
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}

		/// <summary>
		/// Storno - Zrusenie storna MD a DAL
		/// </summary>
		private void CALLAZA_m_CancelInternalReconciliations()
		{
			int callaza_l_iMatrixRow = callaza_i_iMatrixRow;
			if(callaza_l_iMatrixRow > 0)
			{
				try
				{
					//kontrola
					bool callaza_l_bContinue = ((callaza_i_sParamGET != "") && (callaza_i_sParamGET.Split(';')[0] != "")); 
					if(callaza_l_bContinue)
					{
						//naplnenie do parametrov
						callaza_i_htParams.Clear();
						callaza_i_htParams.Add("ResetOK" , false);

						//priprav priznaky
						callaza_i_bF10000006Activated = true;
						callaza_i_bF10000006Selected = false;

						//Otvorenie okna
						base.CALLAZA_p_CallerForm = this;
						callaza_i_sboMatrix.Columns.Item("U_ReconNum").Cells.Item(callaza_l_iMatrixRow).Click(BoCellClickType.ct_Linked, 0);
					}
					else
					{
						callaza_i_iMatrixRow = 0;
						callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CancelInternalReconciliations_01");
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}
			}
		}

		/// <summary>
		/// Storno - Navrat z formulara zrusenia stornovania MD a DAL
		/// </summary>
		private void CALLAZA_m_ReturnFromCancelInternalReconciliations()
		{
			int callaza_l_iMatrixRow = callaza_i_iMatrixRow;
			// The entry is reversed only when the window confirmed with ResetOK. Otherwise only
			// the remembered row is cleared.
			if((callaza_l_iMatrixRow > 0) && ((bool)callaza_i_htParams["ResetOK"]))
			{
				//vyber udaje
				callaza_i_sboMatrix.GetLineData(callaza_l_iMatrixRow);

				//posun na datasource
				callaza_i_sboDBDataSourceFAKT1.Offset = callaza_l_iMatrixRow - 1;
				string callaza_l_sTransId = callaza_i_sboDBDataSourceFAKT1.GetValue("U_TransId", callaza_l_iMatrixRow - 1).Trim();
					
				//vyvolaj mechanizmus stornovania zo SAP COM Journal Entry
				TorneVoCOM.JournalEntries sboJE = ((TorneVoCOM.JournalEntries)(CALLAZA_p_AddOn.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries)));
				if(sboJE.GetByKey(base.CALLAZA_m_ParseInt(callaza_l_sTransId)))
				{
					//datum a komentar storna
					string[] callaza_l_sParams = callaza_i_sParamGET.Split(';');
					string callaza_l_sDateSet = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FDAT"].ToString();
					// With FDAT set to Y the reversal keeps the original dates. Otherwise the date
					// entered by the user is used for the reference, due and VAT dates.
					if(callaza_l_sDateSet != "Y")
					{
						sboJE.ReferenceDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sParams[0]);
					}
					string callaza_l_sBuf = "";
					int callaza_l_iError = sboJE.Cancel();
					// Cancel returns 0 on success. The reversal's TransId is stored in U_CTransId,
					// and the record is saved again through button 1 before the reversal entry's
					// dates are changed.
					if(callaza_l_iError == 0)
					{
						//Cancel OK => ziskaj docEntry spravy storna a aktualizuj Matrix Udaje
						base.CALLAZA_p_SboCompany.GetNewObjectCode(out callaza_l_sBuf);
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_CDate", callaza_l_iMatrixRow - 1 , callaza_l_sParams[0]);
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_Comment", callaza_l_iMatrixRow - 1 , callaza_l_sParams[1]);
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_CTransId", callaza_l_iMatrixRow - 1 , callaza_l_sBuf);

						//aktualizovanie matrixu
						callaza_i_sboMatrix.SetLineData(callaza_l_iMatrixRow);

						// Vyber Ok pre aktualizaciu udajov hlavneho okna
						base.CALLAZA_m_ModeUpdate();
						base.CALLAZA_p_SboForm.Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);

						//nastav datumy stornovacieho zapisu
						if((callaza_l_sDateSet != "Y") && (sboJE.GetByKey(base.CALLAZA_m_ParseInt(callaza_l_sBuf))))
						{
							sboJE.DueDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sParams[0]);
							sboJE.VatDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sParams[0]);
							int callaza_l_iUpdError = sboJE.Update();
							if(callaza_l_iUpdError != 0)
							{
								base.CALLAZA_p_SboCompany.GetLastError(out callaza_l_iUpdError, out callaza_i_sErrMsg);
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
							}
						}
					}
					else
					{
						base.CALLAZA_p_SboCompany.GetLastError(out callaza_l_iError, out callaza_i_sErrMsg);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
					}

				}
				else
				{
					//chyba: uctovny zapis nebol najdeny
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReturnFromCancelInternalReconciliations_01");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,1, "", "", "");
				}
			}
			callaza_i_iMatrixRow = 0;
		}

		/// <summary>
		/// Metoda: Volanie tlace
		/// </summary>
		private void CALLAZA_m_ThreadTlac()
		{
			try
			{
				CALLAZA_ReportView callaza_l_sboReport = new CALLAZA_ReportView(this.CALLAZA_p_AddOn);
				callaza_l_sboReport.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams);
			}
			catch(Exception ex)
			{
				base.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message ,1, "", "", "");
			}
		}

		/// <summary>
		/// Metoda pre overenie, ci je formular zatvoreny alebo nie
		/// </summary>
		/// <param name="callaza_a_sFormUID">UID formulara</param>
		/// <returns>TRUE: Formular, ktory sa pyta na UID je zatvorny</returns>
		private bool CALLAZA_m_IsClosedForm(string callaza_a_sFormUID)
		{
			bool callaza_l_bResult = true;
			try
			{
				foreach (SAPbouiCOM.Form callaza_l_sboForm in base.CALLAZA_p_SboApplication.Forms)
				{
					if(callaza_l_sboForm.UniqueID == callaza_a_sFormUID)
					{
						//najdeny zaznam
						callaza_l_bResult = false;
						break ;
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return callaza_l_bResult;
		}

		/// <summary>
		/// Metoda: Spracovanie JOURNAL ENTRY
		/// </summary>
		/// <param name="callaza_a_sErrMessage">Otvoreny referencny string pre ukladanie chybovych hlaseni systemu</param>
		/// <returns>Zapise chybove hlasenie do callaza_a_sErrMessage</returns>
		private bool CALLAZA_m_ProcessJournalEntry(out string callaza_a_sErrMessage)
		{
			bool callaza_l_bResult = false;
		    callaza_a_sErrMessage = "";
		    System.Data.DataTable callaza_l_dtResult = null;
			try
			{ 
				bool callaza_l_bJournalOk = true;
				bool callaza_l_bDataOk = true;
				string callaza_l_sSQL = "";
				string callaza_l_sCC = "";
				string callaza_l_sOdberCC = "";
				string callaza_l_sAcctMD = "";
				string callaza_l_sAcctDAL = "";
				string callaza_l_sFaktorFPPAcct = "";
				string callaza_l_sFaktorFOPAcct = "";
				string callaza_l_sBaseType = "";
				string callaza_l_sDocEntry = "";
				string callaza_l_sRefDocNum  = "";
				string callaza_l_sBuf = "";
				decimal callaza_l_dCelkom = 0;

				//priprav hashtabulku pre parametre pre tvorbu Journal Entry
				Hashtable callaza_l_htJEParams = new Hashtable();
				callaza_l_htJEParams.Add("RefDate" , "");
				callaza_l_htJEParams.Add("TaxDate" , "");
				callaza_l_htJEParams.Add("DueDate" , "");
				callaza_l_htJEParams.Add("VatDate" , "");
				callaza_l_htJEParams.Add("FaktorCC" , "");
				callaza_l_htJEParams.Add("OdberCC" , "");
				callaza_l_htJEParams.Add("PostupAcctMD" , "");
				callaza_l_htJEParams.Add("PostupAcctDAL" , "");
				callaza_l_htJEParams.Add("OdpisAcctMD" , "");
				callaza_l_htJEParams.Add("OdpisAcctDAL" , "");
				callaza_l_htJEParams.Add("Celkom" , decimal.Zero);
				callaza_l_htJEParams.Add("Mena" , "");
				callaza_l_htJEParams.Add("RefDocNum" , "");
				callaza_l_htJEParams.Add("RefPostup" , "");
				callaza_l_htJEParams.Add("RefOdpis" , "");
				callaza_l_htJEParams.Add("Memo" , "");
				callaza_l_htJEParams.Add("Minus" , 1);

				//zisti ucet faktoringu faktora
				callaza_l_sCC = callaza_i_sboDBDataSourceFAKT.GetValue("U_CardCode", 0).Trim();
				callaza_l_sSQL = callaza_i_sSelectFaktorAccount.Replace( "callaza_parameter1", CALLAZA_m_SqlValue(callaza_l_sCC));
				callaza_l_sAcctMD = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);
				if(callaza_l_sAcctMD == "")
				{
					callaza_l_bDataOk = false;

					//chyba: nie je zadany ucet faktoringu
					callaza_a_sErrMessage = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ProcessJournalEntry_01");
				}

				// skontroluj platnost uctu, udaja o dokumente a skontroluj vysledok
				if(callaza_l_bDataOk)
				{
					//naplnenie hashtable-u
					string callaza_l_sDateSet = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FDAT"].ToString();
					callaza_l_htJEParams["FaktorCC"] = callaza_l_sCC;
					callaza_l_htJEParams["PostupAcctMD"] = callaza_l_sAcctMD; 
					callaza_l_htJEParams["RefPostup"] = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FPPR"].ToString();
					callaza_l_htJEParams["RefOdpis"] = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_FOPR"].ToString();

					//texty poznamok pre faktury, dobropisy a storna
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ProcessJournalEntry_03");
					string [] callaza_l_sMess = callaza_i_sErrMsg.Split(';');

					//vytvor journal entry...
					for (int i = 0; i < callaza_i_sboDBDataSourceFAKT1.Size; ++i)
					{
						//naplnenie hashtable-u
						callaza_i_sboDBDataSourceFAKT1.Offset = i;
					    // The offset must point at row i before GetLineData copies matrix row i+1
					    // into it; the two numbers differ by one because matrix rows start at 1
					    // and datasource records start at 0.
					    callaza_i_sboMatrix.GetLineData(i + 1);

						callaza_l_sFaktorFPPAcct = callaza_i_sboDBDataSourceFAKT1.GetValue("U_FPPAcct", i).Trim();
						callaza_l_sFaktorFOPAcct = callaza_i_sboDBDataSourceFAKT1.GetValue("U_FOPAcct", i).Trim();
						callaza_l_sBaseType = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseType", i).Trim();
						callaza_l_sDocEntry = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseEntr", i).Trim();
						callaza_l_sRefDocNum = callaza_i_sboDBDataSourceFAKT1.GetValue("U_BaseRef", i).Trim();
						// The customer and the total come from the header user datasources, not
						// from the line, so every line of one save posts the same S_Celkom amount.
						callaza_l_sOdberCC = base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CC").ValueEx.ToString();
						callaza_l_dCelkom = base.CALLAZA_m_ParseDecimal(base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Celkom").ValueEx.ToString());
						
						// tabulka dokladu podla typu
						switch(callaza_l_sBaseType)
						{
							//dobropis
							case "14":
								callaza_l_sBaseType = "ORIN";
								callaza_l_htJEParams["Memo"] = callaza_l_sMess[1];
								callaza_l_htJEParams["Minus"] = 1;
								break;
							//storno
							case "165":
								callaza_l_sBaseType = "OCSI";
								callaza_l_htJEParams["Memo"] = callaza_l_sMess[2];
								callaza_l_htJEParams["Minus"] = 1;
								break;
							//faktura
							default:
								callaza_l_sBaseType = "OINV";
								callaza_l_htJEParams["Memo"] = callaza_l_sMess[0];
								callaza_l_htJEParams["Minus"] = 1;
								break;
						}
						//zisti zauctovanie faktur
						callaza_l_sSQL = callaza_i_sSelectOPAccount.Replace( "callaza_parameter1", callaza_l_sBaseType);
						callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2" , callaza_l_sDocEntry);
						callaza_l_dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSQL);
						if(callaza_l_dtResult.Rows.Count > 0)
						{
							// The control account of the document wins; the partner's receivable
							// account is used only when the document has no control account.
							callaza_l_sAcctDAL = callaza_l_dtResult.Rows[0]["CtlAccount"].ToString();
							if (callaza_l_sAcctDAL == "")
							{
								callaza_l_sAcctDAL = callaza_l_dtResult.Rows[0]["DebPayAcct"].ToString();
							}
						}

						// skontroluj platnost uctu
						if(callaza_l_sAcctDAL == "")
						{
							callaza_l_bDataOk = false;

							//chyba: doklad nema ucet pohladavky
							callaza_a_sErrMessage = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ProcessJournalEntry_02");
							break;
						}

						// zisti datum z dokladu
						if(callaza_l_sDateSet == "Y")
						{
							callaza_l_sSQL = callaza_i_sSelectDocDates.Replace( "callaza_parameter1", callaza_l_sBaseType);
							callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2" , callaza_l_sDocEntry);
							callaza_l_dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSQL);
							if(callaza_l_dtResult.Rows.Count > 0)
							{
								// The four dates are copied from the source document, so the entry
								// keeps the document's posting, tax, due and VAT dates.
								callaza_l_htJEParams["RefDate"] = callaza_l_dtResult.Rows[0]["RefDate"];
								callaza_l_htJEParams["TaxDate"] = callaza_l_dtResult.Rows[0]["TaxDate"];
								callaza_l_htJEParams["DueDate"] = callaza_l_dtResult.Rows[0]["DueDate"];
								callaza_l_htJEParams["VatDate"] = callaza_l_dtResult.Rows[0]["VatDate"];
							}
						    else
						    {
						        callaza_l_bDataOk = false;

						        //Chyba pri zisteni datuma dokladu !
						        callaza_a_sErrMessage = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ProcessJournalEntry_04");
						        break;
						    }
						}
						else
						{
							callaza_l_htJEParams["RefDate"] = callaza_i_sboDBDataSourceFAKT.GetValue("U_Date", 0).Trim();
							callaza_l_htJEParams["TaxDate"] = callaza_l_htJEParams["RefDate"];
							callaza_l_htJEParams["DueDate"] = callaza_l_htJEParams["RefDate"];
							callaza_l_htJEParams["VatDate"] = callaza_l_htJEParams["RefDate"];
						}

						//naplnenie hashtable-u a zavolanie vytvorenia Journal Entry
						callaza_l_sBuf = base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Mena").ValueEx.ToString();
						callaza_l_htJEParams["OdberCC"] = callaza_l_sOdberCC;
						callaza_l_htJEParams["PostupAcctDAL"] = callaza_l_sFaktorFPPAcct;
						callaza_l_htJEParams["OdpisAcctMD"] = callaza_l_sFaktorFOPAcct;
						callaza_l_htJEParams["OdpisAcctDAL"] = callaza_l_sAcctDAL;
						callaza_l_htJEParams["Celkom"] = callaza_l_dCelkom;
						callaza_l_htJEParams["Mena"] = callaza_l_sBuf;
						callaza_l_htJEParams["RefDocNum"] = callaza_l_sRefDocNum;

						//vytvorenie uctovneho zapisu
						callaza_l_bJournalOk = callaza_l_bJournalOk && CALLAZA_m_CompleteJournalEntry(callaza_l_htJEParams, out callaza_l_sBuf, out callaza_a_sErrMessage);
						if(!callaza_l_bJournalOk) //ak nastala CHYBA - nespokracuj dalej
						{
							break;
						}

						//ziskane Tran Id a naplnenie do polozky + update datasource2
					    callaza_i_sboDBDataSourceFAKT1.SetValue("U_TransId", i, callaza_l_sBuf);
					    callaza_i_sboMatrix.SetLineData(i + 1);
					}
				}

				//vysledok funkcie
				callaza_l_bResult = callaza_l_bJournalOk && callaza_l_bDataOk ;

				//Rollback
				if(!callaza_l_bResult)
				{
					// On failure every TransId on the lines is cleared, including lines that did
					// post, so the form never shows entry numbers that the rollback has removed.
					for (int i = 0; i < callaza_i_sboDBDataSourceFAKT1.Size; ++i)
					{
						callaza_i_sboDBDataSourceFAKT1.Offset = i;
					    callaza_i_sboMatrix.GetLineData(i + 1);
						callaza_i_sboDBDataSourceFAKT1.SetValue("U_TransId", i, "");
						callaza_i_sboMatrix.SetLineData(i + 1);
					}
				}
			}
			catch(System.Exception ex)
			{
				callaza_a_sErrMessage = ex.Message;
			}
			finally
			{
				//dealokuj recordsety
				CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_dtResult);
			}

			//navrat
			return callaza_l_bResult;
		}

		/// <summary>
		/// Metoda: Zapis journal entry
		/// </summary>
		/// <param name="callaza_a_htParams">Hashtable v ktorom su zasobnikove parametre pre vytvorenie journalu</param>
		/// <param name="callaza_a_sTransId">Transakcne ID</param>                            
		/// <param name="callaza_a_sErrMessage">Otvoreny referencny string pre ukladanie chybovych hlaseni systemu</param>
		/// <returns>TRUE - zapis bol vytvoreny</returns>
		private bool CALLAZA_m_CompleteJournalEntry(Hashtable callaza_a_htParams, out string callaza_a_sTransId, out string callaza_a_sErrMessage)
		{
			bool callaza_l_bResult = false;
		    callaza_a_sTransId = "";
		    callaza_a_sErrMessage = "";
			
			try
			{
				//prepocet
				bool callaza_l_bLocalCurrency = callaza_a_htParams["Mena"].ToString() == CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
				// Every branch of the caller sets Minus to 1, so all amounts are posted as they
				// stand whatever the document type.
				int callaza_l_iMultip = CALLAZA_m_ParseInt(callaza_a_htParams["Minus"].ToString());

				//zakladanie hlaviciek
				TorneVoCOM.JournalEntries sbojeFAKT = ((TorneVoCOM.JournalEntries)(CALLAZA_p_AddOn.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries)));
				sbojeFAKT.ReferenceDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_a_htParams["RefDate"].ToString());
				sbojeFAKT.TaxDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_a_htParams["TaxDate"].ToString());
				sbojeFAKT.DueDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_a_htParams["DueDate"].ToString());
				sbojeFAKT.VatDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_a_htParams["VatDate"].ToString());
				sbojeFAKT.Reference = callaza_a_htParams["RefDocNum"].ToString(); 
				sbojeFAKT.Reference2 = "";
				sbojeFAKT.Memo = callaza_a_htParams["Memo"].ToString() + " - " + callaza_a_htParams["OdberCC"].ToString();

				//postupny faktoring
				//MD - ucet faktoringu faktora
				int i = 0;
				sbojeFAKT.Lines.SetCurrentLine(i);
				sbojeFAKT.Lines.AccountCode = callaza_a_htParams["PostupAcctMD"].ToString(); //mimo odpisovy ucet
				sbojeFAKT.Lines.ShortName = callaza_a_htParams["FaktorCC"].ToString();
				// In local currency only the Debit and Credit fields are set; in foreign currency
				// only the FC fields and the currency are set, and the local amount is left to the
				// DI API.
				if(callaza_l_bLocalCurrency)
				{
					sbojeFAKT.Lines.Debit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.Credit = 0;
				}
				else
				{
					sbojeFAKT.Lines.FCDebit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.FCCredit = 0;
					sbojeFAKT.Lines.FCCurrency = callaza_a_htParams["Mena"].ToString();
				}
				sbojeFAKT.Lines.Reference1 = sbojeFAKT.Reference; 
				sbojeFAKT.Lines.Reference2 = callaza_a_htParams["RefPostup"].ToString();
				sbojeFAKT.Lines.LineMemo = sbojeFAKT.Memo;
				//DAL - postupny ucet pohladavky
				i = i + 1;
				sbojeFAKT.Lines.Add();
				sbojeFAKT.Lines.SetCurrentLine(i);
				sbojeFAKT.Lines.ShortName = callaza_a_htParams["PostupAcctDAL"].ToString();
				if(callaza_l_bLocalCurrency)
				{
					sbojeFAKT.Lines.Debit = 0;
					sbojeFAKT.Lines.Credit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
				}
				else
				{
					sbojeFAKT.Lines.FCDebit = 0;
					sbojeFAKT.Lines.FCCredit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.FCCurrency = callaza_a_htParams["Mena"].ToString();
				}
				sbojeFAKT.Lines.Reference1 = sbojeFAKT.Reference; 
				sbojeFAKT.Lines.Reference2 = callaza_a_htParams["RefPostup"].ToString();
				sbojeFAKT.Lines.LineMemo = sbojeFAKT.Memo;

				//odpisovy faktoring
    			//MD - odpisovy ucet pohladavky
				i = i + 1;
				sbojeFAKT.Lines.Add();
				sbojeFAKT.Lines.SetCurrentLine(i);
				sbojeFAKT.Lines.ShortName = callaza_a_htParams["OdpisAcctMD"].ToString();
				if(callaza_l_bLocalCurrency)
				{
					sbojeFAKT.Lines.Debit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.Credit = 0;
				}
				else
				{
					sbojeFAKT.Lines.FCDebit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.FCCredit = 0;
					sbojeFAKT.Lines.FCCurrency = callaza_a_htParams["Mena"].ToString();
				}
				sbojeFAKT.Lines.Reference1 = sbojeFAKT.Reference; 
				sbojeFAKT.Lines.Reference2 = callaza_a_htParams["RefOdpis"].ToString();
				sbojeFAKT.Lines.LineMemo = sbojeFAKT.Memo;
				//DAL - pohladavka voci odberatelovi
				i = i + 1;
				sbojeFAKT.Lines.Add();
				sbojeFAKT.Lines.SetCurrentLine(i);
				sbojeFAKT.Lines.AccountCode = callaza_a_htParams["OdpisAcctDAL"].ToString();
				sbojeFAKT.Lines.ShortName = callaza_a_htParams["OdberCC"].ToString(); 
				if(callaza_l_bLocalCurrency)
				{
					sbojeFAKT.Lines.Debit = 0;
					sbojeFAKT.Lines.Credit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
				}
				else
				{
					sbojeFAKT.Lines.FCDebit = 0;
					sbojeFAKT.Lines.FCCredit = CALLAZA_m_ParseDouble(callaza_a_htParams["Celkom"].ToString()) * callaza_l_iMultip;
					sbojeFAKT.Lines.FCCurrency = callaza_a_htParams["Mena"].ToString();
				}
				sbojeFAKT.Lines.Reference1 = sbojeFAKT.Reference; 
				sbojeFAKT.Lines.Reference2 = callaza_a_htParams["RefOdpis"].ToString();
				sbojeFAKT.Lines.LineMemo = sbojeFAKT.Memo;
					
				//ulozenie Journal Entry
			    i = sbojeFAKT.Add();
				if(i == 0)
				{
					base.CALLAZA_p_SboCompany.GetNewObjectCode(out callaza_a_sTransId);
					callaza_l_bResult = true;
				}
				else
				{
					base.CALLAZA_p_SboCompany.GetLastError(out i, out callaza_a_sErrMessage);
				}
			}
            catch(System.Exception ex)
			{
				callaza_a_sErrMessage = ex.Message;
			}
			return callaza_l_bResult;
		}

		/// <summary>
		/// Procedura pre definovanie CFL na polozke formulara
		/// </summary>
		/// <param name="callaza_a_sboForm">Referencia na objekt formulara</param>
		/// <param name="callaza_a_sItemUID">UID itemu na ktory sa chce CFL aplikovat</param>
		/// <param name="callaza_a_sCFLUID">Identifikator Choose From List -u</param>
		/// <param name="callaza_a_sObjectType">Typ objektu na ktory sa CFL viaze</param>
		/// <param name="callaza_a_sAlias">Zdrojove pole DB</param>
		/// <param name="callaza_a_alConditions">Parametre pre select podmienku CFL</param>
		/// <returns>Vrati CFL objekt s poziadavkami</returns>
		public ChooseFromList CALLAZA_m_SetCFL_Item(Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, ArrayList callaza_a_alConditions)
		{
			ChooseFromList callaza_l_sboCFL = null;
			ChooseFromListCreationParams callaza_l_sboCFLCreationParams = (ChooseFromListCreationParams)base.CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
			callaza_l_sboCFLCreationParams.MultiSelection = false ;
			ChooseFromListCollection callaza_l_sboCFLCollection = callaza_a_sboForm.ChooseFromLists;
			try
			{
				//ak sa CFL uz nachadza v kolekcii CFL-ok, pre dany form tak je OK
				if(callaza_l_sboCFLCollection.Count > 0)
				{
					foreach (ChooseFromList callaza_l_sboCFLAdd in callaza_l_sboCFLCollection)
					{
						if(callaza_l_sboCFLAdd.UniqueID == callaza_a_sCFLUID)
						{
							return callaza_l_sboCFLAdd;
						}
					}
				}

				//nasleduje naplnenie kolekcie parametrami
				callaza_l_sboCFLCreationParams.ObjectType = callaza_a_sObjectType;
				callaza_l_sboCFLCreationParams.UniqueID = callaza_a_sCFLUID;
				callaza_l_sboCFL = callaza_l_sboCFLCollection.Add(callaza_l_sboCFLCreationParams);

				//pridanie podmienok do CFL
				Conditions callaza_l_sboConditions = callaza_l_sboCFL.GetConditions();
				if(callaza_a_alConditions.Count > 0)
				{
					//premenne
					int callaza_l_iMax = 4;
				    string callaza_l_sAlias;  //Source
					BoConditionOperation callaza_l_CondOp;  //conditional operator
					string callaza_l_sCondVal; //condional value
					BoConditionRelationship callaza_l_CondRel; //relationship
					Condition callaza_l_sboCondition;
					// Conditions arrive as flat groups of four entries: alias, operation, value,
					// relationship. A list whose length is not a multiple of four fails on the
					// index after the last full group. Example: eight entries give two conditions,
					// read from indexes 0 to 3 and 4 to 7.
					for (int i=0; i<callaza_a_alConditions.Count;i=i+callaza_l_iMax)
					{
						//naplnenie pred podmienok
						callaza_l_sAlias = (string)callaza_a_alConditions[i];
						callaza_l_CondOp = (BoConditionOperation)callaza_a_alConditions[i + 1];
						callaza_l_sCondVal = (string)callaza_a_alConditions[i + 2];
						callaza_l_CondRel = (BoConditionRelationship)callaza_a_alConditions[i + 3];

						// The relationship of a group joins it to the condition before it, so it
						// is written onto the previous condition before the new one is added. The
						// first group uses cr_NONE because nothing comes before it.
						if((callaza_l_sboConditions.Count > 0)&&(callaza_l_CondRel != SAPbouiCOM.BoConditionRelationship.cr_NONE))
						{
							//nutne nastavit Relationship pred-posledneho riadku
							callaza_l_sboConditions.Item(callaza_l_sboConditions.Count - 1).Relationship = callaza_l_CondRel;
						}

						//nova podmienka v zozname podmienok
						callaza_l_sboCondition = callaza_l_sboConditions.Add();
						callaza_l_sboCondition.Alias = callaza_l_sAlias;
						if(callaza_l_CondOp != SAPbouiCOM.BoConditionOperation.co_NOT_NULL)
						{
							callaza_l_sboCondition.Operation = callaza_l_CondOp;
							callaza_l_sboCondition.CondVal = callaza_l_sCondVal;
						}
						else
						{
							callaza_l_sboCondition.Operation = SAPbouiCOM.BoConditionOperation.co_NOT_NULL;
						}
					}
				}

				//nastavenie CFL
				callaza_l_sboCFL.SetConditions(callaza_l_sboConditions);

				// nastavenie itemu tak aby bolo mozne pracovat s navratovymi hodnotami
				EditText callaza_l_sboEditText = (EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
				callaza_l_sboEditText.ChooseFromListUID = callaza_a_sCFLUID;
				callaza_l_sboEditText.ChooseFromListAlias = callaza_a_sAlias;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			return callaza_l_sboCFL ;
		}
		#endregion
	}
}
