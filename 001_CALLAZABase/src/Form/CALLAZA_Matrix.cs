using System;
using System.Collections;
using System.Data;
using SAPbouiCOM;
using DataTable = System.Data.DataTable;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;

namespace CALLAZA.Base.Form
{
	/// <summary>
	/// Сlass CALLAZA_Matrix.<br/>
	/// Класс CALLAZA_Matrix.
	/// </summary>
	public class CALLAZA_Matrix
	{
		/// <summary>
		/// Field for collection type CALLAZA_Matrixes.<br/>
		/// Поле для коллекции типа CALLAZA_Matrixes.
		/// </summary>
		private CALLAZA_Matrixes		callaza_i_clsMatrixes;
		/// <summary>
		/// Field for collection type CALLAZA_ColumnsMtx.<br/>
		/// Поле для коллекции типа CALLAZA_ColumnsMtx.
		/// </summary>
		private CALLAZA_ColumnsMtx		callaza_i_clsColumnsMtx;
		/// <summary>
		/// Field for Matrix object type SAPbouiCOM.Matrix.<br/>
		/// Поле для объекта Matrix типа SAPbouiCOM.Matrix.
		/// </summary>
		private SAPbouiCOM.Matrix	callaza_i_sboMatrix;
		/// <summary>
		/// Field for Item object type SAPbouiCOM.Item.<br/>
		/// Поле для объекта Item типа SAPbouiCOM.Item.
		/// </summary>
		private SAPbouiCOM.Item		callaza_i_sboItem;
		/// <summary>
		/// Field for type <see cref="SAPbouiCOM.BoFormItemTypes">BoFormItemTypes</see> .<br/>
		/// Поле для типа <see cref="SAPbouiCOM.BoFormItemTypes">BoFormItemTypes</see> .
		/// </summary>
		private SAPbouiCOM.BoFormItemTypes callaza_i_sboBoFormItemTypes;
		
		/// <summary>
		/// Field for UID CALLAZA_Matrix.<br/>
		/// Поле для UID CALLAZA_Matrix.
		/// </summary>
		private string callaza_i_sMatrixUID = "";
		
