using System;
using CALLAZA.Base.DataSupply;
namespace CALLAZA.Base.Form
{
    // Estructura de base de datos que representa un registro en SQL :: Tabla, Campos y Valores...
    // Similar a DataTable, que contiene DataRow , que contiene DataColumn y sus respectivos Value...
    // Incluye :: Campos de pantalla más usuales

    /// <summary>
    /// Permite trabajar con la base de datos interna :: DataSupply
    /// </summary>
    public class CALLAZA_FormDataSupply
    {
        #region ======== Atributos ========
        // - Clases
        private CALLAZA_Form callaza_i_clsForm;
        private TorneVoCOM.Company callaza_i_sboCompany;
        private DataSupply.CALLAZA_DataSupply callaza_i_clsDataSupply;

        // - Variables internas
        private const int callaza_i_iFirstRecord = 0;
        private int callaza_i_iRecordCount;
        private int callaza_i_iLastRecord;
        /// <summary>
        /// -1 means no row has been shown yet.
        /// </summary>
        private int callaza_i_iCurrentRecord = -1;
        /// <summary>
        /// -1 means no row has been painted, which forces the next repaint.
        /// </summary>
        private int callaza_i_iLastSelectedRecord = -1;
        private bool callaza_i_bAlwaysRefreshRecord;
        private string callaza_i_sDataSupplySelect = "";
        #endregion
        #region ======== Constructores ========
        // - Sobrecarga de constructores
        public CALLAZA_FormDataSupply(CALLAZA_Form callaza_a_clsForm)
        {
            // - Asignación de variables internas
            callaza_i_clsForm = callaza_a_clsForm;
            // The company object is taken once, when the object is built.
            callaza_i_sboCompany = callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany;
        }
        #endregion
        #region ======== Propiedades ========
        // - Form
        /// <summary>
        /// Acceso al Form que contiene el FormDataSupply
        /// </summary>
        public CALLAZA_Form CALLAZA_p_ParentForm
        {
            get { return callaza_i_clsForm; }
        }
        // - FormDataSupply
        /// <summary>
        /// Acceso al objeto DataSupply( i_D ) interno que contiene el FormDataSupply
        /// </summary>
        public DataSupply.CALLAZA_DataSupply CALLAZA_p_DataSupply
        {
            get { return this.callaza_i_clsDataSupply; }
        }
        /// <summary>
        /// Query SELECT SQL utilizado para "llenar" el objeto DataSupply( i_D ) interno
        /// (i) Este objeto es como una tabla interna DataTable en .NET que funciona como una Query o Datos de SQL
        /// </summary>
        public string CALLAZA_p_DataSupplySelect
        {
            get { return this.callaza_i_sDataSupplySelect; }
        }

