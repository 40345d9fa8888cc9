/*
 * Fills one SAP Business One grid with the result of one of three SQL queries and keeps a detached
 * System.Data.DataTable copy of the rows. The query is chosen by a mode code that the constructor
 * takes from a CALLAZA_SAPMENU parent, and the constructor also reads all three query templates.
 * The load event picks the title, pane, grid and template for that mode, then m_RefreshGrid runs a
 * fixed order of steps. m_GridSettingBefore reads the form's XML settings and puts column aliases
 * into a local copy of the template, the query runs and is bound to the grid, m_GridSettingAfter
 * styles the columns, and both tables get a row number in column 0. The alias map and the column
 * setting rows are kept in fields between refreshes.
 */
using System;
using System.Data;
using System.Collections;
using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_FZOBU : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private string _sGrid;
        private SAPbouiCOM.Grid _sboGrid;
        private SAPbouiCOM.DataTable _sboDataTable;
        /// <summary>
        /// Detached copy of the query result, rebuilt on each refresh; its column 0 holds the same
        /// row index as the grid's column 0.
        /// </summary>
        private System.Data.DataTable _dtDataTable;
        /// <summary>
        /// Maps each column uid from the settings XML to its alias of at most 20 characters; an
        /// empty map after a refresh means no query was run.
        /// </summary>
        private Hashtable _htGridMapping;
        /// <summary>
        /// Column setting rows of the matched grid mapping, with aliases already shortened;
        /// m_GridSettingAfter looks grid columns up by these aliases.
        /// </summary>
        private DataRow[] _drcGridParam;

        private CALLAZA_SAPMENU _clsSAPMENU;

        private string callaza_i_sFormName = "CALLAZA_FZOBU";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Mode code "I", "O" or "P" from the parent menu; any other value, including the empty
        /// default, matches no case in the load event.
        /// </summary>
        private string _sFormMode = "";
        /// <summary>
        /// Query template for the current mode; it keeps its placeholder keys because each refresh
        /// substitutes them into a local copy.
        /// </summary>
        private string _sSelect = "";
        private string _sSelectIban = "";
        private string _sSelectOud = "";
        private string _sSelectPrehlad = "";

        public CALLAZA_FZOBU(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // The parent is checked by its full type name, so only a CALLAZA_SAPMENU parent
            // supplies a mode; with any other parent _sFormMode stays empty.
            if (CALLAZA_p_ParentObject != null && CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_SAPMENU")
            {
                _clsSAPMENU = (CALLAZA_SAPMENU)CALLAZA_p_ParentObject;
                _sFormMode = _clsSAPMENU.CALLAZA_p_KodCiselnika;
            }
            
            // All three templates are read up front, so the load event only has to choose one of
            // them.
            _sSelectIban = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
            _sSelectOud = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            _sSelectPrehlad = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return callaza_i_clsAddOn;
            }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
            }
        }

        protected override void CALLAZA_m_FormLoadEvent()
        {
            try
            {
                // Each case sets four things that must agree: the title text key, the pane level
                // (later passed on as the mapping index), the grid UID and the query template.
                switch (_sFormMode)
                {
                    case "I":
                        CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FormLoadEvent_01");
                        CALLAZA_p_SboForm.PaneLevel = 1;
                        _sGrid = "CALLAZA_GIBAN";
                        CALLAZA_p_SboForm.Settings.MatrixUID = _sGrid;
                        _sSelect = _sSelectIban;
                        break;
                    case "O":
                        CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FormLoadEvent_02");
                        CALLAZA_p_SboForm.PaneLevel = 2;
                        _sGrid = "CALLAZA_GOUD";
                        CALLAZA_p_SboForm.Settings.MatrixUID = _sGrid;
                        _sSelect = _sSelectOud;
                        break;
                    case "P":
                        CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FormLoadEvent_03");
                        CALLAZA_p_SboForm.PaneLevel = 3;
                        _sGrid = "CALLAZA_GOCRB";
                        CALLAZA_p_SboForm.Settings.MatrixUID = _sGrid;
                        _sSelect = _sSelectPrehlad;
                        break;
                }

                // The SAP data table is created under the grid's own UID. If no case matched,
                // _sGrid is still null, and whatever these calls throw is swallowed by the empty
                // catch below.
                _sboGrid = (SAPbouiCOM.Grid)(CALLAZA_p_SboForm.Items.Item(_sGrid).Specific);
                _sboDataTable = CALLAZA_p_SboForm.DataSources.DataTables.Add(_sGrid);
                
                CALLAZA_m_LoadForm();
            }
            catch {
            }

            // Runs after the grid is filled, and also when loading failed.
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Naplni grid modu formulara; index nastavenia gridu = PaneLevel (1 I, 2 O, 3 P), rovnako ako pozicie SQL 1-3.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            m_RefreshGrid(CALLAZA_p_SboForm, _sGrid, CALLAZA_p_SboForm.PaneLevel, ref _sboDataTable, ref _dtDataTable, ref _htGridMapping, ref _drcGridParam);
        }

        /// <summary>
        /// Finds the item_grid row whose uid equals the grid UID, then among its child mappings the
        /// one whose uid equals the index as text; for example, index 2 matches uid "2". Each
        /// gridcolumn child of that mapping has its uid replaced in the query by its alias and is
        /// recorded as uid to alias. A missing grid or mapping gives a message and an empty map. A
        /// mapping with no columns gives an empty map and no message.
        /// </summary>
        public Hashtable m_GridSettingBefore(string callaza_a_sXmlFilePath, SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sGrid, int callaza_a_iIndex, ref string callaza_a_sSelect, ref DataRow[] callaza_a_drcGridParam)
        {
            Hashtable l_htGridMapping = new Hashtable();
            DataSet l_dsGridSettings = new DataSet();
            try {
                l_dsGridSettings.ReadXml(callaza_a_sXmlFilePath);
                try {
                    bool l_bFinded = false;

                    DataRow[] l_rowGrid = l_dsGridSettings.Tables["item_grid"].Select("uid='" + callaza_a_sGrid + "'");
                    DataRow[] l_drcGridParam = null;
                    if (l_rowGrid.Length > 0)
                    {
                        DataRow[] l_rowMappingGrid = l_rowGrid[0].GetChildRows("item_grid_mapping_grid");
                        if (l_rowMappingGrid.Length > 0)
                        {
                            foreach (DataRow l_rowMapping in l_rowMappingGrid)
                            {
                                if (l_rowMapping["uid"].ToString() == callaza_a_iIndex.ToString())
                                {
                                    l_drcGridParam = l_rowMapping.GetChildRows("mapping_grid_gridcolumn");

                                    string l_sKey;
                                    string l_sAlias;
                                    foreach (DataRow l_drcRows in l_drcGridParam)
                                    {
                                        l_sKey = l_drcRows["uid"].ToString().Trim();
                                        l_sAlias = l_drcRows["alias"].ToString().Trim();
                                        // Aliases longer than 20 characters are cut to their first
                                        // 20 and written back into the row, so m_GridSettingAfter
                                        // looks the column up under the name the query produced. A
                                        // 25-character alias keeps characters 1 to 20.
                                        if (l_sAlias.Length > 20)
                                        {
                                            l_sAlias = l_sAlias.Substring(0, 20);
                                            l_drcRows["alias"] = l_sAlias;
                                        }
                                        // Every occurrence of the uid is replaced by a Unicode
                                        // string literal. For example, uid C1 with alias Ucet
                                        // turns "x AS C1" into "x AS N'Ucet'".
                                        callaza_a_sSelect = callaza_a_sSelect.Replace(l_sKey, "N'" + l_sAlias + "'");
                                        // Hashtable.Add throws on a repeated uid. The inner catch
                                        // then reports the grid, the column rows are not handed
                                        // back, and the keys added so far are still returned.
                                        l_htGridMapping.Add(l_sKey, l_sAlias);
                                    }

                                    callaza_a_drcGridParam = l_drcGridParam;

                                    l_bFinded = true;

                                    // Only the first mapping with a matching uid is used.
                                    break;
                                }
                            }
                        }
                    }
                    
                    if (!l_bFinded)
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GridSettingBefore_02");
                        callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sGrid.ToString());
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
                catch {
                    // Any failure while walking the tables, such as a missing item_grid table,
                    // gives the same grid message as a missing mapping.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GridSettingBefore_02");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sGrid.ToString());
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch {
                // Reached when ReadXml fails; the message names the settings file path.
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GridSettingBefore_01");
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sXmlFilePath);
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }
            finally {
                if (l_dsGridSettings != null) {
                    l_dsGridSettings.Dispose();
                }
            }
            
            return l_htGridMapping;
        }

        /// <summary>
        /// Applies each column row's settings to the grid column named by its alias, so the grid
        /// must already be bound to a query that produced those aliases.
        /// </summary>
        public void m_GridSettingAfter(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sGrid, DataRow[] callaza_a_drcGridParam)
        {
            string l_sUid;
            string l_sAlias;
            string l_sColumnType;
            string l_sWidth;
            string l_sEditable;
            string l_sVisible;
            string l_sSortable;
            string l_sRightJustified;
            string l_sAffectsFormMode;
            string l_sForeColor;

            try
            {
                SAPbouiCOM.Grid l_sboGrid = (SAPbouiCOM.Grid)callaza_a_sboForm.Items.Item(callaza_a_sGrid).Specific;
                if (callaza_a_drcGridParam.Length > 0)
                {
                    foreach (DataRow l_drcGridParam in callaza_a_drcGridParam)
                    {
                        l_sUid = l_drcGridParam["uid"].ToString();
                        l_sAlias = l_drcGridParam["alias"].ToString();
                        l_sColumnType = l_drcGridParam["columntype"].ToString();
                        l_sWidth = l_drcGridParam["width"].ToString();
                        l_sEditable = l_drcGridParam["editable"].ToString();
                        l_sVisible = l_drcGridParam["visible"].ToString();
                        l_sSortable = l_drcGridParam["sortable"].ToString();
                        l_sRightJustified = l_drcGridParam["rightjustified"].ToString();
                        l_sAffectsFormMode = l_drcGridParam["affectsformmode"].ToString();
                        l_sForeColor = l_drcGridParam["forecolor"].ToString();

                        // Only these three type names are mapped; any other text, including an
                        // empty value, makes the column an edit text.
                        switch (l_sColumnType)
                        {
                            case "gct_CheckBox":
                                l_sboGrid.Columns.Item(l_sAlias).Type = BoGridColumnType.gct_CheckBox;
                                break;
                            case "gct_ComboBox":
                                l_sboGrid.Columns.Item(l_sAlias).Type = BoGridColumnType.gct_ComboBox;
                                break;
                            case "gct_Picture":
                                l_sboGrid.Columns.Item(l_sAlias).Type = BoGridColumnType.gct_Picture;
                                break;
                            default:
                                l_sboGrid.Columns.Item(l_sAlias).Type = BoGridColumnType.gct_EditText;
                                break;
                        }

                        // Width and fore color change only when the setting is non-empty;
                        // otherwise the grid keeps its own value.
                        if (l_sWidth != "")
                        {
                            l_sboGrid.Columns.Item(l_sAlias).Width = CALLAZA_m_ParseInt(l_sWidth);
                        }
                        // Each flag is true only for the exact text "1"; "0", "true" or an empty
                        // value all give false.
                        l_sboGrid.Columns.Item(l_sAlias).Editable = (l_sEditable == "1" ? true : false);
                        l_sboGrid.Columns.Item(l_sAlias).Visible = (l_sVisible == "1" ? true : false);
                        l_sboGrid.Columns.Item(l_sAlias).TitleObject.Sortable = (l_sSortable == "1" ? true : false);
                        l_sboGrid.Columns.Item(l_sAlias).RightJustified = (l_sRightJustified == "1" ? true : false);
                        l_sboGrid.Columns.Item(l_sAlias).AffectsFormMode = (l_sAffectsFormMode == "1" ? true : false);
                        if (l_sForeColor != "")
                        {
                            l_sboGrid.Columns.Item(l_sAlias).ForeColor = CALLAZA_m_ParseInt(l_sForeColor);
                        }
                    }
                }
            }
            catch
            {
                // One failing column, such as an alias missing from the grid, stops the loop:
                // earlier columns keep their settings and later ones get none.
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GridSettingAfter_01");
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sGrid.ToString());
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }
        }

        /// <summary>
        /// Rebuilds the grid while the form is frozen and the grid item is hidden. It resolves the
        /// alias map, runs the substituted query only when the map has entries, styles the columns,
        /// then copies the rows into a new System.Data.DataTable. The ref parameters are the form's
        /// fields, so the new map, column rows and tables stay with the form.
        /// </summary>
        public void m_RefreshGrid(SAPbouiCOM.Form a_sboForm, string a_sGrid, int a_iIndex, ref SAPbouiCOM.DataTable a_sboDataTable, ref System.Data.DataTable a_dtDataTable, ref Hashtable a_htGridMapping, ref DataRow[] a_drcGridParam)
        {
            // Freeze is undone in finally, so the form is unfrozen even when a step throws.
            a_sboForm.Freeze(true);
            try {
                SAPbouiCOM.Item l_sboItem = a_sboForm.Items.Item(a_sGrid);
                SAPbouiCOM.Grid l_sboGrid = (SAPbouiCOM.Grid)l_sboItem.Specific;
                l_sboItem.Visible = false;

                // Substitution works on this copy, so _sSelect keeps its placeholder keys and a
                // later refresh can substitute them again.
                string l_sSelect = _sSelect;

                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                // The settings file path is the forms directory plus the form's TypeEx plus the
                // data source extension.
                a_htGridMapping = m_GridSettingBefore(CALLAZA_p_AddOn.CALLAZA_p_FormsDirectoryPath + a_sboForm.TypeEx + CALLAZA_p_AddOn.CALLAZA_p_FormDataSourceExtension,
                    a_sboForm, a_sGrid, a_iIndex, ref l_sSelect, ref a_drcGridParam);

                // An empty map skips the query and the binding; the grid is still resized and
                // shown.
                if (a_htGridMapping.Count > 0) {
                    a_sboDataTable.ExecuteQuery(l_sSelect);

                    l_sboGrid.DataTable = a_sboDataTable;
                    // Styling comes after binding, because the grid columns named by the aliases
                    // come from the query result.
                    m_GridSettingAfter(a_sboForm, a_sGrid, a_drcGridParam);

                    //Vypavovanie DataTable
                    a_dtDataTable = new System.Data.DataTable();
                    SAPbouiCOM.DataColumn l_dtColumn;

                    // Column types follow the SAP field types: integer becomes Int32, float
                    // becomes Decimal, date becomes DateTime, and anything else becomes String.
                    for (int l_iCol = 0; l_iCol < a_sboDataTable.Columns.Count; l_iCol++) {
                        l_dtColumn = a_sboDataTable.Columns.Item(l_iCol);
                        switch (l_dtColumn.Type) {
                            case BoFieldsType.ft_Integer:
                                a_dtDataTable.Columns.Add(l_dtColumn.Name, typeof(System.Int32));
                                break;
                            case BoFieldsType.ft_Float:
                                a_dtDataTable.Columns.Add(l_dtColumn.Name, typeof(System.Decimal));
                                break;
                            case BoFieldsType.ft_Date:
                                a_dtDataTable.Columns.Add(l_dtColumn.Name, typeof(System.DateTime));
                                break;
                            default:
                                a_dtDataTable.Columns.Add(l_dtColumn.Name, typeof(System.String));
                                break;
                        }
                    }

                    object l_sValue;
                    DataRow l_drDataRow;
                    // Values are read by column name and converted through the shared parse
                    // helpers; only date values that come back null become DBNull.
                    for (int l_iRow = 0; l_iRow < a_sboDataTable.Rows.Count; l_iRow++) {
                        l_drDataRow = a_dtDataTable.NewRow();
                        foreach (System.Data.DataColumn l_Column in a_dtDataTable.Columns) {
                            switch (l_Column.DataType.FullName) {
                                case "System.Int32":
                                    l_drDataRow[l_Column.ColumnName] = CALLAZA_m_ParseInt(a_sboDataTable.GetValue(l_Column.ColumnName, l_iRow).ToString());
                                    break;
                                case "System.Decimal":
                                    l_drDataRow[l_Column.ColumnName] = CALLAZA_m_ParseDecimal(a_sboDataTable.GetValue(l_Column.ColumnName, l_iRow).ToString());
                                    break;
                                case "System.DateTime":
                                    l_sValue = a_sboDataTable.GetValue(l_Column.ColumnName, l_iRow);
                                    if (l_sValue == null) {
                                        l_drDataRow[l_Column.ColumnName] = System.DBNull.Value;
                                    } else {
                                        l_drDataRow[l_Column.ColumnName] = CALLAZA_m_ParseDateTime(l_sValue.ToString());
                                    }
                                    break;
                                default:
                                    l_drDataRow[l_Column.ColumnName] = a_sboDataTable.GetValue(l_Column.ColumnName, l_iRow).ToString();
                                    break;
                            }
                        }
                        a_dtDataTable.Rows.Add(l_drDataRow);
                    }

                    // Column 0 of both tables is overwritten with the zero-based row index,
                    // whatever the query put there. For example, three rows get 0, 1 and 2, so a
                    // grid row and its copy share a key.
                    for (int l_iRow = 0; l_iRow < a_sboDataTable.Rows.Count; l_iRow++) {
                        a_sboDataTable.SetValue(0, l_iRow, l_iRow);
                        a_dtDataTable.Rows[l_iRow][0] = l_iRow;
                    }
                }

                l_sboGrid.AutoResizeColumns();
                l_sboItem.Visible = true;
            }
            catch (Exception exc) {
                // Any error, including a failed query, is shown to the user as the raw exception
                // text.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "", "", "");
            }
            finally {
                a_sboForm.Freeze(false);
            }
        }
    }
}