		/// <summary>
		/// Constructor for the class CALLAZA_Matrix.<br/>
		/// Конструктор для класса CALLAZA_Matrix.
		/// </summary>
		/// <param name="callaza_a_sMatrixUID">Matrix ID.<br/>
		/// Идентификатор таблицы.</param>
		/// <param name="callaza_a_clsMatrixes">Collection type <see cref="CALLAZA_Matrixes">CALLAZA_Matrixes</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Matrixes">CALLAZA_Matrixes</see> .</param>
		public CALLAZA_Matrix(string callaza_a_sMatrixUID, CALLAZA_Matrixes callaza_a_clsMatrixes)
		{
			// The item is not attached here; CALLAZA_p_SboItem must be set before any method
			// touches the grid.
			callaza_i_sMatrixUID	 = callaza_a_sMatrixUID;
			callaza_i_clsMatrixes   = callaza_a_clsMatrixes;
			callaza_i_clsColumnsMtx = new CALLAZA_ColumnsMtx(this);
		}
		/// <summary>
		/// Property for the collection type CALLAZA_Matrixes.<br/>
		/// Свойство для коллекции типа CALLAZA_Matrixes.
		/// </summary>
		public CALLAZA_Matrixes CALLAZA_p_ParentCollection
		{
			get { return callaza_i_clsMatrixes; }
		}
		/// <summary>
		/// Property for the collection type CALLAZA_ColumnsMtx. Content full information columns Matrix. <br/>
		/// Свойство для коллекции типа CALLAZA_ColumnsMtx. Содержит полную информацию колонки Matrix.
		/// </summary>
		public CALLAZA_ColumnsMtx CALLAZA_p_ColumnsMtx
		{
			get { return callaza_i_clsColumnsMtx; }
		}
		/// <summary>
		/// Property for collection type <see cref="CALLAZA_ColumnsMtx">CALLAZA_ColumnsMtx</see>
		/// that content changed in row columns Matrix.<br/>
		/// Свойство для коллекции типа <see cref="CALLAZA_ColumnsMtx">CALLAZA_ColumnsMtx</see>
		/// , которое содержит измененнуюю в строке информацию колонки Matrix.
		/// </summary>
		public CALLAZA_ColumnsMtx CALLAZA_p_ColumnsChanged
		{
			get { return callaza_i_clsColumnsMtx.CALLAZA_p_ColumnsChanged; }
		}
		/// <summary>
		/// Property of Matrix UID.<br/>
		/// Свойство UID Matrix.
		/// </summary>
		public string CALLAZA_p_MatrixUID
		{
			get { return callaza_i_sMatrixUID; }
		}
		/// <summary>
		/// Property of type property SAPbouiCOM.Matrix.<br/>
		/// Свойство типа объекта SAPbouiCOM.Matrix.
		/// </summary>
		public SAPbouiCOM.Matrix CALLAZA_p_SboMatrix
		{
			get { return callaza_i_sboMatrix; }
		}
		/// <summary>
		/// Property of type property SAPbouiCOM.Item.<br/>
		/// Свойство типа объекта SAPbouiCOM.Item.
		/// </summary>
		public SAPbouiCOM.Item CALLAZA_p_SboItem
		{
			get { return callaza_i_sboItem; }
            // Setting the item also caches its type and its Matrix object. The item's Specific
            // must be a Matrix, or the cast throws. Most methods need this set before use.
            set
			{
				callaza_i_sboItem 		   = value;
				callaza_i_sboBoFormItemTypes = callaza_i_sboItem.Type;
				callaza_i_sboMatrix		   = (SAPbouiCOM.Matrix )callaza_i_sboItem.Specific;
			}
		}
		/// <summary>
		/// Property of type property <see cref="SAPbouiCOM.BoFormItemTypes">BoFormItemTypes</see> .<br/>
		/// Свойство типа объекта <see cref="SAPbouiCOM.BoFormItemTypes">BoFormItemTypes</see> .
		/// </summary>
		public SAPbouiCOM.BoFormItemTypes CALLAZA_p_SboBoFormItemTypes
		{
			get { return callaza_i_sboBoFormItemTypes; }
		}
		/// <summary>
		/// Method for obtaining a collection of row numbers containing a
		/// particular value. Compare EQUAL.<br/>
		/// Метод получения коллекции номеров строк, содержащих конкретное
		/// значение. Сравнение EQUAL.
		/// </summary>
		/// <param name="callaza_a_oColumnIndex">Column index or ID.<br/>
		/// Индекс или идентификатор колонки.</param>
		/// <param name="callaza_a_sValue">The string.<br/>
		/// Сравниваемая строка.</param>
		/// <returns>Collection numbers rows.<br/>
		/// Коллекция номеров строк.</returns>
		public ArrayList CALLAZA_m_GetRowsEqualValue(object callaza_a_oColumnIndex, 
										    string callaza_a_sValue)
		{
			// Row numbers are 1-based and added in ascending order; an empty list means no row
			// matched or the grid has no rows.
			ArrayList alRowsNumbers = new ArrayList();
			CALLAZA_ColumnMtx callaza_columnMtx = null;
			
			try
			{
				// The column is looked up by its int index or by its string ID; any other argument
				// type leaves the column null, and the first row read then throws, which is
				// rethrown below with the grid UID.
				switch (callaza_a_oColumnIndex.GetType().FullName)
				{
					case "System.Int32":
						callaza_columnMtx = callaza_i_clsColumnsMtx[(int)callaza_a_oColumnIndex];
						break;
					case "System.String":
						callaza_columnMtx = callaza_i_clsColumnsMtx[(string)callaza_a_oColumnIndex];
						break;
				}
				
				int iRowCount = callaza_i_sboMatrix.RowCount;
				for (int i = 1; i <= iRowCount; i++)
				{
					// GetLineData loads row i into the column data sources, so CALLAZA_p_Value
					// reads that row's cell. Without it every pass would compare the same stale
					// value.
					callaza_i_sboMatrix.GetLineData(i);
					// The comparison is exact and case-sensitive.
					if (callaza_a_sValue == callaza_columnMtx.CALLAZA_p_Value)
						alRowsNumbers.Add(i);
				} 
			}
			catch (Exception exc)
			{
				// Every failure is rethrown as a plain Exception whose message starts with this
				// grid's UID, so the caller can tell which grid failed. The original exception
				// type and stack trace are not kept.
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);							
			}
			return alRowsNumbers;
		}
		
