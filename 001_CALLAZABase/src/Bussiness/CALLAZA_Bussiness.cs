/*
 * Gives an SAP Business One add-on one entry point for SQL text, regional settings, value parsing,
 * form item access and current date and time strings. The constructor fills dozens of SQL string
 * fields from an embedded XML resource, and later code reads those fields. The add-on object
 * passed in is the shared root: the crypting helper, the SBO application and company, the culture
 * switch and the collection of open add-on forms are all reached through it. Parsing goes through
 * one private method that switches the thread culture before reading it as the format provider.
 * Writing a form item also records the change on the add-on's form wrapper and can move an SAP
 * form from OK mode into update mode.
 */
using System;
using System.Resources;
using System.Data.SqlClient;
using System.Threading;
using System.Data;

using TorneVoCOM;

using CALLAZA.Base.GlobalCrypting;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Menu;
using CALLAZA.Base.Form;
using CALLAZA.Base.Bussiness;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Trieda pre vypocty a objekty v SBO viazane k aplikacii
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        /// <summary>
        ///    Ur캜칤, 캜i m치 sa naplni콘 DataTable Callaza_a_DataTable z XML 코pecifik치cie:
        ///    true - na캜칤tava sa v코etko z XML,
        ///    false - na캜칤taj칰 sa len name,sql a parametre,
        ///    po캜et zhoduj칰cich sa parametrov v DataSet.Tables["Param"] a DataSet.Tables["LookUpParam"] mus칤 by콘 rovnak칳
        /// </summary>
        private bool callaza_i_bGetDataTableAsXML = false;

        #region Triedne objekty

        /// <summary>
        /// Trieda - AddOn
        /// </summary>
        private CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Trieda - GlobalCrypting
        /// </summary>
        private CALLAZA.Base.GlobalCrypting.CALLAZA_GlobalCrypting callaza_i_clsGlobalCrypting;

        /// <summary>
        /// Trieda CALLAZA_MatrixCompanyMapping
        /// </summary>
        private CALLAZA_MatrixCompanyMapping callaza_i_clsMatrixCompanyMapping;
        #endregion

        #region Stringove premenne

        /// <summary>
        /// Nazov formulara
        /// </summary>
        private string callaza_i_sBaseFormName = "CALLAZA_Bussiness";

        #region String arrays

        /// <summary>
        /// Array - oddelovac v SELECT v SAP
        /// Delimited string {|} in table ODBC
        /// </summary>
        private string[] _sSelectDelim = new string[] { "{|}" };

        #endregion

        #region SqlDataAdapter - Selects

        #region SQL Server

        #region ValbeZa

        /// <summary>
        /// Select - Zisti verziu SAP
        /// </summary>
        private string callaza_i_sSelectVER_2007 = "";

        /// <summary>
        /// Select - Zisti DB SAP
        /// </summary>
        private string callaza_i_sSelectVER_2004 = "";

        /// <summary>
        /// Select - Zisti existujucich AddOn SP
        /// </summary>
        private string callaza_i_sSelectExistAddonSP = "";

        /// <summary>
        /// Select - Zisti nastavenia addonu
        /// </summary>
        private string callaza_i_sSelectNastavenia = "";

        /// <summary>
        /// Select - Zisti nastavenia z DF_NASTAVENIA
        /// </summary>
        private string callaza_i_sSelectNastaveniaDF = "";

        /// <summary>
        /// Select - Existuje dany kluc?
        /// </summary>
        private string callaza_i_sSelectExistLic = "";

        /// <summary>
        /// update - Update - Prebehla aktualizacia licencneho klucea
        /// </summary>
        private string callaza_i_sSelectUpdateLic = "";

        /// <summary>
        /// Select - zisti zamestnanca zdroja z SAP
        /// </summary>
        private string callaza_i_sSelectEmployee = "";

        /// <summary>
        /// Select - Zisti modul v registry
        /// </summary>
        private string callaza_i_sSelectRegModul = "";

        /// <summary>
        /// Select - Zisti submodul v registry
        /// </summary>
        private string callaza_i_sSelectRegSubModul = "";

        /// <summary>
        /// Select - Zisti nastavene moduly z tabulky VCLS
        /// </summary>
        private string callaza_i_sSelectSetModuls = "";

        /// <summary>
        /// Select - Zisti aktivne moduly z tabulky DF_QUERY_REG
        /// </summary>
        private string callaza_i_sSelectActiveModuls = "";

        /// <summary>
        /// Select - Zisti nazov modulu v registry ak obsahuje CALLAZA_AddOn.CALLAZA_p_AddOnCode
        /// </summary>
        private string callaza_i_sSelectRegistryModuls = "";

        /// <summary>
        /// Select - Kontrola, aby kazdy id_user bol iba raz
        /// </summary>
        private string callaza_i_sSelectUserRef = "";
        #endregion

        #endregion

        #region SAP Sqlite

        #region ValbeZa

        /// <summary>
        /// Select - DF_OCMN - Cislovanie pri objednavkach
        /// </summary>
        private string callaza_i_sSelect88_1 = "";

        /// <summary>
        /// Select - VVITEM - Verzie doplnku
        /// </summary>
        private string callaza_i_sSelect88_2 = "";

        /// <summary>
        /// Select - VVCOLUMN - Verzie tabuliek
        /// </summary>
        private string callaza_i_sSelect88_3 = "";
        #endregion

        #endregion

        #region SAP HANA - SQLite SELECT SQL Statement - 2007

        #region ValbeZa

        /// <summary>
        /// Select - DF_OCMN - Cislovanie pri objednavkach
        /// </summary>
        private string callaza_i_sSelect2007_1 = "";

        /// <summary>
        /// Select - VVITEM - Verzie doplnku
        /// </summary>
        private string callaza_i_sSelect2007_2 = "";

        /// <summary>
        /// Select - VVCOLUMN - Verzie tabuliek
        /// </summary>
        private string callaza_i_sSelect2007_3 = "";
        #endregion

        #endregion

        #region Natvrdo sa pisu v stlpcoch, namiesto DBNull.Value

        /// <summary>
        /// Select - Zisti nastavenia z DF_NASTAVENIA
        /// </summary>
        private string callaza_i_sSelectNastaveniaMain = "";

        /// <summary>
        /// Select - Historia licencii
        /// </summary>
        private string callaza_i_sSelectHistoriaLic = "";

        /// <summary>
        /// Select - Nastavenia modulov addonu
        /// </summary>
        private string callaza_i_sSelectVCLS = "";

        /// <summary>
        /// Update - Updatovanie verzie tabuliek
        /// </summary>
        private string callaza_i_sSelectUpdateVCLS = "";

        /// <summary>
        /// Select - Ulozene update scripty
        /// </summary>
        private string callaza_i_sSelectRDOC = "";

        /// <summary>
        /// Update - Updatovanie RDOC tabulky
        /// </summary>
        private string callaza_i_sSelectUpdateRDOC = "";

        /// <summary>
        /// Select - VVITEM - Verzie doplnku
        /// </summary>
        private string callaza_i_sSelectVVItem = "";

        /// <summary>
        /// Select - VVCOLUMN - Verzie tabuliek
        /// </summary>
        private string callaza_i_sSelectVVColumn = "";

        /// <summary>
        /// Delete - Vymaze zaznam v RDOC
        /// </summary>
        private string callaza_i_sSelectDeleteRDOC = "";

        /// <summary>
        /// Select - DF_OCMN - Cislovanie pri objednavkach
        /// </summary>
        private string callaza_i_sSelectOCMN = "";

        /// <summary>
        /// Update - Update - Prebehla aktualizacia prvku OCMN
        /// </summary>
        private string callaza_i_sSelectUpdateOCMN = "";

        /// <summary>
        /// Insert - Prebehla aktualizacia novym prvkom DF_OCMN
        /// </summary>
        private string callaza_i_sSelectInsertOCMN = "";

        /// <summary>
        /// Select - Historia licencii
        /// </summary>
        private string callaza_i_sSelectHistLic = "";

        /// <summary>
        /// Select - GetMaxColumnFromTable
        /// </summary>
        private string callaza_i_sSelectMaxColumnFromTable = "";

        /// <summary>
        /// Select - Zisti UserFields (U_)
        /// </summary>
        private string callaza_i_sSelectUserFields = "";

        /// <summary>
        /// Select - Zisti UserField (U_)
        /// </summary>
        private string callaza_i_sSelectUserField = "";

        /// <summary>
        /// Select - Zisti UserFieldName (U_)
        /// </summary>
        private string callaza_i_sSelectUserFieldName = "";

        /// <summary>
        /// Select - Zisti aktualne kurzy do hit
        /// </summary>
        private string callaza_i_sSelectCurrencies = "";

        /// <summary>
        /// Select - Zisti pocet pouzitia numbering seria v dokumente
        /// </summary>
        private string callaza_i_sSelectDocNameCount = "";

        /// <summary>
        /// Select - Zisti branches
        /// </summary>
        private string callaza_i_sSelectExistBranches = "";
        #endregion

        #region Stringy - SQL - Sort Z-A

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie tabuli VV podla poli, "SELECT" - pomocou tohto sa zisti ci nastavenie existovalo v DF_VCLS
        /// </summary>
        private string callaza_i_sSortTableVV = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie tabuli CALLAZA_CLS zdrojovej databazy podla poli
        /// </summary>
        private string callaza_i_sSortTableExistColsC = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie tabuli VV podla nazvu riadku
        /// </summary>
        private string callaza_i_sSortTableExistName = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri Insert
        /// </summary>
        private string callaza_i_sSortTableInsert = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri Update
        /// </summary>
        private string callaza_i_sSortTableUpdate = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri nastavovani defaultnych hodnot co nemozu ostat prazdne
        /// </summary>
        private string callaza_i_sSortTableSetDflt = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri Delete
        /// </summary>
        private string callaza_i_sSortTableDelete = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri Browse
        /// </summary>
        private string callaza_i_sSortTableBrowse = "";

        /// <summary>
        /// Sort Z-A - Pole pre prehladavanie stringu pri GetDefaultValues
        /// </summary>
        private string callaza_i_sSortTableGetDflt = "";

        #endregion

        /// <summary>
        /// Stringova premenna pre select parameter
        /// </summary>
        private string _sParamTableSelect = "";

        /// <summary>
        /// Datove typy parametrov (Upsert)
        /// </summary>
        private string _sParamTableUpsert = "";
        #endregion
        #endregion

        #region Konstruktor

        /// <summary>
        /// Vytvorenie pristupu do Bussiness
        /// </summary>
        /// <param name="callaza_a_clsAddOn">Trieda AddOn</param>
        public CALLAZA_Bussiness(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddOn)
        {
            // Store the add-on first, because the next statement reads its name and code to build
            // the crypting helper, and every later property and method reaches the SBO objects
            // through this field.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_clsGlobalCrypting = new CALLAZA.Base.GlobalCrypting.CALLAZA_GlobalCrypting(callaza_i_clsAddOn.CALLAZA_p_AddOnName, callaza_i_clsAddOn.CALLAZA_p_AddOnCode);

            // Passes this instance to the mapping helper, so the helper shares this object's state
            // and SQL strings and sees the same add-on.
            callaza_i_clsMatrixCompanyMapping = new CALLAZA_MatrixCompanyMapping(this);

            // The SQL text comes from an embedded resource looked up by this exact name. When the
            // lookup gives null, the whole block is skipped and every SQL and sort field keeps its
            // initial empty string.
            DataSet callaza_ds_Resource = CALLAZA_m_GetBaseResourceDataset("CALLAZA.Base.ValbeZaSqlSource.xml");
            if (callaza_ds_Resource != null)
            {
                // Each field gets its value from a fixed number passed with the dataset, running 1
                // to 51 in declaration order. The fields rely on that numbering matching the
                // entries in the resource. Inserting or removing an entry in the resource shifts
                // every later field onto the wrong statement.
                this.callaza_i_sSelectVER_2007 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 1);
                this.callaza_i_sSelectVER_2004 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 2);
                this.callaza_i_sSelectExistAddonSP = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 3);
                this.callaza_i_sSelectNastavenia = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 4);
                this.callaza_i_sSelectNastaveniaDF = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 5);
                this.callaza_i_sSelectExistLic = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 6);
                this.callaza_i_sSelectUpdateLic = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 7);
                this.callaza_i_sSelectEmployee = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 8);                
                this.callaza_i_sSelectRegModul = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 9);
                this.callaza_i_sSelectRegSubModul = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 10);
                this.callaza_i_sSelectSetModuls = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 11);
                this.callaza_i_sSelectActiveModuls = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 12);
                this.callaza_i_sSelectRegistryModuls = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 13);
                this.callaza_i_sSelectUserRef = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 14);
                // Entries 15 to 17 fill the three "88" statements and entries 18 to 20 fill the
                // 2007 ones, so each of the two groups covers the same three tables.
                this.callaza_i_sSelect88_1 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 15);
                this.callaza_i_sSelect88_2 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 16);
                this.callaza_i_sSelect88_3 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 17);
                this.callaza_i_sSelect2007_1 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 18);
                this.callaza_i_sSelect2007_2 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 19);
                this.callaza_i_sSelect2007_3 = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 20);
                this.callaza_i_sSelectNastaveniaMain = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 21);
                this.callaza_i_sSelectHistoriaLic = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 22);
                this.callaza_i_sSelectVCLS = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 23);
                this.callaza_i_sSelectUpdateVCLS = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 24);
                this.callaza_i_sSelectRDOC = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 25);
                this.callaza_i_sSelectUpdateRDOC = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 26);
                this.callaza_i_sSelectVVItem = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 27);
                this.callaza_i_sSelectVVColumn = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 28);
                this.callaza_i_sSelectDeleteRDOC = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 29);
                this.callaza_i_sSelectOCMN = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 30);
                this.callaza_i_sSelectUpdateOCMN = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 31);
                this.callaza_i_sSelectInsertOCMN = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 32);
                this.callaza_i_sSelectHistLic = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 33);
                this.callaza_i_sSelectMaxColumnFromTable = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 34);
                this.callaza_i_sSelectUserFields = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 35);
                this.callaza_i_sSelectUserField = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 36);
                this.callaza_i_sSelectUserFieldName = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 37);
                this.callaza_i_sSelectCurrencies = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 38);
                this.callaza_i_sSelectDocNameCount = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 39);
                this.callaza_i_sSelectExistBranches = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 40);
                // Entries 41 to 49 fill the Sort Z-A strings, and 50 and 51 fill the two parameter
                // strings that close the sequence.
                this.callaza_i_sSortTableVV = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 41);
                this.callaza_i_sSortTableExistColsC = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 42);
                this.callaza_i_sSortTableExistName = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 43);
                this.callaza_i_sSortTableInsert = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 44);
                this.callaza_i_sSortTableUpdate = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 45);
                this.callaza_i_sSortTableSetDflt = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 46);
                this.callaza_i_sSortTableDelete = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 47);
                this.callaza_i_sSortTableBrowse = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 48);
                this.callaza_i_sSortTableGetDflt = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 49);
                this._sParamTableSelect = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 50);
                this._sParamTableUpsert = CALLAZA_m_GetSelectFromXml(callaza_ds_Resource, 51);
                // The dataset is disposed only after all 51 values have been copied into string
                // fields. Those strings stay usable after the dataset is gone.
                callaza_ds_Resource.Dispose();
            }
        }

        #endregion

        #region Verejne vlastnosti

        /// <summary>
        /// Ziska objekt AddOn
        /// </summary>
        public virtual CALLAZA.Base.AddOn.CALLAZA_AddOn CALLAZA_p_AddOn
        {
            // The same add-on instance given to the constructor, never replaced afterwards.
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Ziska objekt GlobalCrypting
        /// </summary>
        public virtual CALLAZA.Base.GlobalCrypting.CALLAZA_GlobalCrypting CALLAZA_p_GlobalCrypting
        {
            // Created once in the constructor from the add-on's name and code, and shared by every
            // caller of this property.
            get { return callaza_i_clsGlobalCrypting; }
        }

        /// <summary>
        /// Ziska objekt trieda CALLAZA_MatrixCompanyMapping
        /// </summary>
        public CALLAZA_MatrixCompanyMapping CALLAZA_p_MatrixCompanyMapping
        {
            // Created once in the constructor with a reference back to this object.
            get { return callaza_i_clsMatrixCompanyMapping; }
        }

        /// <summary>
        ///    Ur캜칤, 캜i m치 sa naplni콘 DataTable Callaza_a_DataTable z XML 코pecifik치cie:
        ///    true - na캜칤tava sa v코etko z XML,
        ///    false - na캜칤taj칰 sa len name,sql a parametre,
        ///    po캜et zhoduj칰cich sa parametrov v DataSet.Tables["Param"] a DataSet.Tables["LookUpParam"] mus칤 by콘 rovnak칳
        /// </summary>
        public bool CALLAZA_p_GetDataTableAsXML { get { return callaza_i_bGetDataTableAsXML; } set { callaza_i_bGetDataTableAsXML = value; } }

        /// <summary>
        ///  Ziska objekt SAP Application
        /// </summary>
        public SAPbouiCOM.Application CALLAZA_p_SboApplication
        {
            // Read through the add-on on every access. Nothing is cached here, so a change on the
            // add-on side shows up at once.
            get { return callaza_i_clsAddOn.CALLAZA_p_SboApplication; }
        }

        /// <summary>
        /// Ziska objekt SAP Company
        /// </summary>
        public TorneVoCOM.Company CALLAZA_p_SboCompany
        {
            // Passed through from the add-on in the same way as the application object.
            get { return callaza_i_clsAddOn.CALLAZA_p_SboCompany; }
        }
        #endregion

        #region Zisti medzi, des, datum a cas

        /// <summary>
        /// Vrati ThousandSeparator
        /// </summary>
        public string CALLAZA_m_GetThousandSeparator()
        {
            // Starts empty and is filled through the ref argument by the admin-info lookup.
            string _m_sSeparator = "";

            // A false result from the lookup becomes an exception. Its text is looked up by this
            // class's name plus a per-method key, so each getter in this region has its own
            // message.
            if (!(CALLAZA_m_GetAdminInfo("ThousandsSeparator", ref _m_sSeparator)))
                throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetThousandSeparator_01"));

            // A bell control character is turned into a plain space, so callers get a printable
            // separator to use in strings.
            if (_m_sSeparator == "\a")
                _m_sSeparator = " ";

            return _m_sSeparator;
        }

        /// <summary>
        /// Vrati DecimalSeparator
        /// </summary>
        public string CALLAZA_m_GetDecimalSeparator()
        {
            string _m_sSeparator = "";

            // Same lookup and error pattern as the thousands separator, but the value is returned
            // without any mapping.
            if (!(CALLAZA_m_GetAdminInfo("DecimalSeparator", ref _m_sSeparator)))
                throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetDecimalSeparator_01"));

            return _m_sSeparator;
        }

        /// <summary>
        /// Vrati datum format a datum char rozdelovac
        /// </summary>
        public void CALLAZA_m_GetDateFormat(ref string callaza_a_sDateFormat, ref string callaza_a_sDateSeparator)
        {
            // Both outputs are cleared first, so a failed lookup leaves empty strings instead of
            // the caller's old contents.
            callaza_a_sDateFormat = "";
            callaza_a_sDateSeparator = "";

            // The && short-circuits: when the template lookup fails, the separator is never read.
            // Either failure throws the same message.
            if (!(CALLAZA_m_GetAdminInfo("DateTemplate", ref callaza_a_sDateFormat) && CALLAZA_m_GetAdminInfo("DateSeparator", ref callaza_a_sDateSeparator)))
                throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetDateFormat_01"));
        }

        /// <summary>
        /// Vrati Time format
        /// </summary>
        public string CALLAZA_m_GetTimeFormat()
        {
            string _m_sTimeFormat = "";
            // Returns the time template exactly as the admin lookup provides it.
            if (!(CALLAZA_m_GetAdminInfo("TimeTemplate", ref _m_sTimeFormat)))
                throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetTimeFormat_01"));

            return _m_sTimeFormat;
        }
        #endregion

        #region Parsovanie textu

        /// <summary>
        /// Parsovanie DateTime
        /// </summary>
        public DateTime CALLAZA_m_ParseDateTime(string callaza_a_sValue)
        {
            try
            {
                // Each typed wrapper unboxes the object returned by the shared parser. An empty
                // input comes back as null, so the unboxing cast throws. The wrapper's catch then
                // adds its own prefix to whatever message arrives, including the already composed
                // message from the parser.
                return (DateTime)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.DateTime);
            }
            catch (Exception e)
            {
                throw new Exception("CALLAZA_Bussiness :: ParseDateTime :: " + e.Message);
            }
        }

        /// <summary>
        /// Parsovanie Decimal
        /// </summary>
        /// <param name="callaza_a_sValue">hodnota na parsovanie</param>
        /// <returns></returns>
        public decimal CALLAZA_m_ParseDecimal(string callaza_a_sValue)
        {
            try
            {
                // Same pattern as the DateTime wrapper. Only the enum value and the unboxing type
                // differ.
                return (System.Decimal)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Decimal);
            }
            catch (Exception e)
            {
                throw new Exception("CALLAZA_Bussiness :: ParseDecimal :: " + e.Message);
            }
        }

        /// <summary>
        /// Parsovanie Double
        /// </summary>
        /// <param name="callaza_a_sValue">hodnota na parsovanie</param>
        /// <returns></returns>
        public double CALLAZA_m_ParseDouble(string callaza_a_sValue)
        {
            try
            {
                // Same pattern, unboxing to Double.
                return (System.Double)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Double);
            }
            catch (Exception e)
            {
                throw new Exception("CALLAZA_Bussiness :: ParseDouble :: " + e.Message);
            }
        }

        /// <summary>
        /// Parsovanie Float
        /// </summary>
        /// <param name="callaza_a_sValue">hodnota na parsovanie</param>
        /// <returns></returns>
        public float CALLAZA_m_ParseFloat(string callaza_a_sValue)
        {
            try
            {
                // Same pattern, unboxing to Single.
                return (System.Single)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Float);
            }
            catch (Exception e)
            {
                throw new Exception("CALLAZA_Bussiness :: ParseFloat :: " + e.Message);
            }
        }

        /// <summary>
        /// Parsovanie Int
        /// </summary>
        /// <param name="callaza_a_sValue">hodnota na parsovanie</param>
        /// <returns></returns>
        public int CALLAZA_m_ParseInt(string callaza_a_sValue)
        {
            try
            {
                // Same pattern, unboxing to Int32.
                return (System.Int32)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Int);
            }
            catch (Exception e)
            {
                throw new Exception("CALLAZA_Bussiness :: ParseInt :: " + e.Message);
            }
        }

        /// <summary>
        /// Parsuje hodnotu
        /// </summary>
        /// <param name="callaza_a_sValue">hodnota na parsovanie</param>
        /// <param name="callaza_a_enumParse">typ na ktory sa ma hodnota parsovat</param>
        /// <returns></returns>
        private object CALLAZA_m_ParseValue(string callaza_a_sValue, callaza_enum_Parse callaza_a_enumParse)
        {
            string _m_sErrMsg = string.Empty;
            IFormatProvider _m_format = null;
            string _m_sParseDataType = string.Empty;
            string _m_sValue = string.Empty;
            object _m_result = null;

            try
            {
                // The culture is switched through the add-on before CurrentCulture is read, so the
                // provider used below is whatever that call leaves on the thread. Nothing here
                // restores the previous culture afterwards.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                _m_format = Thread.CurrentThread.CurrentCulture;

                // An empty string skips parsing and the method returns null. A null input passes
                // this test and fails on the next line, which sends it into the catch below.
                if (callaza_a_sValue != string.Empty)
                {
                    // For a string, ToString with a provider returns the same text, so this line
                    // only copies the input.
                    _m_sValue = callaza_a_sValue.ToString(_m_format);

                    switch (callaza_a_enumParse)
                    {
                        case callaza_enum_Parse.DateTime:
                            // The type name is recorded before any parsing, so a failure in the
                            // branch below can still name the target type in the error message.
                            _m_sParseDataType = callaza_enum_Parse.DateTime.ToString();
                            // Input with no '.' or '/' is treated as a compact date: the first
                            // four characters are the year, the next two the month, the next two
                            // the day. Shorter input or non-digits throw into the catch. The
                            // rebuilt date is written out with ToString in the current culture and
                            // read back with the same provider, so the two sides agree.
                            if (!_m_sValue.Contains(".") && !_m_sValue.Contains("/"))
                            {
                                int _m_iYear = int.Parse(_m_sValue.Substring(0, 4));
                                int _m_iMonth = int.Parse(_m_sValue.Substring(4, 2));
                                int _m_iDay = int.Parse(_m_sValue.Substring(6, 2));
                                DateTime _m_dtVal = new DateTime(_m_iYear, _m_iMonth, _m_iDay);
                                _m_sValue = _m_dtVal.ToString();
                            }
                            _m_result = DateTime.Parse(_m_sValue, _m_format);
                            break;
                        case callaza_enum_Parse.Decimal:
                            _m_sParseDataType = callaza_enum_Parse.Decimal.ToString();
                            // Numeric parsing uses the .NET default NumberStyles. Decimal and
                            // Double accept a decimal point and group separators of the provider's
                            // culture. Int32.Parse takes only an optional sign and digits, so text
                            // like "1.5" or "1,000" fails for Int.
                            _m_result = Decimal.Parse(_m_sValue, _m_format);
                            break;
                        case callaza_enum_Parse.Double:
                            _m_sParseDataType = callaza_enum_Parse.Double.ToString();
                            _m_result = Double.Parse(_m_sValue, _m_format);
                            break;
                        case callaza_enum_Parse.Float:
                            _m_sParseDataType = callaza_enum_Parse.Float.ToString();
                            _m_result = float.Parse(_m_sValue, _m_format);
                            break;
                        case callaza_enum_Parse.Int:
                            _m_sParseDataType = callaza_enum_Parse.Int.ToString();
                            _m_result = Int32.Parse(_m_sValue, _m_format);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message template is fetched by key, %par1% is replaced with the raw input
                // and %par2% with the target type name, and the underlying exception text is
                // appended.
                _m_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseValue_01");
                _m_sErrMsg = _m_sErrMsg.Replace("%par1%", callaza_a_sValue).Replace("%par2%", _m_sParseDataType);

                throw new Exception(_m_sErrMsg + ex.Message);
            }
            finally
            {
                // Only clears the local reference. The thread culture set above stays in effect.
                _m_format = null;
            }

            return _m_result;
        }
        #endregion

        #region Prace s formularmi

        #region Ziska hodnotu polu

        /// <summary>
        /// Vrati hodnotu polozky formulara SAP
        /// </summary>
        public object CALLAZA_m_GetItemValue(int callaza_a_iFormType, int callaza_a_iIndex, string callaza_a_sItemUID)
        {
            object _m_oReturnValue = null;
            try
            {
                // Resolves the form by its type number and the instance count of that type, then
                // delegates to the overload that takes a form object.
                SAPbouiCOM.Form _m_sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iFormType, callaza_a_iIndex);
                _m_oReturnValue = CALLAZA_m_GetItemValue(_m_sboForm, callaza_a_sItemUID);
            }
            catch (Exception e)
            {
                // Rethrown unchanged, so callers see the SBO exception itself rather than a
                // wrapped one.
                throw e;
            }
            return _m_oReturnValue;
        }

        /// <summary>
        /// Vrati hodnotu polozky formulara SAP
        /// </summary>
        public object CALLAZA_m_GetItemValue(string callaza_a_sFormUID, string callaza_a_sItemUID)
        {
            object _m_oReturnValue = null;
            try
            {
                // Resolves the form by its unique ID and uses the same shared overload as the
                // type-and-count version.
                SAPbouiCOM.Form _m_sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
                _m_oReturnValue = CALLAZA_m_GetItemValue(_m_sboForm, callaza_a_sItemUID);
            }
            catch (Exception e)
            {
                throw e;
            }
            return _m_oReturnValue;
        }

        /// <summary>
        /// Vrati hodnotu polozky formulara SAP
        /// </summary>
        public object CALLAZA_m_GetItemValue(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID)
        {
            object _m_oReturnValue = null;
            try
            {
                // The return type depends on the item type. Edit fields return their display
                // string, static text returns its caption and combos return the selected value as
                // strings. Check boxes and option buttons return a bool. Any other item type
                // returns null. An unknown item UID throws from the Items lookup.
                SAPbouiCOM.BoFormItemTypes _m_eItemType = callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Type;
                switch (_m_eItemType)
                {
                    case SAPbouiCOM.BoFormItemTypes.it_EDIT:
                        // The EditText String property is the text as shown on the form, not a
                        // typed value.
                        _m_oReturnValue = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        _m_oReturnValue = ((SAPbouiCOM.EditText)_m_oReturnValue).String;
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_EXTEDIT:
                        _m_oReturnValue = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        _m_oReturnValue = ((SAPbouiCOM.EditText)_m_oReturnValue).String;
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_CHECK_BOX:
                        _m_oReturnValue = (SAPbouiCOM.CheckBox)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        _m_oReturnValue = ((SAPbouiCOM.CheckBox)_m_oReturnValue).Checked;
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_COMBO_BOX:
                        SAPbouiCOM.ComboBox _m_cbCombox = (SAPbouiCOM.ComboBox)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        try
                        {
                            // With nothing selected, reading Selected fails. The empty catch turns
                            // that into "", so callers get an empty string instead of an
                            // exception.
                            _m_oReturnValue = _m_cbCombox.Selected.Value;
                        }
                        catch
                        {
                            return "";
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_OPTION_BUTTON:
                        _m_oReturnValue = (SAPbouiCOM.OptionBtn)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        // Returns whether this particular option button is selected, not the value
                        // of its group.
                        _m_oReturnValue = ((SAPbouiCOM.OptionBtn)_m_oReturnValue).Selected;
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_STATIC:
                        _m_oReturnValue = (SAPbouiCOM.StaticText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                        // The caption text itself is returned.
                        _m_oReturnValue = ((SAPbouiCOM.StaticText)_m_oReturnValue).Caption;
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return _m_oReturnValue;
        }
        #endregion

        #region Zapise hodnotu polu

        /// <summary>
        /// Nastavi hodnotu polozky formulara SAP
        /// </summary>
        public bool CALLAZA_m_SetItemValue(int callaza_a_iFormType, int callaza_a_iIndex, string callaza_a_sItemUID, object callaza_a_oValue)
        {
            // The result starts true. The catch sets false but then rethrows, so a normal return
            // always carries true.
            bool _m_bFlag = true;
            try
            {
                SAPbouiCOM.Form _m_sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iFormType, callaza_a_iIndex);
                _m_bFlag = CALLAZA_m_SetItemValue(_m_sboForm, callaza_a_sItemUID, callaza_a_oValue);
            }
            catch (Exception e)
            {
                // Setting the flag here has no effect on the caller, because the exception is
                // rethrown straight away.
                _m_bFlag = false;
                throw e;
            }
            return _m_bFlag;
        }

        /// <summary>
        /// Nastavi hodnotu polozky formulara SAP
        /// </summary>
        public bool CALLAZA_m_SetItemValue(string callaza_a_sFormUID, string callaza_a_sItemUID, object callaza_a_oValue)
        {
            bool _m_bFlag = true;
            try
            {
                // Resolved by unique ID, then handed to the shared overload like the
                // type-and-count version.
                SAPbouiCOM.Form _m_sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
                _m_bFlag = CALLAZA_m_SetItemValue(_m_sboForm, callaza_a_sItemUID, callaza_a_oValue);
            }
            catch (Exception e)
            {
                _m_bFlag = false;
                throw e;
            }
            return _m_bFlag;
        }

        /// <summary>
        /// Nastavi hodnotu polozky formulara SAP
        /// </summary>
        public bool CALLAZA_m_SetItemValue(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, object callaza_a_oValue)
        {
            // A normal return always gives true; every failure leaves the method by the rethrow in
            // the catch below.
            bool _m_bFlag = true;
            SAPbouiCOM.Item _m_sboFormItem = null;

            bool _m_bEnabled = false;
            // Holds the item's previous value as a string. The finally block compares it with
            // _ToSet to decide whether the form has changed.
            string _ValueHide = "";

            // Converted before the try, so a null value throws here: the catch and finally below
            // do not run, and the form is left untouched.
            string _ToSet = callaza_a_oValue.ToString();

            try
            {
                // An unknown UID throws here. The finally block then runs with the item still
                // null, and its enabled restore is skipped because the flag was never set.
                _m_sboFormItem = callaza_a_sboForm.Items.Item(callaza_a_sItemUID);

                switch (_m_sboFormItem.Type)
                {
                    case SAPbouiCOM.BoFormItemTypes.it_EDIT:
                        {
                            // The old display text is saved before the write, for the comparison
                            // in the finally block.
                            SAPbouiCOM.EditText _m_oEdText = (SAPbouiCOM.EditText)_m_sboFormItem.Specific;
                            _ValueHide = _m_oEdText.String;
                            _m_oEdText.String = callaza_a_oValue.ToString();
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_EXTEDIT:
                        {
                            SAPbouiCOM.EditText _m_oEdText = (SAPbouiCOM.EditText)_m_sboFormItem.Specific;
                            _ValueHide = _m_oEdText.String;
                            _m_oEdText.String = callaza_a_oValue.ToString();
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_CHECK_BOX:
                        // Ak polozka neni Enabled
                        if (_m_sboFormItem.Enabled == false)
                        {
                            // A disabled check box is enabled for the write. The flag makes the
                            // finally block disable it again, even when the write throws.
                            _m_bEnabled = true;
                            _m_sboFormItem.Enabled = true;
                        }
                        {
                            SAPbouiCOM.CheckBox _m_oCheckbox = (SAPbouiCOM.CheckBox)_m_sboFormItem.Specific;
                            _ValueHide = _m_oCheckbox.Checked.ToString();

                            // Accepted inputs, case-insensitive: "TRUE" and "Y" check the box;
                            // "FALSE", "N" and any other text clear it. For example "y" becomes
                            // "Y" and checks it, while "1" clears it.
                            if (callaza_a_oValue.ToString().ToUpper() != "TRUE" && callaza_a_oValue.ToString().ToUpper() != "FALSE")
                            {
                                if (callaza_a_oValue.ToString().ToUpper() == "Y")
                                    _m_oCheckbox.Checked = true;
                                else if (callaza_a_oValue.ToString().ToUpper() == "N")
                                    _m_oCheckbox.Checked = false;
                                else
                                    _m_oCheckbox.Checked = false;
                            }
                            else
                                _m_oCheckbox.Checked = callaza_a_oValue.ToString().ToUpper() == "TRUE";

                            // _ToSet is replaced with the resulting Checked state, so both sides
                            // of the later comparison use the same "True"/"False" form whatever
                            // text the caller passed.
                            _ToSet = _m_oCheckbox.Checked.ToString();
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_COMBO_BOX:
                        {
                            SAPbouiCOM.ComboBox _m_cbCombox = (SAPbouiCOM.ComboBox)_m_sboFormItem.Specific;
                            try
                            {
                                // Reading Value can fail when nothing is selected. The previous
                                // value is then taken as "", so any real selection counts as a
                                // change.
                                _ValueHide = _m_cbCombox.Value;
                            }
                            catch
                            {
                                _ValueHide = "";
                            }
                            // The combo is selected by the valid value the callers pass; _ToSet
                            // keeps that value, and it is compared below with the previous value.
                            _m_cbCombox.Select(callaza_a_oValue, SAPbouiCOM.BoSearchKey.psk_ByValue);
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_OPTION_BUTTON:
                        // Ak polozka neni Enabled
                        if (_m_sboFormItem.Enabled == false)
                        {
                            _m_bEnabled = true;
                            // Same temporary enabling as the check box, undone in the finally
                            // block.
                            _m_sboFormItem.Enabled = true;
                        }
                        {
                            SAPbouiCOM.OptionBtn _m_oRadiobutton = (SAPbouiCOM.OptionBtn)_m_sboFormItem.Specific;
                            _ValueHide = _m_oRadiobutton.Selected.ToString();

                            // Same mapping as the check box: "TRUE" or "Y" selects this button,
                            // and anything else unselects it.
                            if (callaza_a_oValue.ToString().ToUpper() != "TRUE" && callaza_a_oValue.ToString().ToUpper() != "FALSE")
                            {
                                if (callaza_a_oValue.ToString().ToUpper() == "Y")
                                    _m_oRadiobutton.Selected = true;
                                else if (callaza_a_oValue.ToString().ToUpper() == "N")
                                    _m_oRadiobutton.Selected = false;
                                else
                                    _m_oRadiobutton.Selected = false;
                            }
                            else
                                _m_oRadiobutton.Selected = callaza_a_oValue.ToString().ToUpper() == "TRUE";

                            // Normalized to the Selected state, so the comparison in the finally
                            // block matches the "True"/"False" form of the saved value.
                            _ToSet = _m_oRadiobutton.Selected.ToString();
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_STATIC:
                        {
                            SAPbouiCOM.StaticText _m_oStaticText = (SAPbouiCOM.StaticText)_m_sboFormItem.Specific;
                            _m_oStaticText.Caption = callaza_a_oValue.ToString();
                            // The previous value is set to the new text, so changing a caption
                            // never counts as a change and never moves the form into update mode.
                            _ValueHide = _ToSet;
                        }
                        break;
                    case SAPbouiCOM.BoFormItemTypes.it_PICTURE:
                        {
                            SAPbouiCOM.PictureBox _m_oPicture = (SAPbouiCOM.PictureBox)_m_sboFormItem.Specific;
                            // The old picture path is saved and the new path is assigned, so a
                            // different path counts as a change.
                            _ValueHide = _m_oPicture.Picture;
                            _m_oPicture.Picture = callaza_a_oValue.ToString();
                        }
                        break;
                }

                #region Ulozenie do "Event - ukladanie zmesov" v CALLAZA_Form v premennej CALLAZA_p_Items

                // After any successful write, an item registered on the add-on's wrapper for this
                // form is flagged as ValueChanged, even when the new value equals the old one.
                // Forms not in the collection, and items not in CALLAZA_p_Items, are skipped. For
                // item types with no case above nothing is written, yet this step and the mode
                // check still run.
                CALLAZA_Form _m_clsCALLAZAForm = null;
                if (CALLAZA_p_AddOn.CALLAZA_p_FormsCollection.ContainsKey(callaza_a_sboForm.UniqueID))
                {
                    _m_clsCALLAZAForm = (CALLAZA_Form)CALLAZA_p_AddOn.CALLAZA_p_FormsCollection[callaza_a_sboForm.UniqueID];

                    if (_m_clsCALLAZAForm.CALLAZA_p_Items.CALLAZA_m_Contains(callaza_a_sItemUID))
                        _m_clsCALLAZAForm.CALLAZA_p_Items[callaza_a_sItemUID].CALLAZA_p_ValueChanged = true;
                }

                #endregion Ulozenie do "Event - ukladanie zmesov" v CALLAZA_Form
            }
            catch (Exception e)
            {
                // The flag is cleared before rethrowing, and the finally block still runs to
                // restore the enabled state and try the mode change.
                _m_bFlag = false;
                throw e;
            }
            finally
            {
                // Ak polozka neni Enabled - vrati naspat po zmene
                if (_m_bEnabled)
                    _m_sboFormItem.Enabled = false;

                // The mode change is best effort: any failure in it, including a null item after a
                // failed lookup, is swallowed, so it cannot hide an exception already on its way
                // out.
                try
                {
                    // The form moves to update mode only when all three hold: the value changed,
                    // the form is in OK mode, and the item affects the form mode. For example, a
                    // check box going from "False" to "True" on a form in OK mode switches the
                    // form to update mode.
                    if (_ToSet != _ValueHide)
                        if (callaza_a_sboForm.Mode == SAPbouiCOM.BoFormMode.fm_OK_MODE)
                            if (_m_sboFormItem.AffectsFormMode)
                                callaza_a_sboForm.Mode = SAPbouiCOM.BoFormMode.fm_UPDATE_MODE;
                }
                catch
                {
                }
            }
            // Reached only without an exception, so the result is true.
            return _m_bFlag;
        }
        #endregion

        #endregion

        #region Datum a cas

        #region Nastavi datum a cas

        /// <summary>
        /// Vrati aktualny datum pre SAP
        /// </summary>
        public string CALLAZA_m_GetCurrentDateForSAP()
        {
            // Builds today's date as compact yyyyMMdd and hands it to the SQL-to-SAP date
            // conversion.
            return CALLAZA_m_ConvertDateSqlToSap(CALLAZA_m_GetCurrentDateForSQL(false));
        }

        /// <summary>
        /// Vrati aktualny datum pre SQL
        /// </summary>
        public string CALLAZA_m_GetCurrentDateForSQL(bool callaza_a_bOutputDateSeparator)
        {
            string _m_sOut = "";
            // DateTime.Today is the local date. In the custom format a '.' is a literal character,
            // so the result does not depend on the culture's date separator.
            DateTime _m_today = DateTime.Today;

            if (callaza_a_bOutputDateSeparator)
                _m_sOut = _m_today.ToString("yyyy.MM.dd");
            else
                _m_sOut = _m_today.ToString("yyyyMMdd");

            return _m_sOut;
        }

        /// <summary>
        /// Vrati aktualny datum pre SQL podla sepratora
        /// </summary>
        public string CALLAZA_m_GetCurrentDateForSQL(string callaza_a_sOutputDateSeparator)
        {
            string _m_sOut = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";

            try
            {
                // Reuses the compact eight-character form and splits it 4-2-2, putting the given
                // separator between the parts. An empty separator gives the compact form back, and
                // "-" gives yyyy-MM-dd.
                string _m_strOut = CALLAZA_m_GetCurrentDateForSQL(false);
                strYear = _m_strOut.Substring(0, 4);
                strMonth = _m_strOut.Substring(4, 2);
                strDay = _m_strOut.Substring(6, 2);

                _m_sOut = strYear + callaza_a_sOutputDateSeparator + strMonth + callaza_a_sOutputDateSeparator + strDay;
            }
            catch (Exception e)
            {
                throw e;
            }

            return _m_sOut;
        }

        /// <summary>
        /// Vrati 1. v aktualny mesiac pre SQL
        /// </summary>
        public string CALLAZA_m_GetFirstDayOfCurrentMonthForSQL(bool callaza_a_bOutputDateSeparator)
        {
            string _m_sOut = "";
            DateTime _m_today = DateTime.Today;
            try
            {
                // The day is replaced with "01" by keeping the first 8 characters "yyyy.MM." or
                // the first 6 characters "yyyyMM", so the result is always the first of the
                // current month.
                if (callaza_a_bOutputDateSeparator)
                    _m_sOut = _m_today.ToString("yyyy.MM.dd").Substring(0, 8) + "01";
                else
                    _m_sOut = _m_today.ToString("yyyyMMdd").Substring(0, 6) + "01";
            }
            catch (Exception e)
            {
                throw e;
            }

            return _m_sOut;
        }

        /// <summary>
        /// Vrati 1. v aktualny mesiac pre SQL podla sepratora
        /// </summary>
        public string CALLAZA_m_GetFirstDayOfCurrentMonthForSQL(string callaza_a_sOutputDateSeparator)
        {
            string _m_sOut = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";

            try
            {
                // Same 4-2-2 split as the current-date version, applied to the first-of-month
                // compact string.
                string _m_strOut = CALLAZA_m_GetFirstDayOfCurrentMonthForSQL(false);
                strYear = _m_strOut.Substring(0, 4);
                strMonth = _m_strOut.Substring(4, 2);
                strDay = _m_strOut.Substring(6, 2);

                _m_sOut = strYear + callaza_a_sOutputDateSeparator + strMonth + callaza_a_sOutputDateSeparator + strDay;
            }
            catch (Exception e)
            {
                throw e;
            }

            return _m_sOut;
        }

        /// <summary>
        /// Vrati aktualny cas pre SAP
        /// </summary>
        public string CALLAZA_m_GetCurrentTimeForSAP()
        {
            // Builds the current time as a four-digit HHmm string and hands it to the SQL-to-SAP
            // time conversion.
            return CALLAZA_m_ConvertTimeSqlToSap(CALLAZA_m_GetCurrentTimeForSQL());
        }

        /// <summary>
        /// Vrati aktualny cas pre SQL
        /// </summary>
        public string CALLAZA_m_GetCurrentTimeForSQL()
        {
            // ToShortTimeString follows the thread's current culture, so the text can be in
            // 12-hour or 24-hour form. The code below normalizes both to HHmm.
            DateTime _m_dtPom = DateTime.Now;
            string _m_sData = _m_dtPom.ToShortTimeString().Trim();
            string _m_sTime = "";

            try
            {
                if (_m_sData != "")
                {
                    // Colons are removed first, so "9:05 AM" becomes "905 AM" and "15:05" becomes
                    // "1505".
                    _m_sData = _m_sData.Replace(":", "");
                    // Only 12-hour text contains A or P. 24-hour text skips the block and goes
                    // straight to the padding below.
                    if (_m_sData.IndexOf("A") > -1 || _m_sData.IndexOf("P") > -1)
                    {
                        Int32 _m_iPom;
                        int _m_iHour = 0;

                        // AM: the digits before "A" are padded to four, so "905 AM" becomes
                        // "0905", with hour 9 and minutes "05". Hour 12 in the AM means midnight
                        // and becomes 0, so "1230 AM" ends up as "0030".
                        _m_iPom = _m_sData.IndexOf("A");
                        if (_m_iPom > -1)
                        {
                            _m_sData = _m_sData.Substring(0, _m_iPom).Trim();
                            _m_sData = _m_sData.PadLeft(4, '0');
                            _m_iHour = Int32.Parse(_m_sData.Substring(0, 2));
                            _m_sTime = _m_sData.Substring(2, 2);
                            if (_m_iHour == 12)
                                _m_iHour = 0;
                        }

                        // _m_sData now holds only digits after an AM match, so this search finds
                        // no P then. For PM, "305 PM" becomes "0305" and the hour becomes 3+12=15.
                        // A 12 PM hour stays 12.
                        _m_iPom = _m_sData.IndexOf("P");
                        if (_m_iPom > -1)
                        {
                            _m_sData = _m_sData.Substring(0, _m_iPom).Trim();
                            _m_sData = _m_sData.PadLeft(4, '0');
                            _m_iHour = Int32.Parse(_m_sData.Substring(0, 2));
                            _m_sTime = _m_sData.Substring(2, 2);
                            if (_m_iHour < 12)
                                _m_iHour = _m_iHour + 12;
                        }

                        // The hour is written without padding, so 9 gives "905" here and 0 gives
                        // "030". The padding below turns these into "0905" and "0030".
                        _m_sData = _m_iHour.ToString() + _m_sTime;
                    }

                    // Pads to four digits so the result is always HHmm, for both the 12-hour and
                    // 24-hour cases.
                    _m_sData = _m_sData.PadLeft(4, '0');
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return _m_sData;
        }

        /// <summary>
        /// Konverzia SAP datumu na SQL datum
        /// </summary>
        /// <param name="callaza_a_sDate">SAP datum na konvertovanie</param>
        /// <param name="callaza_a_bOutputDateSeparator">Vystup s oddelovacom</param>
        public string CALLAZA_m_ConvertDateSapToSql(string callaza_a_sDate, bool callaza_a_bOutputDateSeparator, TorneVoCOM.Company callaza_a_sboCompany)
        {
            string _m_sOut = "";
            // true selects "-" as the separator and false selects none. Both paths delegate to the
            // overload that takes the separator string.
            if (callaza_a_bOutputDateSeparator)
                _m_sOut = CALLAZA_m_ConvertDateSapToSql(callaza_a_sDate, "-", callaza_a_sboCompany);
            else
                _m_sOut = CALLAZA_m_ConvertDateSapToSql(callaza_a_sDate, "", callaza_a_sboCompany);

            return _m_sOut;
        }

        #endregion

        #endregion
    }
}
