using System;
using System.Reflection;
using SAPbouiCOM;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Base del Desarrollo
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        #region CALLAZA_GlobalTypes

        /// <summary>
        /// Tipos enumerador de valores de fila de matriz
        /// </summary>
        public enum callaza_enum_MatrixValueType
        {
            Date,
            Numeric,
            String
        }

        /// <summary>
        /// Tipos enumerador para el parseo de expresiones
        /// </summary>
        public enum callaza_enum_Parse
        {
            Int,
            DateTime,
            Decimal,
            Double,
            Float
        }

        #endregion //CALLAZA_GlobalTypes

        /// <summary>
        /// Guarda un parametro en la tabla de parametros
        /// </summary>
        /// <param name="a_sMod">Código de módulo</param>
        /// <param name="a_sPar">Código de parámetro dentro del módulo</param>
        /// <param name="a_sVal">Valor del parametro</param>
        public void m_SetParamTable(string a_sMod, string a_sPar, string a_sVal)
        {
            try
            {
                // The template must contain each placeholder written exactly as
                // callaza_parameter(NAME); any placeholder not present is left unchanged, and any
                // spelled differently stays in the SQL text.
                string l_sQuery = this._sParamTableUpsert;

                // The add-on codes are inserted without quote doubling, unlike the module, user,
                // parameter and value below, so they are used exactly as they are.
                l_sQuery = l_sQuery.Replace("callaza_parameter(ADNCODE)", this.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnCode);
                l_sQuery = l_sQuery.Replace("callaza_parameter(SGMCODE)", this.CALLAZA_p_AddOn.CALLAZA_p_AddOnCode);
                // Null becomes an empty string, and each single quote is doubled so the value
                // stays inside its SQL string literal, e.g. O'Neil becomes O''Neil.
                l_sQuery = l_sQuery.Replace("callaza_parameter(MODCODE)", (a_sMod ?? "").Replace("'", "''"));
                // The parameter row is keyed by the current company user as well as the add-on and
                // module, so each user keeps separate values.
                l_sQuery = l_sQuery.Replace("callaza_parameter(USRCODE)", (this.CALLAZA_p_SboCompany.UserName ?? "").Replace("'", "''"));
                l_sQuery = l_sQuery.Replace("callaza_parameter(PAR)", (a_sPar ?? "").Replace("'", "''"));
                l_sQuery = l_sQuery.Replace("callaza_parameter(VAL)", (a_sVal ?? "").Replace("'", "''"));

                this.CALLAZA_m_ExecSQLCommand(l_sQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga recurso de tipo XML global (Consultas, etc...) proporcionado por el API.
        /// </summary>
        /// <returns>DataSet con la información consultada</returns>
        private DataSet CALLAZA_m_GetBaseResourceDataset(string callaza_a_sResourceName)
        {
            DataSet l_callaza_ds_BaseSqlResource = null;
            Stream l_callaza_stm_BaseSqlResource = null;

            try
            {
                // GetManifestResourceStream returns null when no resource has this exact name, and
                // then the method returns null instead of throwing.
                l_callaza_stm_BaseSqlResource = Assembly.GetExecutingAssembly().GetManifestResourceStream(callaza_a_sResourceName);

                if (l_callaza_stm_BaseSqlResource != null)
                {
                    // The resource is stored encrypted and has to be decrypted to XML text before
                    // a DataSet can read it.
                    string l_callaza_txt_packed = CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("G", l_callaza_stm_BaseSqlResource);

                    l_callaza_stm_BaseSqlResource.Close();

                    StringReader l_callaza_txtr_packed = new StringReader(l_callaza_txt_packed);

                    l_callaza_ds_BaseSqlResource = new DataSet();

                    // Auto mode builds the tables from the XML itself, so the XML must hold a
                    // "select" table with "uid" and "content" columns for the lookup by index.
                    l_callaza_ds_BaseSqlResource.ReadXml(l_callaza_txtr_packed, XmlReadMode.Auto);

                    l_callaza_txtr_packed.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return l_callaza_ds_BaseSqlResource;
        }// CALLAZA_m_GetBaseResourceDataset

        /// <summary>
        /// Obtener una expresión base de búsqueda indexada por callaza_a_iIndex
        /// </summary>
        /// <returns>Cadena contenedora de una expresión de búsqueda</returns>
        private string CALLAZA_m_GetSelectFromXml(DataSet callaza_a_dsBaseSqlResource, int callaza_a_iIndex)
        {
            string l_callaza_str_return = "";

            try
            {
                // The index is compared as quoted text, so it must match the stored uid text
                // exactly; the first matching row is used.
                DataRow[] l_callaza_drw_rows = callaza_a_dsBaseSqlResource.Tables["select"].Select("uid='" + callaza_a_iIndex + "'");

                if (l_callaza_drw_rows.Length > 0)
                {
                    l_callaza_str_return = l_callaza_drw_rows[0]["content"].ToString();
                }
                else
                {
                    // An unknown index shows a message to the user and returns an empty string
                    // instead of throwing, so callers get "" back.
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox("Invalid Base SELECT index [" + callaza_a_iIndex + "] !", 1, "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return l_callaza_str_return;
        }// CALLAZA_m_GetSelectFromXml
    }// end of class CALLAZA_Bussiness
} // end of namespace CALLAZA.Base.Bussiness