		/// <summary>
		/// Returns the first 1-based row whose cell holds the value, ignoring case, or 0 when no
		/// row matches. Column lookup works as in CALLAZA_m_GetRowsEqualValue.
		/// </summary>
		public int CALLAZA_m_GetRowContainValue(object callaza_a_oColumnIndex, string callaza_a_sValue)
		{
			int iRowMtx	  = 0;
			CALLAZA_ColumnMtx callaza_columnMtx = null;
			
			try
			{
				switch (callaza_a_oColumnIndex.GetType().FullName)
				{
					case "System.Int32":
						callaza_columnMtx = callaza_i_clsColumnsMtx[(int)callaza_a_oColumnIndex];
						break;
					case "System.String":
						callaza_columnMtx = callaza_i_clsColumnsMtx[(string)callaza_a_oColumnIndex];
						break;
				}
				
				int iRowCount = callaza_i_sboMatrix.RowCount;
				for (int i = 1; i <= iRowCount; i++)
				{
					callaza_i_sboMatrix.GetLineData(i);
					// The whole cell text is searched, so a match at any position in the cell is
					// found.
					if (callaza_columnMtx.CALLAZA_p_Value.ToUpper().IndexOf(callaza_a_sValue.ToUpper()) != -1)
					{
						iRowMtx = i;
						break;
					}
				} 
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);							
			}
			return iRowMtx;
		}
		/// <summary>
		/// Method for select all rows of the Matrix.<br/>
		/// Метод для выделения всех строк Matrix.
		/// </summary>
		public void CALLAZA_m_SelectAllRows()
		{
			// The row numbers are gathered first and selected in a second pass. SelectRow's second
			// argument adds to any existing selection instead of replacing it.
			ArrayList alRows = new ArrayList();
			
			try
			{
				int iRowCount	= callaza_i_sboMatrix.RowCount;
				for (int i = 1; i <= iRowCount; i++)
				{
					alRows.Add(i);
				}
				foreach (int iRow in alRows)
					callaza_i_sboMatrix.SelectRow (iRow, true, true );
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
										
			}
		}
		
		/// <summary>
		/// Rows are added to the current selection, which is never cleared here. Numbers are
		/// 1-based and must exist in the grid.
		/// </summary>
		public void CALLAZA_m_SelectRows(ArrayList callaza_a_alRowsToSelect)
		{
			try
			{
				foreach (int iRow in callaza_a_alRowsToSelect)
					callaza_i_sboMatrix.SelectRow (iRow, true, true );
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
		}
		
		public void CALLAZA_m_SelectRowsEqualValue(object callaza_a_oColumnIndex, string callaza_a_sValue)
		{
			try
			{
				ArrayList alRowsToSelcet = CALLAZA_m_GetRowsEqualValue(callaza_a_oColumnIndex,
																callaza_a_sValue);
				CALLAZA_m_SelectRows(alRowsToSelcet);
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
		} 
		
		public void CALLAZA_m_SelectRowContainValue(object callaza_a_oColumnIndex, string callaza_a_sValue)
		{
			try
			{
				// The selection is cleared first, so at most one row stays selected, even when
				// nothing matches.
				callaza_i_sboMatrix.ClearSelections();
				int iRow = CALLAZA_m_GetRowContainValue(callaza_a_oColumnIndex, callaza_a_sValue);
				if (iRow > 0)
				{
					ArrayList alRow = new ArrayList();
					alRow.Add(iRow);
					CALLAZA_m_SelectRows(alRow);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			} 
		}
		/// <summary>
		/// Method for obtaining a list of numbers marked in Matrix rows.<br/>
		/// Метод получения списка номеров выделеных в Matrix строк.
		/// </summary>
		/// <returns>Collection rows numbers.<br/>
		/// Коллекция номеров строк.</returns>
		public ArrayList CALLAZA_m_GetSelectedRows()
		{
			ArrayList alSelectedRows = new ArrayList();
			
			try
			{
				int iRowsCount	    = callaza_i_sboMatrix.RowCount; 	
				int iRowCount		= 0;
				// GetNextSelectedRow returns the next selected row after the given one, or -1 when
				// none remain. Starting from 0 finds the first row, and each result becomes the
				// next starting point, so rows come back in ascending order. The RowCount bound
				// stops the loop once the last row has been returned.
				while (iRowCount < iRowsCount)
				{
					int iNextSelectedRow = callaza_i_sboMatrix.GetNextSelectedRow(iRowCount,
																		   	  BoOrderType.ot_RowOrder);
					if (iNextSelectedRow == -1)
						break;
					else
					{
						iRowCount = iNextSelectedRow;
						alSelectedRows.Add(iNextSelectedRow);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return alSelectedRows;
		}
		/// <summary>
		/// Method for obtaining a list of content Matrix. Direct value.<br/>
		/// Метод получения списка содержимого Matrix. Прямые значения.
		/// </summary>
		/// <returns>Table <see cref="DataTable">DataTable</see> all rows.<br/>
		/// Таблица <see cref="DataTable">DataTable</see> все строки.</returns>
		public DataTable CALLAZA_m_GetRecords()
		{
			// Returns null, not an empty table, when the grid has no rows.
			DataTable dtRows = null;
			ArrayList alSelectedRows = new ArrayList();
			
			int iRowsCount = callaza_i_sboMatrix.RowCount; 
			if (iRowsCount > 0)
			{
				for (int iRow = 1; iRow <= iRowsCount; iRow++)
				{
					alSelectedRows.Add(iRow);
				}
				dtRows = CALLAZA_m_GetRecords(alSelectedRows);
			}
			return dtRows;
		}
		/// <summary>
		/// Method for obtaining a content list matrix. Direct value.<br/>
		/// Метод получения списка содержимого Matrix. Прямые значения.
		/// </summary>
		/// <param name="callaza_a_alSelectedRows">Collection of selection lines.<br/>
		/// Коллекция выделеных строк.</param>
		/// <returns>Table <see cref="DataTable">DataTable</see> all rows.<br/>
		/// Таблица <see cref="DataTable">DataTable</see> все строки.</returns>
		public DataTable CALLAZA_m_GetRecords(ArrayList callaza_a_alSelectedRows)
		{
			// Each DataTable column is named by the grid column UID and captioned with its alias.
			// All values are stored as strings read after GetLineData loads the row.
			DataTable dtRows = new DataTable();
			try
			{
				foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
				{
					dtRows.Columns.Add(callaza_columnMtx.CALLAZA_p_ColumnUID).Caption = callaza_columnMtx.CALLAZA_p_ColumnAlias;
				}
				foreach (int iRow in callaza_a_alSelectedRows)
				{
					callaza_i_sboMatrix.GetLineData (iRow);
					DataRow dtRow = dtRows.NewRow();
					dtRows.Rows.Add(dtRow);
					foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
					{
						dtRow[callaza_columnMtx.CALLAZA_p_ColumnUID] = 
									 callaza_i_clsColumnsMtx[callaza_columnMtx].CALLAZA_p_Value;
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return dtRows;
		}
		/// <summary>
		/// Method for obtaining a list of content Matrix. Converted value.<br/>
		/// Метод получения списка содержимого Matrix. Конвертированные значения.
		/// </summary>
		/// <returns>Table <see cref="DataTable">DataTable</see> all rows.<br/>
		/// Таблица <see cref="DataTable">DataTable</see> все строки.</returns>
		public DataTable CALLAZA_m_GetRecordsConverted()
		{
			// Returns null, not an empty table, when the grid has no rows.
			DataTable dtRows = null;
			ArrayList alSelectedRows = new ArrayList();
			
			int iRowsCount = callaza_i_sboMatrix.RowCount; 
			if (iRowsCount > 0)
			{
				for (int iRow = 1; iRow <= iRowsCount; iRow++)
				{
					alSelectedRows.Add(iRow);
				}
				dtRows = CALLAZA_m_GetRecordsConverted(alSelectedRows);
			}
			return dtRows;
		}
		/// <summary>
		/// Method for obtaining a content list matrix. Converted value.<br/>
		/// Метод получения списка содержимого Matrix. Конвертированные значения.
		/// </summary>
		/// <param name="callaza_a_alSelectedRows">Collection of selection lines.<br/>
		/// Коллекция выделеных строк.</param>
		/// <returns>Table <see cref="DataTable">DataTable</see> all rows.<br/>
		/// Таблица <see cref="DataTable">DataTable</see> все строки.</returns>
		public DataTable CALLAZA_m_GetRecordsConverted(ArrayList callaza_a_alSelectedRows)
		{
			DataTable dtRows = new DataTable();
			try
			{
				foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
				{
					dtRows.Columns.Add(callaza_columnMtx.CALLAZA_p_ColumnUID).Caption = callaza_columnMtx.CALLAZA_p_ColumnAlias;
				}
				foreach (int iRow in callaza_a_alSelectedRows)
				{
					callaza_i_sboMatrix.GetLineData (iRow);
					DataRow dtRow = dtRows.NewRow();
					dtRows.Rows.Add(dtRow);
					foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
					{
						dtRow[callaza_columnMtx.CALLAZA_p_ColumnUID] = 
									 callaza_i_clsColumnsMtx[callaza_columnMtx].CALLAZA_p_ValueConverted;
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return dtRows;
		}
		
		/// <summary>
		/// Builds a one-row table for a single 1-based row, with the same column layout as
		/// CALLAZA_m_GetRecords.
		/// </summary>
		public DataTable CALLAZA_m_GetRecord(int callaza_a_iRow)
		{
			DataTable dtRows = new DataTable();
			try
			{
				foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
				{
					dtRows.Columns.Add(callaza_columnMtx.CALLAZA_p_ColumnUID).Caption = callaza_columnMtx.CALLAZA_p_ColumnAlias;
				}
				callaza_i_sboMatrix.GetLineData (callaza_a_iRow);
				DataRow dtRow = dtRows.NewRow();
				dtRows.Rows.Add(dtRow);				
				foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
				{
					dtRow[callaza_columnMtx.CALLAZA_p_ColumnUID] = 
									 callaza_i_clsColumnsMtx[callaza_columnMtx].CALLAZA_p_Value;
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return dtRows;
		}
		
		/// <summary>
		/// Values come back in the order of the column collection, one string per column.
		/// </summary>
		public ArrayList CALLAZA_m_GetRecordValues(int callaza_a_iRow)
		{
			ArrayList	alRow	= new ArrayList();
			
			try
			{
				callaza_i_sboMatrix.GetLineData (callaza_a_iRow);
					
				foreach (CALLAZA_ColumnMtx callaza_columnMtx in callaza_i_clsColumnsMtx)
				{
					string sValue = "";
					sValue = callaza_i_clsColumnsMtx[callaza_columnMtx].CALLAZA_p_Value;
					alRow.Add(sValue);
				}	
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return alRow;
		}
		
		/// <summary>
		/// Each entry in the list may be an int index or a string ID. Entries of any other type
		/// yield an empty string in their place, so the result always has one item per entry.
		/// </summary>
		public ArrayList CALLAZA_m_GetCellsValues (ArrayList callaza_a_alColumnIndexes,
											   int		 callaza_a_iRow)
		{
			ArrayList	alRow	= new ArrayList();
			
			try
			{
				callaza_i_sboMatrix.GetLineData (callaza_a_iRow);
				
				foreach (object oIndex in callaza_a_alColumnIndexes)
				{
					string sValue = "";
					switch (oIndex.GetType().FullName)
					{
						case "System.Int32":
							sValue = callaza_i_clsColumnsMtx[(int)oIndex].CALLAZA_p_Value;
							break;
						case "System.String":
							sValue = callaza_i_clsColumnsMtx[(string)oIndex].CALLAZA_p_Value;
							break;
					}
					alRow.Add(sValue);
				}	
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return alRow;
		}
		/// <summary>
		/// Method for getting the line data on their column ID or array index.<br/>
		/// Метод получения данных строки по их идентификатору или индексу столбца.
		/// </summary>
		/// <param name="callaza_a_iRow">Row number.<br/>
		/// Номер строки.</param>
		public void CALLAZA_m_GetLineData(int callaza_a_iRow)
		{
			try
			{
				callaza_i_sboMatrix.GetLineData(callaza_a_iRow);
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
		}
		/// <summary>
		/// Method for obtaining data of the Cells matrix with its values
		/// on column ID or array index.<br/>
		/// Метод получения данных Cells матрицы по значениям, находящимся
		/// на его идентификаторе или индексе столбца.
		/// </summary>
		/// <param name="callaza_a_oColumnIndex">Column index or ID.<br/>
		/// Индекс или идентификатор колонки.</param>
		/// <param name="callaza_a_iRow">>Row number.<br/>
		/// Номер строки.</param>
		/// <returns>Obtained data row.<br/>
		/// Полученные данные строки.</returns>
		public string CALLAZA_m_GetCellValue(object callaza_a_oColumnIndex, int callaza_a_iRow)
		{
			string callaza_l_sValue = "";
			try
			{
				callaza_i_sboMatrix.GetLineData(callaza_a_iRow);
				
				switch (callaza_a_oColumnIndex.GetType().FullName)
				{
					case "System.Int32":
						callaza_l_sValue = callaza_i_clsColumnsMtx[(int)callaza_a_oColumnIndex].CALLAZA_p_Value;
						break;
					case "System.String":
						callaza_l_sValue = callaza_i_clsColumnsMtx[(string)callaza_a_oColumnIndex].CALLAZA_p_Value;
						break;
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return callaza_l_sValue;			
		}
		/// <summary>
		/// Method for obtaining data of the Cells matrix with its converted values
		/// on column ID or array index.<br/>
		/// Метод получения данных Cells матрицы по конвертированным значениям,
		/// находящимся на его идентификаторе или индексе столбца.
		/// </summary>
		/// <param name="callaza_a_oColumnIndex">Column index or ID.<br/>
		/// Индекс или идентификатор колонки.</param>
		/// <param name="callaza_a_iRow">>Row number.<br/>
		/// Номер строки.</param>
		/// <returns>Obtained data row.<br/>
		/// Полученные данные строки.</returns>
		public string CALLAZA_m_GetCellValueConverted(object callaza_a_oColumnIndex, int callaza_a_iRow)
		{
			string callaza_l_sValue = "";
			try
			{
				callaza_i_sboMatrix.GetLineData(callaza_a_iRow);
				
				switch (callaza_a_oColumnIndex.GetType().FullName)
				{
					case "System.Int32":
						callaza_l_sValue = callaza_i_clsColumnsMtx[(int)callaza_a_oColumnIndex].CALLAZA_p_ValueConverted;
						break;
					case "System.String":
						callaza_l_sValue = callaza_i_clsColumnsMtx[(string)callaza_a_oColumnIndex].CALLAZA_p_ValueConverted;
						break;
				}
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}
			return callaza_l_sValue;		
		}
		/// <summary>
		/// Method for setting setting data in the row matrix.<br/>
		/// Метод установки данных в строке матрицы.
		/// </summary>
		/// <param name="callaza_a_iRow">Row number.<br/>
		/// Номер строки.</param>
		public void CALLAZA_m_SetLineData(int callaza_a_iRow)
		{
			try
			{
				callaza_i_sboMatrix.SetLineData(callaza_a_iRow);
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}			
		}
		/// <summary>
		/// Method for setting data cells matrix with its values
		/// on column ID or array index.<br/>
		/// Метод установки данных Cells в матрице по значениям,
		/// находящимся на его идентификаторе или индексе столбца.
		/// </summary>
		/// <param name="callaza_a_oColumnIndex">Column index or ID.<br/>
		/// Индекс или идентификатор колонки.</param>
		/// <param name="callaza_a_iRow">>Row number.<br/>
		/// Номер строки.</param>
		/// <param name="callaza_a_sValue">>The value.<br/>
		/// Устанавливаемое значение.</param>
		public void CALLAZA_m_SetCellValue(object callaza_a_oColumnIndex, int callaza_a_iRow,
									   string callaza_a_sValue)
		{
			try
			{
				// The row is read first so the other cells keep their current values. SetLineData
				// then writes the whole row back; without the read, the other columns would be
				// written with whatever row was last loaded.
				callaza_i_sboMatrix.GetLineData(callaza_a_iRow);
				switch (callaza_a_oColumnIndex.GetType().FullName)
				{
					case "System.Int32":
						callaza_i_clsColumnsMtx[(int)callaza_a_oColumnIndex].CALLAZA_p_Value = callaza_a_sValue;
						break;
					case "System.String":
						callaza_i_clsColumnsMtx[(string)callaza_a_oColumnIndex].CALLAZA_p_Value = callaza_a_sValue;
						break;
				}
				callaza_i_sboMatrix.SetLineData(callaza_a_iRow);	 
			}
			catch (Exception exc)
			{
				throw new Exception("CALLAZA_Matrix :: {" + callaza_i_sMatrixUID + "} " + 
					   			    exc.Message);
			}			
		}
		
		/// <summary>
		/// Switches the add-on to US culture before running the query, then fills the grid from its
		/// rows. The query object is disposed in every case.
		/// </summary>
		public void CALLAZA_m_SetMatrixFromDataSupply(string callaza_a_sSelect)
		{
			CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_clsDataSupply = null;
			try
			{
                callaza_i_clsMatrixes.CALLAZA_p_ParentForm.CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
				callaza_clsDataSupply = new CALLAZA.Base.DataSupply.CALLAZA_DataSupply(callaza_i_clsMatrixes.CALLAZA_p_ParentForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sSelect);
				CALLAZA_m_SetMatrixFromDataSupply(callaza_clsDataSupply);
			}
			catch (Exception exc)
			{
				throw exc;
			}
			finally
			{
				if (callaza_clsDataSupply != null)
					callaza_clsDataSupply.Dispose();
			}
		}
		
		public void CALLAZA_m_SetMatrixFromDataSupply(CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_a_clsDataSupply)
		{
			try
			{
				// Column values are set through CALLAZA_p_ValueConverted and AddRow then appends
				// one grid row holding the current data source values. Column 0 always receives
				// the 1-based position of the row in the query result.
				if (callaza_a_clsDataSupply.CALLAZA_p_Rows.Count > 0)
				{
					int iColRow 	= 0;
					bool callaza_lb_Set = false;
					CALLAZA_ColumnMtx		  callaza_clsColumnMtx = null;
					foreach (CALLAZA.Base.DataSupply.CALLAZA_Row callaza_clsMtxRow in callaza_a_clsDataSupply.CALLAZA_p_Rows)
					{
						iColRow = iColRow + 1;
						foreach (CALLAZA.Base.DataSupply.CALLAZA_Column callaza_clsMtxCol in callaza_clsMtxRow.CALLAZA_p_Columns)
						{
							if (callaza_i_clsColumnsMtx.CALLAZA_m_Contains(callaza_clsMtxCol.CALLAZA_p_Name, out callaza_clsColumnMtx))
							{
								string sValue = callaza_clsMtxRow.CALLAZA_p_Columns[callaza_clsMtxCol].CALLAZA_p_Value;
								callaza_i_clsColumnsMtx[callaza_clsColumnMtx].CALLAZA_p_ValueConverted = sValue;
								callaza_lb_Set = true;
							}
						}
						// Stops the fill when no result column matches a grid column, so no rows
						// are added.
						if (!callaza_lb_Set)
							return;
						callaza_i_clsColumnsMtx[0].CALLAZA_p_Value = iColRow.ToString();
						callaza_i_sboMatrix.AddRow(1, -1);
					}
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}
		
		public void CALLAZA_m_SetMatrixFromDataTable(DataTable callaza_a_dtDataTable,
										         bool      callaza_a_bNumerate)
		{		
			try
			{
				// The table must contain at least one column whose name matches a grid column ID;
				// otherwise nothing is added. A null or empty table is ignored.
				if ((callaza_a_dtDataTable != null) && (callaza_a_dtDataTable.Rows.Count > 0))
				{
					bool callaza_lb_Set = false;
					foreach (DataColumn dataCol in callaza_a_dtDataTable.Columns)
					{
						if (callaza_i_clsColumnsMtx.CALLAZA_m_Contains(dataCol.ColumnName))
						{
							callaza_lb_Set = true;
							break;
						}
					}
					if (callaza_lb_Set)
					{
						int iColRow = 0;
						CALLAZA_ColumnMtx		  callaza_clsColumnMtx = null; 
						string				  callaza_l_Value	   = "";
						foreach (DataRow callaza_l_drRow in callaza_a_dtDataTable.Rows)
						{
							foreach (DataColumn dataCol in callaza_a_dtDataTable.Columns)
							{
								if (callaza_i_clsColumnsMtx.CALLAZA_m_Contains(dataCol.ColumnName, out callaza_clsColumnMtx))
								{
									callaza_l_Value = callaza_l_drRow[dataCol.ColumnName].ToString();
									callaza_i_clsColumnsMtx[callaza_clsColumnMtx].CALLAZA_p_ValueConverted = callaza_l_Value;
								}
							}
							// When numbering is on, column 0 gets 1, 2, 3 and so on for the added
							// rows, counting from 1 and not from the existing row count.
							if (callaza_a_bNumerate)
								callaza_i_clsColumnsMtx[0].CALLAZA_p_Value = (++iColRow).ToString();
							callaza_i_sboMatrix.AddRow(1, -1);
						}
					}
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}
		
		public void CALLAZA_m_SetMatrixFromDataRows(System.Data.DataRow[] callaza_a_drsDataRows,
										        bool      callaza_a_bNumerate)
		{		
			try
			{
				// The rows must share one table, because the column check uses the first row's
				// table. An empty array adds nothing.
				if (callaza_a_drsDataRows.Length > 0)
				{
					bool callaza_lb_Set = false;
					foreach (DataColumn dataCol in callaza_a_drsDataRows[0].Table.Columns)
					{
						if (callaza_i_clsColumnsMtx.CALLAZA_m_Contains(dataCol.ColumnName))
						{
							callaza_lb_Set = true;
							break;
						}
					}
					if (callaza_lb_Set)
					{
						int iColRow = 0;
						CALLAZA_ColumnMtx		  callaza_clsColumnMtx = null; 
						string				  callaza_l_Value	   = "";
						foreach (System.Data.DataRow callaza_l_drRow in callaza_a_drsDataRows)
						{
							foreach (DataColumn dataCol in callaza_l_drRow.Table.Columns)
							{
								if (callaza_i_clsColumnsMtx.CALLAZA_m_Contains(dataCol.ColumnName, out callaza_clsColumnMtx))
								{
									callaza_l_Value = callaza_l_drRow[dataCol.ColumnName].ToString();
									callaza_i_clsColumnsMtx[callaza_clsColumnMtx].CALLAZA_p_ValueConverted = callaza_l_Value;
								}
							}
							if (callaza_a_bNumerate)
								callaza_i_clsColumnsMtx[0].CALLAZA_p_ValueConverted = (++iColRow).ToString();
							callaza_i_sboMatrix.AddRow(1, -1);
						}
					}
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}
		
		public void CALLAZA_m_Clear()
		{
			callaza_i_sboMatrix.Clear();
		}
		
		public void CALLAZA_m_Update()
		{
			callaza_i_sboItem.Update();
		}	
		
		public void CALLAZA_m_Refresh()
		{
			callaza_i_sboItem.Refresh();
		}
		
		public int CALLAZA_m_RowsCount()
		{
			return callaza_i_sboMatrix.RowCount;
		}
		
		public void CALLAZA_m_AddRow()
		{
			// Every column is blanked first so the new row does not copy the values of the last
			// loaded row. Column 0 gets the new row's 1-based number, for example 5 when the grid
			// holds 4 rows.
			int iRow = callaza_i_sboMatrix.RowCount + 1;
			foreach (object callaza_oClsColMtx in this.CALLAZA_p_ColumnsMtx)
			{
				((CALLAZA_ColumnMtx) callaza_oClsColMtx).CALLAZA_p_Value = "";
			}
			callaza_i_clsColumnsMtx[0].CALLAZA_p_Value = iRow.ToString();
			callaza_i_sboMatrix.AddRow(1, -1);
		}
		
		/// <summary>
		/// After a delete, column 0 is renumbered 1 to n so the numbering has no gaps. When the
		/// only row is deleted, one blank numbered row is added back, so the grid never ends up
		/// empty.
		/// </summary>
		public void CALLAZA_m_DeleteRow(int callaza_a_iRow)
		{
			int iRow = callaza_i_sboMatrix.RowCount;
			callaza_i_sboMatrix.DeleteRow(callaza_a_iRow);
			if (iRow > 1)
			{
				iRow--;
				for (int callaza_il_i = 1; callaza_il_i <= iRow; callaza_il_i++)
				{
					CALLAZA_m_GetLineData(callaza_il_i);
					callaza_i_clsColumnsMtx[0].CALLAZA_p_Value = callaza_il_i.ToString();
					CALLAZA_m_SetLineData(callaza_il_i);
				}
			} 
			else
			if (iRow == 1)
			{
				CALLAZA_m_AddRow();
			}
		}
		
		/// <summary>
		/// The row numbers must be in ascending order, 1-based, and free of duplicates. Each
		/// earlier delete shifts later rows up by one, so the k-th entry (counting from 0) is
		/// deleted at its number minus k. For example, rows 2 and 5 delete row 2 and then row 4.
		/// </summary>
		public void CALLAZA_m_DeleteRows(ArrayList callaza_a_alSelectedRows)
		{
			int iRowCountMtx = callaza_i_sboMatrix.RowCount;
			int iRowCountSlc = callaza_a_alSelectedRows.Count;
			int iRowCountRes = iRowCountMtx - iRowCountSlc;
			int iRow		 = -1;
			foreach (int iRowSlc in callaza_a_alSelectedRows)
			{
				iRow++;
				callaza_i_sboMatrix.DeleteRow(iRowSlc - iRow);
			}
			// The remaining rows are renumbered 1 to n in column 0. When every row was removed,
			// one blank row is added back.
			if (iRowCountRes > 0)
			{
				iRowCountMtx = iRowCountRes;
				for (int callaza_il_i = 1; callaza_il_i <= iRowCountMtx; callaza_il_i++)
				{
					CALLAZA_m_GetLineData(callaza_il_i);
					callaza_i_clsColumnsMtx[0].CALLAZA_p_Value = callaza_il_i.ToString();
					CALLAZA_m_SetLineData(callaza_il_i);
				}
			} 
			else
			if (iRowCountRes == 0)
			{
				CALLAZA_m_AddRow();
			}
		}
		
		public void CALLAZA_m_SelectionModeAuto()
		{
			callaza_i_sboMatrix.SelectionMode = BoMatrixSelect.ms_Auto;
		}
		
		public void CALLAZA_m_SelectionModeNone()
		{
			callaza_i_sboMatrix.SelectionMode = BoMatrixSelect.ms_None;
		}
		
		public void CALLAZA_m_SelectionModeSingle()
		{
			callaza_i_sboMatrix.SelectionMode = BoMatrixSelect.ms_Single;
		}
	}
}