        /// <summary>
        /// Cantidad de registros devueltos del SELECT SQL
        /// </summary>
        public int CALLAZA_p_RecordCount
        {
            get { return this.callaza_i_iRecordCount; }
        }
        /// <summary>
        /// Registro Actual en el que nos encontramos parados
        /// </summary>
        public int CALLAZA_p_CurrentRecord
        {
            get { return this.callaza_i_iCurrentRecord; }
        }
        /// <summary>
        /// Último registro Anterior al actual
        /// </summary>
        public int CALLAZA_p_LastSelectedRecord
        {
            get { return this.callaza_i_iLastSelectedRecord; }
        }
        /// <summary>
        /// Propiedad de comportamiento para la actualización del registro DataSupply interno en Items en forma automatica(moveT FirstNextPreviousLast)
        /// </summary>
        public bool CALLAZA_p_AlwaysRefreshRecord
        {
            set { callaza_i_bAlwaysRefreshRecord = value; }
        }
        #endregion
        #region ======== Métodos ========
        // + Nueva versión
        /// <summary>
        /// Consulta, carga, refresca la DataSupply interna
        /// </summary>
        /// <param name="callaza_a_sDataSupplySelect">Query SELECT SQL utilizado para "llenar" el objeto DataSupply( i_D ) interno</param>
        public void CALLAZA_m_GetDataSupply(string callaza_a_sDataSupplySelect)
        {
            // The query is kept so that RefreshDataSupply can run it again.
            this.callaza_i_sDataSupplySelect = callaza_a_sDataSupplySelect;
            this.CALLAZA_m_RetrieveDataSupply(this.callaza_i_sDataSupplySelect);
            // Loading resets ValueChanged on every item but does not repaint fields; a Move or
            // Refresh call must follow to show a row.
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Refresca la DataSupply interna y sus valores en Items
        /// </summary>
        public void CALLAZA_m_RefreshDataSupply()
        {
            this.CALLAZA_m_RetrieveDataSupply(this.callaza_i_sDataSupplySelect);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Resetea los valores en Items en base al último valor seleccionado
        /// </summary>
        public void CALLAZA_m_RefreshCurrentItemsValues()
        {
            // Setting this to -1 makes the next SetItemValues treat the current row as new, so the
            // row is repainted even when AlwaysRefreshRecord is false.
            this.callaza_i_iLastSelectedRecord = -1;

            this.CALLAZA_m_SetItemValues(this.callaza_i_iCurrentRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Actualiza los valores en Items en base al registro solicitado
        /// </summary>
        /// <param name="callaza_a_iRecordNumber">Registro en el que nos hemos parado</param>
        public void CALLAZA_m_RefreshItemsValues(int callaza_a_iRecordNumber)
        {
            // The requested index is stored first; SetItemValues may then clamp it to the valid
            // range.
            this.callaza_i_iCurrentRecord = callaza_a_iRecordNumber;

            this.CALLAZA_m_SetItemValues(this.callaza_i_iCurrentRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }

        /// <summary>
        /// Selecciona un registro (1) y ejecuta los UpdateDataSource en Items de pantalla.
        /// Utilizado para la selección individual en las estructuras 1Cabecera-1Linea y 1Cabecera-1Linea(UDO's)
        /// </summary>
        /// <param name="callaza_a_sSelect">Query SELECT SQL que contiene un WHERE para la selección del registro</param>
        /// <returns>TRUE = Cantidad de registros devueltos = 1</returns>
        public bool CALLAZA_m_SetItemsValuesFromRecord(string callaza_a_sSelect)
        {
            bool callaza_l_bRecordExists = false;
            CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_l_clsRecord = null;
            CALLAZA_Item callaza_l_clsItem = null;

            try
            {
                // The US culture is set before querying, as for the main DataSupply.
                this.callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                callaza_l_clsRecord = new DataSupply.CALLAZA_DataSupply(this.callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sSelect);
                if (callaza_l_clsRecord.CALLAZA_p_Rows.Count > 0)
                {
                    Base.DataSupply.CALLAZA_Row callaza_l_rowRecord = callaza_l_clsRecord.CALLAZA_p_Rows[0];
                    foreach (Base.DataSupply.CALLAZA_Column callaza_l_columnRecord in callaza_l_clsRecord.CALLAZA_p_Columns)
                    {
                        string callaza_l_sColumn = callaza_l_columnRecord.CALLAZA_p_Name;
                        callaza_l_clsItem = this.callaza_i_clsForm.CALLAZA_p_Items[callaza_l_sColumn];

                        // Only the first row is used, even when the query returns several.
                        callaza_l_clsItem.CALLAZA_p_ValueConverted = callaza_l_rowRecord.CALLAZA_p_Columns[callaza_l_columnRecord].CALLAZA_p_Value;
                    }
                    callaza_l_bRecordExists = true;
                }
                else { /* Ignore */ }
            }
            catch (Exception callaza_l_exc) { throw new Exception("CALLAZA_FormDataSupply :: " + (callaza_l_clsItem != null ? callaza_l_clsItem.CALLAZA_p_ItemUID : "") + "::" + callaza_l_exc.Message); }
            finally
            {
                // This runs even when the query or a field fails, so ValueChanged flags set by the
                // assignments above are always cleared.
                this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();

                // This temporary result is disposed here; the internal DataSupply is not touched.
                if (callaza_l_clsRecord != null) { callaza_l_clsRecord.Dispose(); }
            }

            return callaza_l_bRecordExists;
        }
        /// <summary>
        /// Ejecuta los Movimientos libres entre registros DataSupply :: MoveFirst
        /// </summary>
        public void CALLAZA_m_MoveFirst()
        {
            this.CALLAZA_m_SetItemValues(callaza_i_iFirstRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Ejecuta los Movimientos libres entre registros DataSupply :: MovePrevious
        /// </summary>
        public void CALLAZA_m_MovePrevious()
        {
            // The pre-decrement changes the current index before it is clamped. From the initial
            // -1, with nothing shown yet, this asks for -2, which is clamped to row 0.
            this.CALLAZA_m_SetItemValues(--this.callaza_i_iCurrentRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Ejecuta los Movimientos libres entre registros DataSupply :: MoveNext
        /// </summary>
        public void CALLAZA_m_MoveNext()
        {
            // The pre-increment changes the current index before it is clamped. From the initial
            // -1, the first MoveNext asks for row 0 and so shows the first row.
            this.CALLAZA_m_SetItemValues(++this.callaza_i_iCurrentRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        /// <summary>
        /// Ejecuta los Movimientos libres entre registros DataSupply :: MoveFirst :: MoveLast
        /// </summary>
        public void CALLAZA_m_MoveLast()
        {
            this.CALLAZA_m_SetItemValues(this.callaza_i_iLastRecord);
            this.callaza_i_clsForm.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
        }
        // - Internos :: Métodos privados de la clase

        private void CALLAZA_m_RetrieveDataSupply(string callaza_a_sDataSupplySelect)
        {
            // - Antes de generar un nuevo DataSupply, primero hay que liberar las variables del DataSupply anterior
            if (this.callaza_i_clsDataSupply != null) { this.callaza_i_clsDataSupply.Dispose(); }
            // - Generando DataSupply

            this.callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
            // The US culture is set before building the DataSupply, so values read from the query
            // use that culture's number and date format.
            callaza_i_clsDataSupply = new DataSupply.CALLAZA_DataSupply(this.callaza_i_sboCompany, callaza_a_sDataSupplySelect);
            // A new result has no painted row yet, so the next move always repaints.
            callaza_i_iLastSelectedRecord = -1;


            // The row count is captured once per load, and all navigation clamps against it.
            callaza_i_iRecordCount = callaza_i_clsDataSupply.CALLAZA_p_Rows.Count;
            // An empty result gives a count of 0 and a last index of -1. SetItemValues then
            // changes nothing, and the current index keeps its old value.
            callaza_i_iLastRecord = callaza_i_iRecordCount - 1;
        }
        private void CALLAZA_m_SetItemValues(int callaza_a_iRecord)
        {
            CALLAZA_Item callaza_l_clsItem = null;

            try
            {
                #region Procedimiento
                if (callaza_i_iRecordCount > 0)
                {
                    // A requested index past the end is clamped to the last row, and one below
                    // zero is clamped to the first. For example, with 5 rows (last index 4),
                    // MoveNext from 4 asks for 5 and shows row 4 again, and the current index
                    // stays 4.
                    if (callaza_a_iRecord > callaza_i_iLastRecord)
                    {
                        callaza_i_iCurrentRecord = callaza_i_iLastRecord;
                    }
                    else if (callaza_a_iRecord < callaza_i_iFirstRecord)
                    {
                        callaza_i_iCurrentRecord = callaza_i_iFirstRecord;
                    }
                    else { callaza_i_iCurrentRecord = callaza_a_iRecord; }   // - Registro Actual a Mostrar


                    // Once the count is above zero, the clamping above always puts the current
                    // index in range, so this test always passes.
                    if (callaza_i_iCurrentRecord >= callaza_i_iFirstRecord && callaza_i_iCurrentRecord <= callaza_i_iLastRecord)
                    {
                        // - Controlo si este registro se vuelve a MOSTRAR ó NO
                        bool callaza_l_bFullRefresh;

                        // Fields are repainted only when the target row differs from the last
                        // painted row, or when AlwaysRefreshRecord is set. Otherwise a second move
                        // onto the same row leaves whatever the user typed in the fields.
                        if (callaza_i_iCurrentRecord != callaza_i_iLastSelectedRecord) { callaza_l_bFullRefresh = true; }
                        else
                        {
                            if (callaza_i_bAlwaysRefreshRecord) { callaza_l_bFullRefresh = true; }
                            else { callaza_l_bFullRefresh = false; }
                        }
                        if (callaza_l_bFullRefresh)
                        {
                            callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                            Base.DataSupply.CALLAZA_Row callaza_l_rowRecord = callaza_i_clsDataSupply.CALLAZA_p_Rows[callaza_i_iCurrentRecord];
                            foreach (Base.DataSupply.CALLAZA_Column callaza_l_columnRecord in callaza_i_clsDataSupply.CALLAZA_p_Columns)
                            {
                                // Every column name in the result must be an ItemUID already in
                                // the form's Items, or the indexer throws. The rethrown message
                                // then names the last item that was found, not the missing column.
                                callaza_l_clsItem = callaza_i_clsForm.CALLAZA_p_Items[callaza_l_columnRecord.CALLAZA_p_Name];

                                callaza_l_clsItem.CALLAZA_p_ValueConverted = callaza_l_rowRecord.CALLAZA_p_Columns[callaza_l_columnRecord].CALLAZA_p_Value;
                            }
                            // Recording the painted row here is what lets the check above skip a
                            // repaint of the same row.
                            callaza_i_iLastSelectedRecord = callaza_i_iCurrentRecord;
                        }
                        else
                        { /* Sale porque todavía estoy parado sobre el mismo registro */ }
                    }
                    else
                    { /* Ignore */ }
                }
                else
                { /* Ignore */ }
                #endregion
            }
            catch (Exception callaza_l_exc)
            {
                throw new Exception("CALLAZA_FormDataSupply :: " + (callaza_l_clsItem != null ? callaza_l_clsItem.CALLAZA_p_ItemUID : "") + "::" + callaza_l_exc.Message);
            }
        }
        #endregion
    }
}
