using System;
using SAPbouiCOM;
namespace CALLAZA.Base.Form
{
    /// <summary>
    /// Clase que representa un Item de pantalla para trabajar y manipular fácilmente datos de estos elementos
    /// </summary>
    public class CALLAZA_Item
    {
        #region ======== Atributos ========
        // - Clases contenedoras
        private CALLAZA_Items callaza_i_clsItems;
        private readonly CALLAZA_Mapping callaza_i_clsMapping;

        // - Variables internas
        private string callaza_i_sBaseFormName = "CALLAZA_Item";
        private string callaza_i_sItemUID = "";
        private object callaza_i_oSpecific;
        private bool callaza_i_bMandatory;
        private string callaza_i_sMandatoryErrMsg = "";
        private string callaza_i_sKeyIdentifier = "";
        private bool callaza_i_bPrimaryKey;
        private bool callaza_i_bForeignKey;
        private UserDataSource callaza_i_sboUserDataSource;
        private Item callaza_i_sboItem;
        private BoFormItemTypes callaza_i_sboBoFormItemTypes;
        private string callaza_i_sForeignKeyIndex = "";
        private bool callaza_i_bValueChanged;
        #endregion
        #region ======== Constructores ========
        // - Sobrecarga de constructores
        public CALLAZA_Item(string callaza_a_sItemUID, CALLAZA_Items callaza_a_clsItems)
        {
            callaza_i_sItemUID = callaza_a_sItemUID;
            callaza_i_clsItems = callaza_a_clsItems;
            callaza_i_clsMapping = new CALLAZA_Mapping(this);
        }
        #endregion
        #region ======== Propiedades ========
        // - Internas :: Items , Form
        /// <summary>
        /// Acceso a la coleccion de Items que se encuentra el CALLAZA_Item actual
        /// </summary>
        public CALLAZA_Items CALLAZA_p_ParentCollection
        {
            get { return callaza_i_clsItems; }
        }
        /// <summary>
        /// Acceso al mapeo de los valores y manejo de los mismos que posee un objeto CALLAZA_Item
        /// </summary>
        public CALLAZA_Mapping CALLAZA_p_Mapping
        {
            get { return this.callaza_i_clsMapping; }
        }
        /// <summary>
        /// ItemUID del Item de screen asociado
        /// </summary>
        public string CALLAZA_p_ItemUID
        {
            get { return callaza_i_sItemUID; }
        }
        /// <summary>
        /// Link to item contraparte en la pantalla que se encuentra linkeado con otro Item
        /// </summary>
        public string CALLAZA_p_LinkTo
        {
            // SboItem must be assigned before this is read.
            get { return callaza_i_sboItem.LinkTo; }
        }
        /// <summary>
        /// Item marcado como Mandatory???
        /// </summary>
        public bool CALLAZA_p_Mandatory
        {
            get { return this.callaza_i_bMandatory; }
            set { this.callaza_i_bMandatory = value; }
        }
        /// <summary>
        /// Mensaje de Error cuando el item es MANDATORY :: Mandatory = True
        /// </summary>
        public string CALLAZA_p_MandatoryErrMsg
        {
            get { return this.callaza_i_sMandatoryErrMsg; }
            set
            {
                // Non-blank text sets Mandatory to true and is stored with one leading space; for
                // example "Falta" becomes " Falta". Blank or whitespace text clears both. A null
                // value throws.
                if (value.Trim() != "")
                {
                    this.callaza_i_sMandatoryErrMsg = " " + value;
                    this.callaza_i_bMandatory = true;
                }
                else
                {
                    this.callaza_i_sMandatoryErrMsg = "";
                    this.callaza_i_bMandatory = false;
                }
            }
        }
        // - Específicos
        public UserDataSource CALLAZA_p_SboUserDataSource
        {
            get { return callaza_i_sboUserDataSource; }
            set { callaza_i_sboUserDataSource = value; }
        }
        public Item CALLAZA_p_SboItem
        {
            get { return callaza_i_sboItem; }
            set
            {
                callaza_i_sboItem = value;
                // The item type and Specific are captured only when SboItem is assigned. The typed
                // accessors below cast using this cached type.
                callaza_i_sboBoFormItemTypes = callaza_i_sboItem.Type;
                callaza_i_oSpecific = callaza_i_sboItem.Specific;
            }
        }
        /// <summary>
        /// Tipo de item SBO
        /// </summary>
        public BoFormItemTypes CALLAZA_p_SboBoFormItemTypes
        {
            get { return callaza_i_sboBoFormItemTypes; }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'Button'
        /// </summary>
        public Button CALLAZA_p_SboButton
        {
            get
            {
                Button callaza_l_clsButton = null;
                // This returns null unless the cached type is a button. The same pattern applies
                // to each typed accessor below.
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_BUTTON)
                { callaza_l_clsButton = (Button)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsButton;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'CheckBox'
        /// </summary>
        public CheckBox CALLAZA_p_SboCheckBox
        {
            get
            {
                CheckBox callaza_l_clsCheckBox = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_CHECK_BOX)
                { callaza_l_clsCheckBox = (CheckBox)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsCheckBox;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'ComboBox'
        /// </summary>
        public ComboBox CALLAZA_p_SboComboBox
        {
            get
            {
                ComboBox callaza_l_clsComboBox = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_COMBO_BOX)
                { callaza_l_clsComboBox = (ComboBox)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsComboBox;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'EditText'
        /// </summary>
        public EditText CALLAZA_p_SboEditText
        {
            get
            {
                EditText callaza_l_clsEditText = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_EDIT)
                { callaza_l_clsEditText = (EditText)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsEditText;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma con específicos Extendidos de 'EditText'
        /// </summary>
        public EditText CALLAZA_p_SboExtEditText
        {
            get
            {
                EditText callaza_l_clsEditText = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_EXTEDIT)
                { callaza_l_clsEditText = (EditText)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsEditText;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'Folder'
        /// </summary>
        public Folder CALLAZA_p_SboFolder
        {
            get
            {
                Folder callaza_l_clsFolder = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_FOLDER)
                { callaza_l_clsFolder = (Folder)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsFolder;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'LinkedButton'
        /// </summary>
        public LinkedButton CALLAZA_p_SboLinkedButton
        {
            get
            {
                LinkedButton callaza_l_clsLinkedButton = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_LINKED_BUTTON)
                { callaza_l_clsLinkedButton = (LinkedButton)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsLinkedButton;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'OptionButton'
        /// </summary>
        public OptionBtn CALLAZA_p_SboOptionButton
        {
            get
            {
                OptionBtn callaza_l_clsOptionBtn = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_OPTION_BUTTON)
                { callaza_l_clsOptionBtn = (OptionBtn)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsOptionBtn;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'PaneComboBox'
        /// </summary>
        public PaneComboBox CALLAZA_p_SboPaneComboBox
        {
            get
            {
                PaneComboBox callaza_l_clsPaneComboBox = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_PANE_COMBO_BOX)
                { callaza_l_clsPaneComboBox = (PaneComboBox)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsPaneComboBox;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'PictureBox'
        /// </summary>
        public PictureBox CALLAZA_p_SboPictureBox
        {
            get
            {
                PictureBox callaza_l_clsPictureBox = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_PICTURE)
                { callaza_l_clsPictureBox = (PictureBox)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsPictureBox;
            }
        }
        /// <summary>
        /// Instancia al Item en la forma de 'StaticText'
        /// </summary>
        public StaticText CALLAZA_p_SboStaticText
        {
            get
            {
                StaticText callaza_l_clsStaticText = null;
                if (callaza_i_sboBoFormItemTypes == BoFormItemTypes.it_STATIC)
                { callaza_l_clsStaticText = (StaticText)callaza_i_oSpecific; }
                else { /* Ignore */ }
                return callaza_l_clsStaticText;
            }
        }
        #region DataStructure :: C1L1

        /// <summary>
        /// PrimaryKey de la estructura DataStructure :: 1Cabecera-1Linea :: DT_PK???
        /// </summary>
        public bool CALLAZA_p_PrimaryKey
        {
            get { return callaza_i_bPrimaryKey; }
        }
        /// <summary>
        /// ForeignKey de la estructura DataStructure :: 1Cabecera-1Linea :: DT_FK???
        /// </summary>
        public bool CALLAZA_p_ForeignKey
        {
            get { return callaza_i_bForeignKey; }
        }
        /// <summary>
        /// Valor del KeyIdentifier :: DT_PK o DT_FK
        /// </summary>
        public string CALLAZA_p_KeyIdentifier
        {
            get { return callaza_i_sKeyIdentifier; }
            set
            {
                // The value is compared case-insensitively and trimmed, but the original text is
                // stored; for example " dt_pk" sets PrimaryKey and keeps " dt_pk". Any other text
                // clears both flags and stores "". A null value throws.
                switch (value.ToUpper().Trim())
                {
                    case "DT_PK":
                        callaza_i_sKeyIdentifier = value;
                        callaza_i_bPrimaryKey = true;
                        callaza_i_bForeignKey = false;
                        break;
                    case "DT_FK":
                        callaza_i_sKeyIdentifier = value;
                        callaza_i_bForeignKey = true;
                        callaza_i_bPrimaryKey = false;
                        break;
                    default:
                        callaza_i_sKeyIdentifier = "";
                        callaza_i_bPrimaryKey = false;
                        callaza_i_bForeignKey = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Index para la posición del DT_FK en la estructura C1L1
        /// </summary>
        public string CALLAZA_p_ForeignKeyIndex
        {
            get { return callaza_i_sForeignKeyIndex; }
            set
            {
                // Either branch stores the value as given.
                if (value != "")
                { callaza_i_sForeignKeyIndex = value; }
                else
                { callaza_i_sForeignKeyIndex = ""; }
            }
        }
        #endregion
        #region Funcionalidad de Pantalla
        /// <summary>
        /// Indica si el valor del Item ha cambiado o NO
        /// </summary>
        public bool CALLAZA_p_ValueChanged
        {
            get { return callaza_i_bValueChanged; }
            set { callaza_i_bValueChanged = value; }
        }
        /// <summary>
        /// Valor Item convertido a SQL según DATA (_SBO) y con Format SQL
        /// </summary>
        public string CALLAZA_p_Value
        {
            get
            {
                string l_sValue = "";
                // An empty check box value is reported as "N".
                if (this.CALLAZA_p_SboItem.Type == BoFormItemTypes.it_CHECK_BOX)
                {
                    if (callaza_i_sboUserDataSource.ValueEx == string.Empty)
                    { l_sValue = "N"; }
                    else
                    { l_sValue = callaza_i_sboUserDataSource.ValueEx; }
                }
                else
                {
                    // A data type not listed here returns "".
                    switch (callaza_i_sboUserDataSource.DataType)
                    {
                        case BoDataType.dt_DATE:
                            // The stored value is passed through ConvertDateSqlToSap.
                            l_sValue = callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_i_sboUserDataSource.ValueEx);
                            break;
                        case BoDataType.dt_LONG_NUMBER:
                        case BoDataType.dt_PERCENT:
                        case BoDataType.dt_PRICE:
                        case BoDataType.dt_QUANTITY:
                        case BoDataType.dt_RATE:
                        case BoDataType.dt_SHORT_NUMBER:
                        case BoDataType.dt_SUM:
                        case BoDataType.dt_MEASURE:
                            l_sValue = callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_i_sboUserDataSource.ValueEx);
                            // The decimal separator configured in the add-on is checked here. For
                            // example, ".5" with separator "." becomes "0.5".
                            if (l_sValue.StartsWith(callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator))
                            { l_sValue = "0" + l_sValue; }
                            break;
                        case BoDataType.dt_LONG_TEXT:
                        case BoDataType.dt_SHORT_TEXT:
                            l_sValue = callaza_i_sboUserDataSource.ValueEx;
                            break;
                    }
                }
                return l_sValue;
            }
            set
            {
                string l_sValue = "";
                string l_sMsg = System.String.Empty;

                try
                {
                    // Without a UserDataSource the setter does nothing, and ValueChanged is not
                    // set.
                    if (callaza_i_sboUserDataSource != null)
                    {
                        // "true" and "false", in any case, become "Y" and "N" before the data type
                        // is checked, even for text fields.
                        if (value.ToUpper() == "TRUE")
                        { l_sValue = "Y"; }
                        else if (value.ToUpper() == "FALSE")
                        { l_sValue = "N"; }
                        else
                        {
                            switch (callaza_i_sboUserDataSource.DataType)
                            {
                                case BoDataType.dt_DATE:
                                    // The value is passed through ConvertDateSapToSql with the
                                    // first flag false and the company object.
                                    l_sValue = callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(value, false, callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany);
                                    break;
                                case BoDataType.dt_LONG_NUMBER:
                                case BoDataType.dt_PERCENT:
                                case BoDataType.dt_PRICE:
                                case BoDataType.dt_QUANTITY:
                                case BoDataType.dt_RATE:
                                case BoDataType.dt_SHORT_NUMBER:
                                case BoDataType.dt_SUM:
                                case BoDataType.dt_MEASURE:
                                    l_sValue = callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(value);
                                    break;
                                case BoDataType.dt_LONG_TEXT:
                                case BoDataType.dt_SHORT_TEXT:
                                    l_sValue = value;
                                    break;
                            }
                        }

                        // The write always sets ValueChanged, even when the new value equals the
                        // old one.
                        callaza_i_sboUserDataSource.ValueEx = l_sValue;
                        callaza_i_bValueChanged = true;
                    }
                }
                catch (Exception l_exc)
                {
                    l_sMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_p_Value_01");
                    throw new Exception(l_sMsg + " :: {" + callaza_i_sItemUID + " = " + value + "} :: " + l_exc.Message);
                }
            }
        }
        /// <summary>
        /// Valor Item convertido a SAP con Format SAP en Formato de Datos para expresión en SBO de este objeto
        /// </summary>
        public string CALLAZA_p_ValueConverted
        {
            get
            {
                // Unlike the setter, this getter requires a UserDataSource to be bound.
                string l_sValue = callaza_i_sboUserDataSource.ValueEx;
                switch (callaza_i_sboUserDataSource.DataType)
                {
                    case BoDataType.dt_LONG_NUMBER:
                    case BoDataType.dt_PERCENT:
                    case BoDataType.dt_PRICE:
                    case BoDataType.dt_QUANTITY:
                    case BoDataType.dt_RATE:
                    case BoDataType.dt_SHORT_NUMBER:
                    case BoDataType.dt_SUM:
                    case BoDataType.dt_MEASURE:
                        // Only a literal "." is checked here, not the add-on's decimal separator.
                        // For example, ".25" becomes "0.25".
                        if (l_sValue.StartsWith(@"."))
                        { l_sValue = "0" + l_sValue; }
                        break;
                    default:
                        break;
                }
                return l_sValue;
            }
            set
            {
                if (callaza_i_sboUserDataSource != null)
                {
                    // The same "true"/"false" to "Y"/"N" mapping as in Value is used, but other
                    // text is written unconverted.
                    if (value.ToUpper() == "TRUE")
                    { callaza_i_sboUserDataSource.ValueEx = "Y"; }
                    else if (value.ToUpper() == "FALSE")
                    { callaza_i_sboUserDataSource.ValueEx = "N"; }
                    else { callaza_i_sboUserDataSource.ValueEx = value; }

                    // Any write through this setter marks the item changed; callers reset the flag
                    // afterwards when loading data.
                    callaza_i_bValueChanged = true;
                }
            }
        }
        /// <summary>
        /// Valor de Descripción en el combo de DataSource.Valor seleccionado en el Combo
        /// </summary>
        public string CALLAZA_p_ComboDescription
        {
            get
            {
                string l_sValue = "";
                // The item must be a combo box; otherwise CALLAZA_p_SboComboBox returns null and
                // this line throws.
                ValidValue l_clsValidValue = this.CALLAZA_p_SboComboBox.Selected;

                if (l_clsValidValue != null)
                {
                    l_sValue = l_clsValidValue.Description;
                }
                else { /* Ignore */ }

                return l_sValue;
            }
        }
        #endregion
        #endregion
        #region ======== Métodos ========
        #region Funcionalidad de Pantalla
        /// <summary>
        /// Ejecuta los procedimientos para actualizar los valores del Item de pantalla
        /// </summary>
        public void CALLAZA_m_Update()
        {
            callaza_i_sboItem.Update();
        }
        /// <summary>
        /// Ejecuta los procedimientos para refrescar los valores del Item de pantalla
        /// </summary>
        public void CALLAZA_m_Refresh()
        {
            callaza_i_sboItem.Refresh();
        }
        /// <summary>
        /// Ejecuta el evento :: Click() sobre este Objeto
        /// </summary>
        public void CALLAZA_m_Click()
        {
            callaza_i_sboItem.Click(BoCellClickType.ct_Regular);
        }
        /// <summary>
        /// Ejecuta el evento :: DoubleClick() sobre este Objeto
        /// </summary>
        public void CALLAZA_m_DoubleClick()
        {
            callaza_i_sboItem.Click(BoCellClickType.ct_Double);
        }
        /// <summary>
        /// Devuelve el valor de fecha del Item en formato SQL, con o sin separador
        /// </summary>
        /// <param name="callaza_a_bOutputDateSeparator">Indica si la fecha SQL se devuelve con separador '-' (2015-03-20) o sin separador</param>
        public string CALLAZA_m_ValueDateConverted(bool callaza_a_bOutputDateSeparator)
        {
            string l_sValue = "";

            // For example, with the separator requested, a stored value of 20150320 goes through
            // ConvertDateSqlToSqlSeparated; without it, the stored value is returned as is.
            if (callaza_a_bOutputDateSeparator)
            { l_sValue = callaza_i_clsItems.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSqlSeparated(callaza_i_sboUserDataSource.ValueEx); }
            else
            { l_sValue = callaza_i_sboUserDataSource.ValueEx; }

            return l_sValue;
        }
        #endregion
        #endregion
    }
}
