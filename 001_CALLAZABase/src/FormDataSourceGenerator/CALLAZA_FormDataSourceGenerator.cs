/*
 * Reads the form's XML data-source description into a DataSet, then walks it table by table to
 * create user data sources and bind form items and matrix columns to them. It also fills combo
 * valid values, either from fixed rows or from a SQL query, records table/field mapping entries,
 * and groups option buttons and folders. The constructor must run first, because it loads the XML;
 * CALLAZA_m_GenerateFormDataSources then sends each known top-level table to its handler. Child
 * rows are reached through relations named "parent_child", the names DataSet.ReadXml gives to
 * nested elements. Each handler adds its table name and a row counter or uid to any error, so
 * messages nest, for example "FormDSGenerator :: <ITEM> [3]: <mappitem> [1]: ...".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using CALLAZA.Base.Form;
using CALLAZA.Base.DataSupply;

using SAPbouiCOM;

namespace CALLAZA.Base.FormDataSourceGenerator
{
	class CALLAZA_FormDataSourceGenerator
	{
		#region Private Members

		/// <summary>
		/// Holds every table read from the form's data-source XML, including child tables such as
		/// mappitem or validvalue that are reached only through relations.
		/// </summary>
		private DataSet callaza_i_dsFormDataSources;
		private CALLAZA_Form callaza_i_clsForm;
		private UserDataSources callaza_i_sboUserDataSources;
		/// <summary>
		/// Aliases already added as user data sources; this list lets a repeated alias reuse the
		/// first source instead of adding it a second time.
		/// </summary>
		private ArrayList callaza_i_alAliases = new ArrayList();
		/// <summary>
		/// Form name passed to CALLAZA_Lang to look up the localized error texts of this class.
		/// </summary>
		private string callaza_i_sBaseFormName = "CALLAZA_FormDataSourceGenerator";

		#endregion

		#region Constructor

		public CALLAZA_FormDataSourceGenerator(CALLAZA_Form callaza_a_clsForm)
		{
			callaza_i_clsForm = callaza_a_clsForm;
			// Cached here so that every handler adds to, or looks up in, the same UserDataSources
			// collection of the underlying form.
			callaza_i_sboUserDataSources = callaza_i_clsForm.CALLAZA_p_SboForm.DataSources.UserDataSources;

			callaza_i_dsFormDataSources = new DataSet();
			// ReadXml infers the tables, the columns and the parent/child relations from the file;
			// a column only exists if some element in the file carries it.
			callaza_i_dsFormDataSources.ReadXml(callaza_i_clsForm.CALLAZA_p_FormFileNameDS);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Tables are handled in the order the DataSet holds them, and names outside ITEM,
		/// ITEM_COMBO, ITEM_MTX and GROUP are skipped; child tables are handled only from within
		/// their parents.
		/// </summary>
		public void CALLAZA_m_GenerateFormDataSources()
		{
			try
			{
				foreach (System.Data.DataTable dtTables in callaza_i_dsFormDataSources.Tables)
				{
					string sTableName = dtTables.TableName;

					// Matching is case-insensitive, but the name as written goes to the handler,
					// because the relation names used later are built from it.
					switch (sTableName.ToUpper())
					{
						case "ITEM":
							CALLAZA_m_HandleItem(sTableName);
							break;
						case "ITEM_COMBO":
							CALLAZA_m_HandleComboBox(sTableName);
							break;
						case "ITEM_MTX":
							CALLAZA_m_HandleMatrix(sTableName);
							break;
						case "GROUP":
							CALLAZA_m_HandleGroup(sTableName);
							break;
						default:
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Only the message text is carried over into the new exception.
				throw new Exception("FormDSGenerator :: " + e.Message);
			}
		}

		#endregion

		#region Handlers

		#region Item

		/// <summary>
		/// For each row, looks up the form item by uid, gets or creates its user data source, binds
		/// the item, and copies the key, foreign-key index and mandatory message onto it. Every one
		/// of the seven columns read must exist in the table, or indexing the row throws.
		/// </summary>
		private void CALLAZA_m_HandleItem(string callaza_a_sTableName)
		{
			int iLoopCount = 0;

			const string ITEM_MAPPING = "mappitem";
			bool bMapping = false;

			// The mapping child table exists only if at least one item in the XML has a mapping
			// element, so its presence is checked once before the loop.
			if (callaza_i_dsFormDataSources.Tables.Contains(ITEM_MAPPING))
			{
				bMapping = true;
			}

			try 
			{ 
				foreach (DataRow drItem in callaza_i_dsFormDataSources.Tables[callaza_a_sTableName].Select())
				{
					// The counter is 1-based: "[3]" in an error means the third row failed, and
					// "[0]" means the failure happened before the first row.
					iLoopCount++;

					string sUID = drItem["uid"].ToString();
					string sAlias = drItem["alias"].ToString();
					string sDatatype = drItem["datatype"].ToString();
					string sSize = drItem["size"].ToString();
					string sKeyIdentifier = drItem["key"].ToString();
					string sForeignKeyIndex = drItem["indexfk"].ToString();
					string sMsgMandatory = drItem["msgmandatory"].ToString();

					CALLAZA_Item item = callaza_i_clsForm.CALLAZA_p_Items[sUID];
					UserDataSource userDataSource = CALLAZA_m_GetUserDataSource(sAlias, sDatatype, sSize);

					// The alias is bound before the source is assigned to the item; both use the
					// same alias, so the binding points at the source that GetUserDataSource just
					// created or found.
					CALLAZA_m_DatabindItem(item, sAlias);

					item.CALLAZA_p_SboUserDataSource = userDataSource;
					item.CALLAZA_p_KeyIdentifier = sKeyIdentifier;
					item.CALLAZA_p_ForeignKeyIndex = sForeignKeyIndex;
					item.CALLAZA_p_MandatoryErrMsg = sMsgMandatory;

					if (bMapping)
					{ 
						// With no mapping rows for this item, GetChildRows returns an empty array
						// and HandleMapping adds nothing.
						DataRow[] drcMapItem = drItem.GetChildRows(callaza_a_sTableName + "_" + ITEM_MAPPING);
						CALLAZA_m_HandleMapping(drcMapItem, ITEM_MAPPING, item);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		/// <summary>
		/// Binds the matching typed SAPbouiCOM control to a user data source; the empty table name
		/// in SetBound means the alias names a user data source, not a database table.
		/// </summary>
		private void CALLAZA_m_DatabindItem(CALLAZA_Item callaza_a_clsItem, string callaza_a_sAlias)
		{
			try
			{
				switch (callaza_a_clsItem.CALLAZA_p_SboBoFormItemTypes)
				{
					case BoFormItemTypes.it_EDIT:
						callaza_a_clsItem.CALLAZA_p_SboEditText.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					case BoFormItemTypes.it_EXTEDIT:
						callaza_a_clsItem.CALLAZA_p_SboExtEditText.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					case BoFormItemTypes.it_OPTION_BUTTON:
						callaza_a_clsItem.CALLAZA_p_SboOptionButton.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					case BoFormItemTypes.it_CHECK_BOX:
						callaza_a_clsItem.CALLAZA_p_SboCheckBox.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					case BoFormItemTypes.it_COMBO_BOX:
						callaza_a_clsItem.CALLAZA_p_SboComboBox.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					case BoFormItemTypes.it_FOLDER:
						callaza_a_clsItem.CALLAZA_p_SboFolder.DataBind.SetBound(true, "", callaza_a_sAlias);
						break;
					// Other item types, such as buttons or static texts, stay unbound, although
					// HandleItem still assigns them a data source.
					default:
						break;
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		#endregion

		#region ComboBox

		/// <summary>
		/// Works like HandleItem for combo boxes, but reads no key or foreign-key columns. It can
		/// fill the combo from fixed rows, from a query, or from both, in that order, before it
		/// records the mappings.
		/// </summary>
		private void CALLAZA_m_HandleComboBox(string callaza_a_sTableName)
		{
			const string COMBO_VALID_VALUE = "validvalue";
			const string COMBO_VALID_VALUES_DB = "validvaluesdb";
			const string COMBO_MAPPING = "mappcombo";

			bool bValidValue = false;
			bool bValidValuesDB = false;
			bool bMapping = false;

			string sUID = "";

			// Each optional child table is checked once, because ReadXml creates a table only when
			// the XML holds at least one such element.
			if (callaza_i_dsFormDataSources.Tables.Contains(COMBO_VALID_VALUE))
			{
				bValidValue = true;
			}

			if (callaza_i_dsFormDataSources.Tables.Contains(COMBO_VALID_VALUES_DB))
			{
				bValidValuesDB = true;
			}

			if (callaza_i_dsFormDataSources.Tables.Contains(COMBO_MAPPING))
			{
				bMapping = true;
			}

			try
			{
				foreach (DataRow drItemCombo in callaza_i_dsFormDataSources.Tables[callaza_a_sTableName].Select())
				{
					// The uid, not a counter, goes into this handler's error message, so it is
					// held outside the loop to still be known in the catch.
					sUID = drItemCombo["uid"].ToString();

					string sAlias = drItemCombo["alias"].ToString();
					string sDatatype = drItemCombo["datatype"].ToString();
					string sSize = drItemCombo["size"].ToString();
					string sMsgMandatory = drItemCombo["msgmandatory"].ToString();

					CALLAZA_Item combobox = callaza_i_clsForm.CALLAZA_p_Items[sUID];
					UserDataSource userDataSource = CALLAZA_m_GetUserDataSource(sAlias, sDatatype, sSize);

					CALLAZA_m_DatabindItem(combobox, sAlias);

					combobox.CALLAZA_p_SboUserDataSource = userDataSource;
					combobox.CALLAZA_p_MandatoryErrMsg = sMsgMandatory;

					if (bValidValue)
					{
						DataRow[] drcValidValue = drItemCombo.GetChildRows(callaza_a_sTableName + "_" + COMBO_VALID_VALUE);
						CALLAZA_m_HandleComboValidValue(drcValidValue, COMBO_VALID_VALUE, combobox);
					}

					if (bValidValuesDB)
					{
						DataRow[] drcValidValuesDB = drItemCombo.GetChildRows(callaza_a_sTableName + "_" + COMBO_VALID_VALUES_DB);
						CALLAZA_m_HandleComboValidValuesDB(drcValidValuesDB, COMBO_VALID_VALUES_DB, combobox);
					}

					if (bMapping)
					{ 
						DataRow[] drcMapItem = drItemCombo.GetChildRows(callaza_a_sTableName + "_" + COMBO_MAPPING);
						CALLAZA_m_HandleMapping(drcMapItem, COMBO_MAPPING, combobox);
					}
				}
			}
			catch (Exception e)
			{
				// Example message: "<ITEM_COMBO> {cb1}: ..." names the combo whose row failed.
				throw new Exception("<" + callaza_a_sTableName + ">" + " {" + sUID + "}: " + e.Message);
			}
		} 

		/// <summary>
		/// For each child row, builds a query and adds one valid value per result row. Example:
		/// table T, aliasval Code, aliasdesc Name, cond empty, sort Name gives SELECT "Code","Name"
		/// FROM "T" ORDER BY Name.
		/// </summary>
		private void CALLAZA_m_HandleComboValidValuesDB(DataRow[] drcValidValuesDB, string callaza_a_sTableName, CALLAZA_Item callaza_a_clsItem)
		{
			int iLoopCount = 0;
			CALLAZA_DataSupply dfxds = null;

			try
			{
				foreach (DataRow drValidValueDB in drcValidValuesDB)
				{
					iLoopCount++;

					string sTable = drValidValueDB["table"].ToString();
					string sAliasValue = drValidValueDB["aliasval"].ToString();
					string sAliasDescription = drValidValueDB["aliasdesc"].ToString();
					string sCondition = drValidValueDB["cond"].ToString();
					string sCondition_NoAlias = "";
					string sSortField = "";
					string sSortField_NoAlias = "";

					// The table and the two alias columns are quoted as identifiers; the condition
					// and the sort text go into the query unquoted, exactly as written in the XML.
					sTable = "\"" + sTable + "\"";

					if (sCondition != "")
					{
						sCondition_NoAlias = " WHERE " + sCondition;
					}

					// The sort column is optional and is checked with Columns.Contains; "cond" is
					// read without such a check, so it must appear in the XML.
					if (drValidValueDB.Table.Columns.Contains("sort"))
					{
						sSortField    = drValidValueDB["sort"].ToString();
					}

					if (sSortField != "")
					{
						sSortField_NoAlias = " ORDER BY " + sSortField;
					}

					// Result columns are later read back by the same alias names, so the values in
					// the XML must match the column names the data supply returns.
					string s_sqlALIASSupply = "SELECT \"" + sAliasValue + "\",\"" + sAliasDescription + "\" "
											 + "FROM " + sTable 
											 + sCondition_NoAlias
											 + sSortField_NoAlias;

					dfxds = callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(s_sqlALIASSupply);

					foreach (CALLAZA_Row row in dfxds.CALLAZA_p_Rows)
					{
						string sValue = row.CALLAZA_p_Columns[sAliasValue].CALLAZA_p_Value;
						string sDescription = row.CALLAZA_p_Columns[sAliasDescription].CALLAZA_p_Value;

						// Long descriptions are cut to 46 characters plus " ...", giving exactly
						// 50; for example, a 60-character text becomes 50 characters.
						if (sDescription.Length > 50)
						{
							sDescription = sDescription.Substring(0, 46);
							sDescription += " ...";
						}

						callaza_a_clsItem.CALLAZA_p_SboComboBox.ValidValues.Add(sValue, sDescription);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
			finally 
			{
				// Disposes the data supply held in dfxds once the loop ends or fails.
				if (dfxds != null) 
				{
					dfxds.Dispose();
				}
			}
		}

		/// <summary>
		/// Adds one combo valid value per child row, with the value and description taken as
		/// written; ValidValues.Add decides what happens to a repeated value.
		/// </summary>
		private void CALLAZA_m_HandleComboValidValue(DataRow[] drcValidValue, string callaza_a_sTableName, CALLAZA_Item callaza_a_clsItem)
		{
			int iLoopCount = 0;

			try
			{
				foreach (DataRow drValidValue in drcValidValue)
				{
					iLoopCount++;

					string sValue = drValidValue["value"].ToString();
					string sDescription = drValidValue["description"].ToString();

					callaza_a_clsItem.CALLAZA_p_SboComboBox.ValidValues.Add(sValue, sDescription);
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		#endregion

		#region Matrix

		/// <summary>
		/// Looks up each matrix by uid and hands its "column" child rows to HandleColumn; the
		/// matrix itself gets no data source or binding.
		/// </summary>
		private void CALLAZA_m_HandleMatrix(string callaza_a_sTableName)
		{
			const string MTX_COLUMN = "column";

			bool bColumn = false;

			string sUID = "";

			if (callaza_i_dsFormDataSources.Tables.Contains(MTX_COLUMN))
			{
				bColumn = true;
			}

			try
			{
				foreach (DataRow drItemMtx in callaza_i_dsFormDataSources.Tables[callaza_a_sTableName].Select())
				{
					// set the current mtx formuid
					sUID = drItemMtx["uid"].ToString();

					// The matrix must already be known to the form's matrix collection under this
					// uid.
					CALLAZA_Matrix mtx = callaza_i_clsForm.CALLAZA_p_Matrixes[sUID];

					if (bColumn)
					{
						DataRow[] drcColumn = drItemMtx.GetChildRows(callaza_a_sTableName + "_" + MTX_COLUMN);
						CALLAZA_m_HandleColumn(drcColumn, MTX_COLUMN, mtx);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " {" + sUID + "}: " + e.Message);
			}
		}

		/// <summary>
		/// Does for matrix columns what HandleItem and HandleComboBox do for items: gets or creates
		/// the source, binds the column, sets the mandatory message, then adds mappings, fixed
		/// valid values and query valid values, in that order. The child table names here
		/// ("mappcolumn", "colvalidvalue", "colvalidvaluesdb") differ from the item ones, so both
		/// can be present in the same XML.
		/// </summary>
		private void CALLAZA_m_HandleColumn(DataRow[] drcColumns, string callaza_a_sTableName, CALLAZA_Matrix callaza_a_clsMatrix)
		{
			int iLoopCount = 0;

			const string COLUMN_MAPPING = "mappcolumn";
			bool bColumnMapping = false;

			const string COLUMN_VALID_VALUE = "colvalidvalue";
			const string COLUMN_VALID_VALUES_DB = "colvalidvaluesdb";

			bool bValidValue = false;
			bool bValidValuesDB = false;

			if (callaza_i_dsFormDataSources.Tables.Contains(COLUMN_MAPPING))
			{
				bColumnMapping = true;
			}

			if (callaza_i_dsFormDataSources.Tables.Contains(COLUMN_VALID_VALUE))
			{
				bValidValue = true;
			}

			if (callaza_i_dsFormDataSources.Tables.Contains(COLUMN_VALID_VALUES_DB))
			{
				bValidValuesDB = true;
			}

			try
			{
				foreach (DataRow drColumn in drcColumns)
				{
					iLoopCount++;

					string sUID = drColumn["uid"].ToString();
					string sAlias = drColumn["alias"].ToString();
					string sDatatype = drColumn["datatype"].ToString();
					string sSize = drColumn["size"].ToString();
					string sMsgMandatory = drColumn["msgmandatory"].ToString();

					// The column uid is looked up within this matrix only, so the same column uid
					// may appear in different matrices.
					CALLAZA_ColumnMtx columnMtx = callaza_a_clsMatrix.CALLAZA_p_ColumnsMtx[sUID];
					UserDataSource userDataSource = CALLAZA_m_GetUserDataSource(sAlias, sDatatype, sSize);

					CALLAZA_m_DatabindColumn(columnMtx, sAlias);

					columnMtx.CALLAZA_p_SboUserDataSource = userDataSource;
					columnMtx.CALLAZA_p_MandatoryErrMsg = sMsgMandatory;

					if (bColumnMapping)
					{ 
						DataRow[] drcMapColumn = drColumn.GetChildRows(callaza_a_sTableName + "_" + COLUMN_MAPPING);
						CALLAZA_m_HandleMappingMtx(drcMapColumn, COLUMN_MAPPING, columnMtx);
					}

					if (bValidValue)
					{
						DataRow[] drcValidValueCol = drColumn.GetChildRows(callaza_a_sTableName + "_" + COLUMN_VALID_VALUE);
						CALLAZA_m_HandleComboColValidValue(drcValidValueCol, COLUMN_VALID_VALUE, columnMtx);
					}

					if (bValidValuesDB)
					{
						DataRow[] drcValidValuesDB = drColumn.GetChildRows(callaza_a_sTableName + "_" + COLUMN_VALID_VALUES_DB);
						CALLAZA_m_HandleComboColValidValuesDB(drcValidValuesDB, COLUMN_VALID_VALUES_DB, columnMtx);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		/// <summary>
		/// Binds a matrix column to a user data source; as for items, the empty table name means
		/// the alias names a user data source.
		/// </summary>
		private void CALLAZA_m_DatabindColumn(CALLAZA_ColumnMtx callaza_a_clsColumnMtx, string callaza_a_sAlias)
		{
			try
			{
				callaza_a_clsColumnMtx.CALLAZA_p_SboColumn.DataBind.SetBound(true, "", callaza_a_sAlias);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Same query building, 50-character cut and disposal as the combo-box version, but the
		/// values are added to the matrix column's ValidValues.
		/// </summary>
		private void CALLAZA_m_HandleComboColValidValuesDB(DataRow[] drcValidValuesDB, string callaza_a_sTableName, CALLAZA_ColumnMtx callaza_a_clsColumnMtx)
		{
			int iLoopCount = 0;
			CALLAZA_DataSupply dfxds = null;

			try
			{
				foreach (DataRow drValidValueDB in drcValidValuesDB)
				{
					iLoopCount++;

					string sTable = drValidValueDB["table"].ToString();
					string sAliasValue = drValidValueDB["aliasval"].ToString();
					string sAliasDescription = drValidValueDB["aliasdesc"].ToString();
					string sCondition = drValidValueDB["cond"].ToString();
					string sCondition_NoAlias = "";
					string sSortField = "";
					string sSortField_NoAlias = "";

					sTable = "\"" + sTable + "\"";

					if (sCondition != "")
					{
						sCondition_NoAlias = " WHERE " + sCondition;
					}

					if (drValidValueDB.Table.Columns.Contains("sort"))
					{
						sSortField    = drValidValueDB["sort"].ToString();
					}

					if (sSortField != "")
					{
						sSortField_NoAlias = " ORDER BY " + sSortField;
					}

					string s_sqlALIASSupply = "SELECT \"" + sAliasValue + "\",\"" + sAliasDescription + "\" "
											+ "FROM " + sTable 
											+ sCondition_NoAlias
											+ sSortField_NoAlias;

					dfxds = callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(s_sqlALIASSupply);

					foreach (CALLAZA_Row row in dfxds.CALLAZA_p_Rows)
					{
						string sValue = row.CALLAZA_p_Columns[sAliasValue].CALLAZA_p_Value;
						string sDescription = row.CALLAZA_p_Columns[sAliasDescription].CALLAZA_p_Value;

						if (sDescription.Length > 50)
						{
							sDescription = sDescription.Substring(0, 46);
							sDescription += " ...";
						}

						callaza_a_clsColumnMtx.CALLAZA_p_SboColumn.ValidValues.Add(sValue, sDescription);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
			finally
			{
				if (dfxds != null) 
				{
					dfxds.Dispose();
				}
			}
		}

		/// <summary>
		/// Fixed valid values for a matrix column, added row by row as written in the XML.
		/// </summary>
		private void CALLAZA_m_HandleComboColValidValue(DataRow[] drcValidValue, string callaza_a_sTableName, CALLAZA_ColumnMtx callaza_a_clsColumnMtx)
		{
			int iLoopCount = 0;

			try
			{
				foreach (DataRow drValidValue in drcValidValue)
				{
					iLoopCount++;

					string sValue = drValidValue["value"].ToString();
					string sDescription = drValidValue["description"].ToString();

					callaza_a_clsColumnMtx.CALLAZA_p_SboColumn.ValidValues.Add(sValue, sDescription);
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		#endregion

		#region Group

		/// <summary>
		/// Handles the grouping of Option Buttons and Tabs
		/// </summary>
		private void CALLAZA_m_HandleGroup(string callaza_a_sTableName)
		{
			const string GROUP_ITEM = "group_item";
			bool bItem = false;

			// Trimmed because the uid is compared with the item uids when the group leader is
			// chosen.
			string sGroupUID = "";

			if (callaza_i_dsFormDataSources.Tables.Contains(GROUP_ITEM))
			{
				bItem = true;
			}

			try
			{
				foreach (DataRow drGroup in callaza_i_dsFormDataSources.Tables[callaza_a_sTableName].Select())
				{
					// set the current group uid
					sGroupUID = drGroup["uid"].ToString().Trim();

					if (bItem)
					{
						// Grouping needs the group_item child rows; a GROUP row without them
						// changes nothing.
						DataRow[] drcItem = drGroup.GetChildRows(callaza_a_sTableName + "_" + GROUP_ITEM);
						CALLAZA_m_HandleGroupItem(drcItem, GROUP_ITEM, sGroupUID);
					}
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " {" + sGroupUID + "}: " + e.Message);
			}
		}

		/// <summary>
		/// The item whose uid equals the group uid becomes the group leader, and every other listed
		/// item is grouped with it. Afterwards the leader is selected, so the form opens with that
		/// option button or folder active. If no listed item is the leader, nothing is selected.
		/// </summary>
		private void CALLAZA_m_HandleGroupItem(DataRow[] drcGroupItem, string callaza_a_sTableName, string callaza_a_sGroupUID)
		{
			int iLoopCount = 0;
			OptionBtn boGroup = null;
			Folder tsGroup = null;
			bool bEnabled = false;

			try
			{
				foreach (DataRow drGroupItem in drcGroupItem)
				{
					iLoopCount++;

					// set the current item uid
					string sUID = drGroupItem["uid"].ToString().Trim();

					CALLAZA_Item item = callaza_i_clsForm.CALLAZA_p_Items[sUID];

					switch (item.CALLAZA_p_SboBoFormItemTypes)
					{
						case BoFormItemTypes.it_OPTION_BUTTON:
							// Turned off for grouped items, so that switching between them does
							// not count as a change that alters the form mode.
							item.CALLAZA_p_SboItem.AffectsFormMode = false;

							if (item.CALLAZA_p_ItemUID == callaza_a_sGroupUID)
							{
								boGroup = item.CALLAZA_p_SboOptionButton;
							}
							else
							{
								item.CALLAZA_p_SboOptionButton.GroupWith(callaza_a_sGroupUID);
							}
							break;
						case BoFormItemTypes.it_FOLDER:
							item.CALLAZA_p_SboItem.AffectsFormMode = false;

							if (item.CALLAZA_p_ItemUID == callaza_a_sGroupUID)
							{
								tsGroup = item.CALLAZA_p_SboFolder;
							}
							else
							{
								item.CALLAZA_p_SboFolder.GroupWith(callaza_a_sGroupUID);
							}
							break;
						default:
							break;
					}
				}

				/* 
				 * This will initialize the selection of a folder or option group.
				 * Enable is neccessary, because if disabled, the selection has no effect.
				 */
				if (boGroup != null || tsGroup != null)
				{
					// The item under the group uid must exist even if it was not in the list; its
					// enabled state is noted so that it can be restored afterwards.
					if (!callaza_i_clsForm.CALLAZA_p_Items[callaza_a_sGroupUID].CALLAZA_p_SboItem.Enabled)
					{
						bEnabled = true;
						callaza_i_clsForm.CALLAZA_p_Items[callaza_a_sGroupUID].CALLAZA_p_SboItem.Enabled = true;
					}
				}

				/* 
				 * Initial selection of Option Buttons and Tabs
				 * 
				 * Option Group
				 */
				if (boGroup != null)
				{
					boGroup.Selected = true;
				}
				/*
				 * Tab Group
				 */
				if (tsGroup != null)
				{
					tsGroup.Select();
				}

				// Only an item this method enabled is disabled again, so an item that was already
				// enabled stays enabled.
				if (bEnabled)
				{
					callaza_i_clsForm.CALLAZA_p_Items[callaza_a_sGroupUID].CALLAZA_p_SboItem.Enabled = false;
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		#endregion

		#region Generic

		/// <summary>
		/// Returns the user data source for an alias, adding it on first use. A later call with the
		/// same alias gets the first source; its datatype and size are still checked but do not
		/// change that source.
		/// </summary>
		private UserDataSource CALLAZA_m_GetUserDataSource(string callaza_a_sAlias, string callaza_a_sDatatype, string callaza_a_sSize)
		{
			int iSize = 0;

			BoDataType boDataType;

			UserDataSource sboUserDataSource;

			try
			{
				// An empty alias is refused before anything is parsed or added.
				if (callaza_a_sAlias == "")
				{
					throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetUserDataSource_01"));
				}

				try 
				{
					// If the size cannot be parsed, the error shows the raw size text in place of
					// %par1%.
					iSize = callaza_i_clsForm.CALLAZA_m_ParseInt(callaza_a_sSize);
				}
				catch 
				{
					throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetUserDataSource_02").Replace("%par1%", callaza_a_sSize));
				}

				boDataType = CALLAZA_m_GetDataType(callaza_a_sDatatype);

				// Checked against the local list, not the SAPbouiCOM collection, so only aliases
				// added through this instance are recognised.
				if (callaza_i_alAliases.Contains(callaza_a_sAlias))
				{
					sboUserDataSource = callaza_i_sboUserDataSources.Item(callaza_a_sAlias);
				}
				else
				{
					// The alias is recorded only after Add succeeds, so a failed Add leaves the
					// list unchanged and a later call tries to add it again.
					sboUserDataSource = callaza_i_sboUserDataSources.Add(callaza_a_sAlias, boDataType, iSize);
					callaza_i_alAliases.Add(callaza_a_sAlias);
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return sboUserDataSource;
		}

		/// <summary>
		/// Turns the datatype text from the XML into BoDataType by an exact, case-sensitive match
		/// on the enum member names; for example, "dt_DATE" works but "DT_DATE" throws.
		/// </summary>
		private BoDataType CALLAZA_m_GetDataType(string callaza_a_sDataType)
		{
			BoDataType boDataType;

			switch (callaza_a_sDataType)
			{
				case "dt_LONG_NUMBER":
					boDataType = BoDataType.dt_LONG_NUMBER;
					break;
				case "dt_SHORT_NUMBER":
					boDataType = BoDataType.dt_SHORT_NUMBER;
					break;
				case "dt_QUANTITY":
					boDataType = BoDataType.dt_QUANTITY;
					break;
				case "dt_PRICE":
					boDataType = BoDataType.dt_PRICE;
					break;
				case "dt_RATE":
					boDataType = BoDataType.dt_RATE;
					break;
				case "dt_MEASURE":
					boDataType = BoDataType.dt_MEASURE;
					break;
				case "dt_SUM":
					boDataType = BoDataType.dt_SUM;
					break;
				case "dt_PERCENT":
					boDataType = BoDataType.dt_PERCENT;
					break;
				case "dt_LONG_TEXT":
					boDataType = BoDataType.dt_LONG_TEXT;
					break;
				case "dt_DATE":
					boDataType = BoDataType.dt_DATE;
					break;
				case "dt_SHORT_TEXT":
					boDataType = BoDataType.dt_SHORT_TEXT;
					break;
				// An unknown or empty datatype throws a localized error with the text in place of
				// %par1%.
				default:
					throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_GetDataType_01").Replace("%par1%", callaza_a_sDataType));
			}

			return boDataType;
		}

		/// <summary>
		/// Adds one table/field pair per mapping row to the item's mapping collection, in row
		/// order.
		/// </summary>
		private void CALLAZA_m_HandleMapping(DataRow[] drcMapItem, string callaza_a_sTableName, CALLAZA_Item callaza_a_clsItem)
		{
			int iLoopCount = 0;

			try
			{
				foreach (DataRow drMapItem in drcMapItem)
				{
					iLoopCount++;

					string sTable = drMapItem["table"].ToString();
					string sField = drMapItem["field"].ToString();

					callaza_a_clsItem.CALLAZA_p_Mapping.CALLAZA_m_Add(sTable, sField);
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}

		/// <summary>
		/// Same as HandleMapping, but fills the column's matrix mapping collection.
		/// </summary>
		private void CALLAZA_m_HandleMappingMtx(DataRow[] drcMappColumn, string callaza_a_sTableName, CALLAZA_ColumnMtx callaza_a_clsColumnMtx)
		{
			int iLoopCount = 0;

			try
			{
				foreach (DataRow drMapColumn in drcMappColumn)
				{
					iLoopCount++;

					string sTable = drMapColumn["table"].ToString();
					string sField = drMapColumn["field"].ToString();

					callaza_a_clsColumnMtx.CALLAZA_p_MappingMtx.CALLAZA_m_Add(sTable, sField);
				}
			}
			catch (Exception e)
			{
				throw new Exception("<" + callaza_a_sTableName + ">" + " [" + iLoopCount + "]" + ": " + e.Message);
			}
		}
		#endregion
		#endregion
	}
}
