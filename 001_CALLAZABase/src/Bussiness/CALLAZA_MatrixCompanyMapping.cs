using System;
using System.Collections;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Estructura interna de mapeo de tablas matricialesa campos de usuario de la Company
    /// </summary>
    public class CALLAZA_MatrixCompanyMapping
    {
        /// <summary>
        /// The three lists run in parallel, and position i in each belongs to the same mapping, so
        /// every change must touch all three together.
        /// </summary>
        ArrayList callaza_i_alMatrixColumns;
        ArrayList callaza_i_alCompanyFields;
        ArrayList callaza_i_alAdditiveValues;

        private string callaza_i_sPrimaryKey = "";

        CALLAZA_Bussiness callaza_i_clsBussiness;

        /// <summary>
        /// Inicializa una nueva instancia de la clase CALLAZA_MatrixCompanyMapping y la asocia con un API de Bussiness.
        /// </summary>
        /// <param name="callaza_a_clsBussiness">API de Bussiness</param>
        public CALLAZA_MatrixCompanyMapping(CALLAZA_Bussiness callaza_a_clsBussiness)
        {
            callaza_i_clsBussiness = callaza_a_clsBussiness;

            callaza_i_alMatrixColumns = new ArrayList();
            callaza_i_alCompanyFields = new ArrayList();
            callaza_i_alAdditiveValues = new ArrayList();
        }

        /// <summary>
        /// Obtener lista de nombres de las columnas de la matriz asociada
        /// </summary>
        internal ArrayList CALLAZA_p_MatrixColumnNames
        {
            get { return callaza_i_alMatrixColumns; }
        }

        /// <summary>
        /// Obtener lista de campos de usuario de la compañía asociados
        /// </summary>
        internal ArrayList CALLAZA_p_CompanyFieldsNames
        {
            get { return callaza_i_alCompanyFields; }
        }

        /// <summary>
        /// Holds each mapping's extra value as already converted text, or "" for mappings added
        /// without one.
        /// </summary>
        internal ArrayList CALLAZA_p_AdditiveValues
        {
            get { return callaza_i_alAdditiveValues; }
        }

        /// <summary>
        /// Obtener el nombre de la columna definida por el programador como clave primaria
        /// de la matriz en la estructura de mapeo actual
        /// </summary>
        internal string CALLAZA_p_PrimaryKey
        {
            get { return callaza_i_sPrimaryKey; }
        }

        /// <summary>
        /// Asocia un valor de la fila de la matriz que recibe como parámetro, con un campo de usuario a la compañía, manteniendo la funcionalidad original del método.
        /// </summary>
        /// <param name="callaza_a_sMatrixColumnName">Nombre de la columna de la matriz origen</param>
        /// <param name="callaza_a_sCompanyUserField">Nombre del campo de usuario de la compañía a asociar</param>
        public void CALLAZA_m_AddMappingValues(string callaza_a_sMatrixColumnName, string callaza_a_sCompanyUserField)
        {
            CALLAZA_m_AddValues(callaza_a_sMatrixColumnName, callaza_a_sCompanyUserField,"");
        }

        /// <summary>
        /// Asocia un valor de la fila de la matriz que recibe como parámetro, con un campo de usuario a la compañía y establece la columna como clave primaria
        /// de la matriz mapeada, manteniendo la funcionalidad original del método.
        /// </summary>
        /// <param name="callaza_a_sMatrixColumnName">Nombre de la columna de la matriz origen</param>
        /// <param name="callaza_a_sCompanyUserField">Nombre del campo de usuario de la compañía a asociar</param>
        public void CALLAZA_m_AddMappingValuesPK(string callaza_a_sMatrixColumnName, string callaza_a_sCompanyUserField)
        {
            CALLAZA_m_AddValues(callaza_a_sMatrixColumnName, callaza_a_sCompanyUserField,"");
            // This is set after the mapping is added, and a later call replaces it, so only one
            // column is the primary key at a time.
            callaza_i_sPrimaryKey = callaza_a_sMatrixColumnName;
        }

        /// <summary>
        /// Asocia un valor de la fila de la matriz que recibe como parámetro, con un campo de usuario a la compañía y con un valor adicional 
        /// </summary>
        /// <param name="callaza_a_sMatrixColumnName">Nombre de la columna de la matriz origen</param>
        /// <param name="callaza_a_sCompanyUserField">Nombre del campo de usuario de la compañía a asociar</param>
        /// <param name="callaza_a_sAdditiveValue">Valor adicional. Existen en tiempo de ejcucion</param>
        /// <param name="callaza_a_Enum">Modo de parseo del valor a aniadir</param>
        public void CALLAZA_m_AddMappingValues(string callaza_a_sMatrixColumnName, string callaza_a_sCompanyUserField, string callaza_a_sAdditiveValue, CALLAZA_Bussiness.callaza_enum_MatrixValueType callaza_a_Enum)
        {
            string l_sParsedValue = "";

            // Date and numeric values are converted from the client format to SQL text here. Any
            // enum value not listed leaves the result as "".
            switch (callaza_a_Enum)
            {
                case CALLAZA_Bussiness.callaza_enum_MatrixValueType.Date:
                    l_sParsedValue = callaza_i_clsBussiness.CALLAZA_m_ConvertDateSapToSql(callaza_a_sAdditiveValue, true, callaza_i_clsBussiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany);
                    break;
                case CALLAZA_Bussiness.callaza_enum_MatrixValueType.Numeric:
                    l_sParsedValue = callaza_i_clsBussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_a_sAdditiveValue);
                    break;
                case CALLAZA_Bussiness.callaza_enum_MatrixValueType.String:
                    l_sParsedValue = callaza_a_sAdditiveValue;
                    break;
            }

            CALLAZA_m_AddValues(callaza_a_sMatrixColumnName, callaza_a_sCompanyUserField, l_sParsedValue);
        }

        /// <summary>
        /// Eliminar todos los elementos de la estructura
        /// </summary>
        public void CALLAZA_m_ClearMapping()
        {
            callaza_i_alMatrixColumns.Clear();
            callaza_i_alCompanyFields.Clear();
            callaza_i_alAdditiveValues.Clear();
            // The primary key is cleared with the lists so it cannot point to a column that is no
            // longer mapped.
            callaza_i_sPrimaryKey = "";
        }

        /// <summary>
        /// Crea una nueva asociación a una columna de la matriz
        /// </summary>
        /// <param name="callaza_a_sMatrixColumnName">Nombre de la columna de la matriz origen</param>
        /// <param name="callaza_a_sCompanyUserField">Nombre del campo de usuario de la compañía a asociar</param>
        /// <param name="callaza_a_sAdditiveValue">Valor adicional</param>
        private void CALLAZA_m_AddValues(string callaza_a_sMatrixColumnName, string callaza_a_sCompanyUserField, string callaza_a_sAdditiveValue)
        {
            // Mapping the same matrix column again replaces its field and extra value in place,
            // keeping its position, so no column appears twice.
            if (callaza_i_alMatrixColumns.Contains(callaza_a_sMatrixColumnName))
            {
                int l_iColumnIndex = callaza_i_alMatrixColumns.IndexOf(callaza_a_sMatrixColumnName);
                callaza_i_alCompanyFields[l_iColumnIndex] = callaza_a_sCompanyUserField;
                callaza_i_alAdditiveValues[l_iColumnIndex] = callaza_a_sAdditiveValue;
            }
            else
            {
                callaza_i_alMatrixColumns.Add(callaza_a_sMatrixColumnName);
                callaza_i_alCompanyFields.Add(callaza_a_sCompanyUserField);
                callaza_i_alAdditiveValues.Add(callaza_a_sAdditiveValue);
            }
        }
    }
}
