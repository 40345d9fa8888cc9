/*
 * Wraps one SBO user form: the wrapper registers itself with the add-on, opens it from a layout
 * file, and sends its UI events to overridable handlers. The constructor opens a loading form and
 * builds the item, matrix, value and data helpers. It also works out the form UID and file paths
 * and adds the form to the add-on's forms collection. A later call to CALLAZA_m_AssignSboForm
 * loads the layout XML under that UID and wraps the items and matrices. It then runs
 * CALLAZA_m_FormLoadEvent, shows the form and closes the loading form. The add-on passes toolbar,
 * system menu, item, form data and right-click events to the Handle methods, and each one picks a
 * virtual BeforeAction TRUE or FALSE method that subclasses override. The modal members link forms
 * into a parent and child chain so that clicks, activation and closing are passed along that
 * chain.
 */
#region Imported Namespaces
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Xml;
using System.ServiceModel;
using System.Windows.Forms;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.DataSupply;
using SAPbouiCOM;
using Application = System.Windows.Forms.Application;
#endregion

namespace CALLAZA.Base.Form
{
    /// <summary>
    /// Class definines CALLAZA_Form.
    /// This class saves all informations about Form.
    /// <remarks>It is base class for impemantation of service functionality for work with Form.</remarks>
    /// </summary>
    public class CALLAZA_Form
    {
        #region Private variables

        /// <summary>
        /// Názov formulára
        /// </summary>
        private string callaza_i_sFormName;

        /// <summary>
        /// ID formulára
        /// </summary>
        private string callaza_i_sFormUID;

        /// <summary>
        /// Názov súboru formulára
        /// </summary>
        private string callaza_i_sFormFileNameSRF;

        /// <summary>
        /// Názov súboru FormDataSource
        /// </summary>
        private string callaza_i_sFormFileNameDS;

        /// <summary>
        /// Objekt AddOn
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Item, where cursor is now focused
        /// </summary>
        private CALLAZA_Item callaza_i_clsFocusedItem;

        /// <summary>
        /// Matrix, where cursor is now focused
        /// </summary>
        private CALLAZA_Matrix callaza_i_clsFocusedMatrix;

        /// <summary>
        /// SBO Form
        /// </summary>
        private SAPbouiCOM.Form callaza_i_sboForm;

        /// <summary>
        /// Objekt rodičovského okna
        /// </summary>
        private object callaza_i_ParentObject;

        /// <summary>
        /// Referencia na okno zo ktorého je volaný aktuálny form
        /// </summary>
        private static CALLAZA_Form callaza_i_clsCallerForm;

        /// <summary>
        /// These helper objects are created in CALLAZA_m_Initialize, and each one gets this form in
        /// its constructor. Because they are built before the form UID is set and before the SBO
        /// form exists, their constructors cannot rely on either. CALLAZA_m_WrapSboItems later
        /// fills callaza_i_clsItems and callaza_i_clsMatrixes, and the public properties only
        /// return these references.
        /// </summary>
        private CALLAZA_Items callaza_i_clsItems;
        private CALLAZA_Matrixes callaza_i_clsMatrixes;
        private CALLAZA_AdditiveValues callaza_i_clsAdditiveValues;
        private CALLAZA_FormDataSupply callaza_i_clsFormDataSupply;
        private CALLAZA_FormDataProcess callaza_i_clsFormDataProcess;

        #endregion

        #region Static variables for modality behaviour support

        /// <summary>
        /// Variable contains CALLAZA_Form as ModalChild
        /// </summary>
        private CALLAZA_Form callaza_i_clsModalChild;

        /// <summary>
        /// Varible contains CALLAZA_Form as ModalParent
        /// </summary>
        private CALLAZA_Form callaza_i_clsModalParent;

        /// <summary>
        /// Variable contains possibility of select parent form when ModalForm(or some of his child) is closing
        /// </summary>
        private bool callaza_i_bStopSelecting;

        #endregion

        #region Public variables for modality behaviour support

        /// <summary>
        /// Property contains CALLAZA_Form as ModalChild
        /// </summary>
        public CALLAZA_Form CALLAZA_p_ModalChild
        {
            get { return callaza_i_clsModalChild; }
            set { callaza_i_clsModalChild = value; }
        }

        /// <summary>
        /// Property contains CALLAZA_Form as ModalParent
        /// </summary>
        public CALLAZA_Form CALLAZA_p_ModalParent
        {
            get { return callaza_i_clsModalParent; }
            set { callaza_i_clsModalParent = value; }
        }

        /// <summary>
        /// Method closes all child forms and if parameter passed is "true", close self at the end
        /// </summary>
        /// <param name="bCloseSelf">Flag for self closing</param>
        public void CALLAZA_m_ModalCloseChildren(bool bCloseSelf)
        {
            // The child is closed first and this form after it, so closing a form in a chain
            // closes the deepest child first. Each level calls this method on its child with true,
            // so every form below the starting one closes itself. When no child is linked, the
            // else branch closes this form's SBO form even when bCloseSelf is false. In both
            // branches CALLAZA_m_ModalClose then removes the link to the parent.
            if (CALLAZA_p_ModalChild != null)
            {
                // The child link is cleared before the recursive call. When the child's own
                // CALLAZA_m_ModalClose later sets this form's ModalChild to null, the link is
                // already empty. A CALLAZA_m_ModalEvent that runs on this form while the child is
                // closing also finds no child, so it does not close the chain a second time.
                CALLAZA_Form clsTemp = CALLAZA_p_ModalChild;
                CALLAZA_p_ModalChild = null;
                clsTemp.CALLAZA_m_ModalCloseChildren(true);
                if (bCloseSelf)
                    CALLAZA_p_SboForm.Close();
                CALLAZA_m_ModalClose();
            }
            else
            {
                // This branch is the end of the recursion. The deepest form in the chain has no
                // child, so it closes its SBO form and removes its parent link.
                CALLAZA_p_SboForm.Close();
                CALLAZA_m_ModalClose();
            }
        }

        /// <summary>
        /// Method sets pair of forms Modal Parent/Modal Child
        /// </summary>
        public void CALLAZA_m_ModalSet()
        {
            // A parent holds only one child reference. Calling this on a second form with the same
            // parent replaces the parent's link to the first child, and that first child still
            // points to the parent. The method does nothing with the previous child.
            try
            {
                // The cast throws when the parent object is not a CALLAZA_Form, for example when
                // it is null or some other object. The empty catch then leaves the form with no
                // modal parent. If the cast succeeds, both links are set together.
                CALLAZA_p_ModalParent = (CALLAZA_Form)CALLAZA_p_ParentObject;
                CALLAZA_p_ModalParent.CALLAZA_p_ModalChild = this;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method clears pair of forms Modal Parent/Modal Child
        /// </summary>
        public void CALLAZA_m_ModalClose()
        {
            // This only removes the link between this form and its parent. Any child of this form
            // stays linked to it, which is why CALLAZA_m_ModalCloseChildren handles children
            // separately before it calls this.
            if (CALLAZA_p_ModalParent != null)
                CALLAZA_p_ModalParent.CALLAZA_p_ModalChild = null;
            CALLAZA_p_ModalParent = null;
        }

        /// <summary>
        /// Method used for handling event that had occurred on Parent Form
        /// </summary>
        /// <param name="pVal">Event Parameters</param>
        /// <returns>Flag for handling event in self event handlers</returns>
        public bool CALLAZA_m_ModalEvent(ref SAPbouiCOM.ItemEvent pVal)
        {
            // With no modal child the method returns false for every event type. With a child, the
            // switch decides: validate and load events return false, and close and unload events
            // close the chain and return false. Activate and click are passed down the chain and
            // return true, and any other event type returns true. What the caller does with the
            // result is up to the caller.
            bool bHandleEventSelf = false;

            if (CALLAZA_p_ModalChild != null)
            {
                switch (pVal.EventType)
                {
                    // These three event types return false while a child is linked, and the chain
                    // is left untouched.
                    case BoEventTypes.et_VALIDATE:
                    case BoEventTypes.et_DATASOURCE_LOAD:
                    case BoEventTypes.et_MATRIX_LOAD:
                        return false;
                    // Closing or unloading a parent that still has a modal child closes the whole
                    // chain below it, and the parent as well, because the argument is true.
                    case BoEventTypes.et_FORM_CLOSE:
                    case BoEventTypes.et_FORM_UNLOAD:
                        this.CALLAZA_m_ModalCloseChildren(true);
                        return false;
                    // Activating the parent passes false, so the parent does not select itself
                    // again. Selection moves down the chain, and the deepest child is the last
                    // form selected.
                    case BoEventTypes.et_FORM_ACTIVATE:
                        this.CALLAZA_m_ModalSelect(false);
                        return true;
                    // A click on the parent is passed to the deepest child in the chain, and that
                    // child is selected.
                    case BoEventTypes.et_CLICK:
                        this.CALLAZA_m_ModalClick();
                        return true;
                    default:
                        return true;
                }
            }

            return bHandleEventSelf;
        }

        /// <summary>
        /// Method selects all parent forms
        /// </summary>
        /// <param name="callaza_a_bSelfSelect">Flag for self selecting</param>
        public void CALLAZA_m_ModalSelect(bool callaza_a_bSelfSelect)
        {
            // If child form is closing now, we should not select parent form
            if (callaza_i_bStopSelecting)
                return;

            // The early return above is outside the try, so a call that was blocked by the flag
            // does not reset it. The outer call that set the flag resets it in its own finally
            // block.
            try
            {
                if (CALLAZA_p_ModalChild != null)
                {
                    if (callaza_a_bSelfSelect)
                    {
                        // The flag is set before Select() so that an activation raised by this
                        // selection, which reaches CALLAZA_m_ModalSelect(false) again, returns at
                        // once. Without it, selecting a parent could start the chain walk again
                        // from the beginning.
                        callaza_i_bStopSelecting = true;
                        callaza_i_sboForm.Select();
                    }
                    // Each child is called with true, so every form below the starting one selects
                    // itself before it passes on to its own child. Example: for A, then B, then C,
                    // a call on A with false selects B and then C, and C is the last one selected.
                    CALLAZA_p_ModalChild.CALLAZA_m_ModalSelect(true);
                }
                else
                {
                    callaza_i_sboForm.Select();
                }
            }
            finally
            {
                // The flag is reset even if Select() throws, so a failed selection does not block
                // every later call on this form.
                callaza_i_bStopSelecting = false;
            }
        }

        /// <summary>
        /// Metoda pre kliknutie na form
        /// </summary>
        public void CALLAZA_m_ModalClick()
        {
            // The walk goes down the chain until it reaches the form with no child, and only that
            // form is selected. Forms between the start and the deepest child are not selected.
            if (CALLAZA_p_ModalChild != null)
                CALLAZA_p_ModalChild.CALLAZA_m_ModalClick();
            else
                callaza_i_sboForm.Select();
        }
        #endregion

        #region Static variables for loading read status support

        /// <summary>
        /// The text is looked up every time the property is read. The lookup uses the base form
        /// name "CALLAZA_Form" and a fixed key, so every form gets the same loading message.
        /// </summary>
        public string CALLAZA_p_LoadingMessage
        {
            get { return CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_p_LoadingMessage_01"); }
        }

        /// <summary>
        /// Variable contains loading form
        /// </summary>
        private CALLAZA_LOAD callaza_i_clsLoadingForm;

        #endregion

        #region Public variables  for loading read status support

        /// <summary>
        /// Property contains loading form
        /// </summary>
        public CALLAZA_LOAD CALLAZA_p_LoadingForm
        {
            get { return callaza_i_clsLoadingForm; }
            set { callaza_i_clsLoadingForm = value; }
        }

        #endregion

        #region Public Methods  for loading read Status support

        /// <summary>
        /// Metoda pre vytvorenie a zobrazenie loading formu
        /// </summary>
        public void CALLAZA_m_LoadingBegin(string callaza_a_sMessage)
        {
            // Names are upper-cased before they are compared, so "callaza_load" is skipped as
            // well. A form named CALLAZA_LOAD does not open another loading form, and
            // CALLAZA_SAPFORM gets none either. The form name must not be null, because ToUpper on
            // null throws a NullReferenceException.
            if (callaza_i_sFormName.ToUpper() != "CALLAZA_SAPFORM" && callaza_i_sFormName.ToUpper() != "CALLAZA_LOAD")
            {
                // The add-on creates the loading form and gets this form as its owner argument.
                // The field is set before the form is made visible, so CALLAZA_m_LoadingEnd can
                // close the form even if a later step fails.
                callaza_i_clsLoadingForm = CALLAZA_p_AddOn.CALLAZA_m_CreateLoadingForm(callaza_a_sMessage, this);

                //nastavit zobrazenie
                callaza_i_clsLoadingForm.callaza_i_sboForm.Visible = true;
            }
        }

        /// <summary>
        /// Metoda pre zatvorenie loading formu
        /// </summary>
        public void CALLAZA_m_LoadingEnd()
        {
            // This can be called more than once. After the first call the field is null, so a
            // second call does nothing.
            if (callaza_i_clsLoadingForm != null)
                callaza_i_clsLoadingForm.CALLAZA_p_SboForm.Close();

            callaza_i_clsLoadingForm = null;
        }

        #endregion

        #region Error Message

        /// <summary>
        /// Variable contains base form name
        /// </summary>
        private string callaza_i_sBaseFormName = "CALLAZA_Form";

        /// <summary>
        /// This starts empty and is set in CALLAZA_m_Initialize from the add-on's SQL source
        /// directory, the form name and the SQL source extension. It is set for every form,
        /// including CALLAZA_SAPFORM.
        /// </summary>
        private string callaza_i_sSqlSourceFileName = "";
        /// <summary>
        /// This is a shared working buffer for the two CALLAZA_m_TestData methods. After one of
        /// them runs it holds the message text that was shown, without the button captions, and a
        /// later call overwrites it.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;

        #endregion


        /// <summary>
        /// Konštruktor informácií o forme
        /// </summary>
        /// <param name="callaza_a_clsAddOn">Referancia na objekt AddIn</param>
        /// <param name="callaza_a_sFormName">Názov formulára</param>
        /// <param name="callaza_a_ParentObject">Rodičovský objekt</param>
        public CALLAZA_Form(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            // The order of the steps matters. The add-on and the name must be stored before
            // CALLAZA_m_LoadingBegin, because that method reads both. The loading form stays open
            // until CALLAZA_m_AssignSboForm ends it in its finally block, so a form created
            // without that call leaves its loading form open.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_ParentObject = callaza_a_ParentObject;
            callaza_i_sFormName = callaza_a_sFormName;

            //vytvorit a nastavit loading form
            CALLAZA_m_LoadingBegin(CALLAZA_p_LoadingMessage);

            // The constructor does not create the SBO form. CALLAZA_p_SboForm stays null, and the
            // mode and toolbar methods cannot be used until CALLAZA_m_AssignSboForm has run.
            CALLAZA_m_Initialize();
        }

        #region Private Methods

        /// <summary>
        /// Set properties when started form
        /// </summary>
        private void CALLAZA_m_Initialize()
        {
            // Example of the values this block builds: for form name "Orders" and form counter 7,
            // the UID is "Orders_7". The SRF path is the forms directory, then "Orders", then the
            // SRF extension. The paths are plain concatenation, so the add-on's directory paths
            // must end in a separator.
            try
            {
                // The five helpers are created before anything that can fail. If a later step
                // throws, the helpers still exist, but the constructor throws and the caller gets
                // no instance.
                callaza_i_clsItems = new CALLAZA_Items(this);
                callaza_i_clsMatrixes = new CALLAZA_Matrixes(this);
                callaza_i_clsAdditiveValues = new CALLAZA_AdditiveValues(this);
                callaza_i_clsFormDataSupply = new CALLAZA_FormDataSupply(this);
                callaza_i_clsFormDataProcess = new CALLAZA_FormDataProcess(this);

                //set sql source file name
                callaza_i_sSqlSourceFileName = CALLAZA_m_GetFileNameSqlSource(callaza_i_sFormName, callaza_i_clsAddOn.CALLAZA_p_SqlSourceExtension);

                // "CALLAZA_SAPFORM" wraps a form that already exists. It uses its own name as the
                // UID, has no layout files, and is not added to the add-on's form collection.
                if (callaza_i_sFormName.ToUpper() == "CALLAZA_SAPFORM")
                {
                    //identifikator formulára
                    callaza_i_sFormUID = callaza_i_sFormName;
                }
                else
                {
                    //identifikator formulára
                    callaza_i_sFormUID = callaza_i_sFormName + "_" + callaza_i_clsAddOn.CALLAZA_p_FormCounter;
                 
                    //zistit subor formulara
                    callaza_i_sFormFileNameSRF = CALLAZA_m_GetFileName(callaza_i_sFormName, callaza_i_clsAddOn.CALLAZA_p_FormSrfExtension);

                    //zistit subor data source
                    callaza_i_sFormFileNameDS = CALLAZA_m_GetFileName(callaza_i_sFormName, callaza_i_clsAddOn.CALLAZA_p_FormDataSourceExtension);

                    //pridat do kolekcie
                    callaza_i_clsAddOn.CALLAZA_p_FormsCollection.Add(callaza_i_sFormUID, this);
                }
            }
            catch (Exception exc)
            {
                // Any failure here, such as a duplicate UID in the forms collection, is passed on,
                // so the constructor throws.
                throw exc;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Názov formulára
        /// </summary>
        public string CALLAZA_p_FormName
        {
            // This is the name passed to the constructor, without the counter suffix. It is
            // compared with "CALLAZA_SAPFORM" and "CALLAZA_LOAD" in several places.
            get { return callaza_i_sFormName; }
        }

        /// <summary>
        /// ID informácií o forme
        /// </summary>
        public string CALLAZA_p_FormUID
        {
            // This is the form name with "_" and the add-on form counter added, except for
            // CALLAZA_SAPFORM, which uses its own name. CALLAZA_m_GetXmlString writes this value
            // into the layout XML, and CALLAZA_m_AssignSboForm looks the form up by it.
            get { return callaza_i_sFormUID; }
        }

        /// <summary>
        /// Názov formuláru
        /// </summary>
        public string CALLAZA_p_FormFileNameSRF
        {
            // This is null for a CALLAZA_SAPFORM instance, because CALLAZA_m_Initialize sets the
            // layout file paths only for other names.
            get { return callaza_i_sFormFileNameSRF; }
        }

        /// <summary>
        /// Názov súboru FormDataSource
        /// </summary>
        public string CALLAZA_p_FormFileNameDS
        {
            // Like the SRF path, this is set only for names other than CALLAZA_SAPFORM.
            get { return callaza_i_sFormFileNameDS; }
        }

        /// <summary>
        /// Názov súboru SqlSource
        /// </summary>
        public string CALLAZA_p_SqlSourceFileName
        {
            // This is built from the add-on's SQL source directory, the form name and the add-on's
            // SQL source extension.
            get { return callaza_i_sSqlSourceFileName; }
        }

        /// <summary>
        /// Item, where cursor is now focused
        /// </summary>
        public CALLAZA_Item CALLAZA_p_FocusedItem
        {
            // CALLAZA_m_SwitchItemEnable compares items with this value to choose how to change
            // Enabled. On its retry path it also sets this value itself.
            get { return callaza_i_clsFocusedItem; }
            set { callaza_i_clsFocusedItem = value; }
        }

        /// <summary>
        /// Matrix, where cursor is now focused
        /// </summary>
        public CALLAZA_Matrix CALLAZA_p_FocusedMatrix
        {
            // CALLAZA_m_SwitchMatrixEnable compares matrices with this value to choose the pane
            // and TAB sequence over a plain Enabled change.
            get { return callaza_i_clsFocusedMatrix; }
            set { callaza_i_clsFocusedMatrix = value; }
        }

        /// <summary>
        /// Objekt AddIn
        /// </summary>
        public virtual CALLAZA_AddOn CALLAZA_p_AddOn
        {
            // This is virtual, so a subclass can return a different add-on object. Base methods
            // that read CALLAZA_p_AddOn use the override, and methods that use the
            // callaza_i_clsAddOn field directly do not.
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Objekt Bussiness
        /// </summary>
        public virtual CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            // This reads through the add-on field, not through the virtual CALLAZA_p_AddOn
            // property.
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Form
        /// </summary>
        public SAPbouiCOM.Form CALLAZA_p_SboForm
        {
            // This is null until CALLAZA_m_AssignSboForm has looked up the form by UID. If that
            // method fails and closes the form, the field still holds the closed form.
            get { return callaza_i_sboForm; }
        }

        /// <summary>
        /// Programový objekt reprezentujúci rozhranie SAP Business One
        /// </summary>
        public SAPbouiCOM.Application CALLAZA_p_SboApplication
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_SboApplication; }
        }

        /// <summary>
        /// Programový objekt reprezentujúci SAP Business One Company
        /// </summary>
        public TorneVoCOM.Company CALLAZA_p_SboCompany
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_SboCompany; }
        }

        /// <summary>
        /// Objekt rodičovského okna
        /// </summary>
        public object CALLAZA_p_ParentObject
        {
            get { return callaza_i_ParentObject; }
        }

        /// <summary>
        /// Referencia na okno zo ktorého je volaný aktuálny form
        /// </summary>
        public CALLAZA_Form CALLAZA_p_CallerForm
        {
            // The backing field is static, so every CALLAZA_Form instance reads and writes the
            // same value. Setting the caller form through one form changes it for all the others.
            get { return callaza_i_clsCallerForm; }
            set { callaza_i_clsCallerForm = value; }
        }

        /// <summary>
        /// Referancia na Items
        /// </summary>
        public CALLAZA_Items CALLAZA_p_Items
        {
            // Items are added in CALLAZA_m_WrapSboItems, so before CALLAZA_m_AssignSboForm this
            // collection is empty.
            get { return callaza_i_clsItems; }
        }

        /// <summary>
        /// Referancia na Matrixes
        /// </summary>
        public CALLAZA_Matrixes CALLAZA_p_Matrixes
        {
            get { return callaza_i_clsMatrixes; }
        }

        /// <summary>
        /// Referancia na AdditiveValues
        /// </summary>
        public CALLAZA_AdditiveValues CALLAZA_p_AdditiveValues
        {
            get { return callaza_i_clsAdditiveValues; }
        }

        /// <summary>
        /// Referancia na FormDataSupply
        /// </summary>
        public CALLAZA_FormDataSupply CALLAZA_p_FormDataSupply
        {
            get { return callaza_i_clsFormDataSupply; }
        }

        /// <summary>
        /// Referancia na FormDataProcess
        /// </summary>
        public CALLAZA_FormDataProcess CALLAZA_p_FormDataProcess
        {
            get { return callaza_i_clsFormDataProcess; }
        }

        /// <summary>
        /// Referancia na PrimaryKeyItem
        /// </summary>
        public CALLAZA_Item CALLAZA_p_PrimaryKeyItem
        {
            // This and the three properties after it return sub-collections from
            // callaza_i_clsItems, so their contents depend on what that object builds from the
            // wrapped items.
            get { return callaza_i_clsItems.CALLAZA_p_PrimaryKeyItem; }
        }
        /// <summary>
        /// Referancia na obsah Items
        /// </summary>
        public CALLAZA_Items CALLAZA_p_ForeignKeysItems
        {
            get { return callaza_i_clsItems.CALLAZA_p_ForeignKeyItems; }
        }

        /// <summary>
        /// Referancia na MandatoryItems
        /// </summary>
        public CALLAZA_Items CALLAZA_p_MandatoryItems
        {
            get { return callaza_i_clsItems.CALLAZA_p_MandatoryItems; }
        }

        /// <summary>
        /// Referancia na ItemsChanged
        /// </summary>
        public CALLAZA_Items CALLAZA_p_ItemsChanged
        {
            get { return callaza_i_clsItems.CALLAZA_p_ItemsChanged; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Metoda pre zavádzanie primárnej SBO inštancie formu
        /// </summary>
        internal void CALLAZA_m_AssignSboForm()
        {
            // The steps must run in this order. The XML gets the UID and the event settings,
            // LoadBatchActions creates the form, and the form is looked up by that UID. Then the
            // items are wrapped, the data sources are generated and the FormLoad hook runs. The
            // form becomes visible only after the hook, so a subclass can set up items while the
            // form is still hidden.
            try
            {
                //načítanie a naplnenie XML reťazca
                string callaza_l_sFormXmlString = CALLAZA_m_GetXmlString(callaza_i_sFormFileNameSRF);

                //povolenie používania AddIn udalostí v Client (Form) Events
                callaza_l_sFormXmlString = callaza_i_clsAddOn.CALLAZA_m_AssignSboFormEvents(callaza_l_sFormXmlString);

                //vytvorenie formu
                try
                {
                    // A load failure is rethrown with the SRF path and the original message, so
                    // the message box in the outer catch shows which layout file failed.
                    CALLAZA_p_SboApplication.LoadBatchActions(ref callaza_l_sFormXmlString);
                }
                catch (Exception exc)
                {
                    throw new Exception("CALLAZA_ERROR :: LoadBatchActions {" + callaza_i_sFormFileNameSRF + " -> " + exc.Message + "} ");
                }

                //vytvorenie inštancie
                callaza_i_sboForm = CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFormUID);

                //vytvoriť CALLAZA Wrapper pre všetky Items a Matrixes
                CALLAZA_m_WrapSboItems(callaza_i_sboForm);

                //vytvoriť data source pre Items
                if (CALLAZA_p_FormName != "CALLAZA_LOAD")
                {
                    // This check compares the exact text "CALLAZA_LOAD" without upper-casing. It
                    // runs after the items are wrapped, so the generator can use the filled
                    // collections.
                    CALLAZA.Base.FormDataSourceGenerator.CALLAZA_FormDataSourceGenerator callaza_clsFormDataSourceGenerator = new FormDataSourceGenerator.CALLAZA_FormDataSourceGenerator(this);
                    callaza_clsFormDataSourceGenerator.CALLAZA_m_GenerateFormDataSources();
                }

                //výskyt udalosti FormLoad po vytvorení a pred zobrazením formulára
                CALLAZA_m_FormLoadEvent();

                //zviditelnenie primárnej SBO inštancie formulára
                callaza_i_sboForm.Visible = true;
            }
            catch (Exception exc)
            {
                // On any failure the message is shown to the user and a form that was already
                // created is closed, so no half-built form stays open. The exception is then
                // passed on to the caller.
                MessageBox.Show(exc.Message);

                if (callaza_i_sboForm != null)
                    callaza_i_sboForm.Close();

                throw exc;
            }
            finally
            {
                // This runs on success and on failure, so the loading form opened in the
                // constructor is always closed here.
                CALLAZA_m_LoadingEnd();
            }
        }

        #region Metódy pre zaobaľovanie udalostí

        /// <summary>
        /// The menu UID picks the handler pair: 1281 goes to RecordFind, 1282 to RecordAdd, 1290 to
        /// RecordFirst, 1289 to RecordPrevious, 1288 to RecordNext, 1291 to RecordLast and 1304 to
        /// RefreshRecord. pVal.BeforeAction then picks the TRUE or FALSE method. The handlers set
        /// BubbleEvent, and the result goes back to the caller unchanged.
        /// </summary>
        internal void CALLAZA_m_HandleToolBarEvent(ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // CALLAZA_m_SwitchToolBarIcons enables and disables these same seven UIDs, so the
                // two methods must keep the same list.
                switch (pVal.MenuUID)
                {
                    case "1281":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordFind_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordFind_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case "1282":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordAdd_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordAdd_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case "1290":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordFirst_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordFirst_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case "1289":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordPrevious_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case "1288":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordNext_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordNext_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case "1291":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RecordLast_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RecordLast_BeforeActionFALSE(ref pVal, out BubbleEvent); 
                        break;

                    case "1304": //Obnoviť zé bázi Záznam Record
                        if (pVal.BeforeAction)
                            CALLAZA_m_RefreshRecord_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RefreshRecord_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    // For any other menu UID no handler runs and BubbleEvent is set to true.
                    default:
                        BubbleEvent = true;
                        break;
                }
            }
            catch (Exception exc)
            {
                // A handler exception becomes a new exception whose text starts with the class and
                // method name. Only the original message text goes into it.
                throw new Exception("CALLAZA_Form :: HandleToolBarEvent :: " + exc.Message);
            }
        }

        /// <summary>
        /// Each system menu is matched both under its plain UID and, for the entries listed with
        /// it, under the same UID with a "CALLAZA_" prefix. Both forms reach the same handler.
        /// </summary>
        internal void CALLAZA_m_HandleSysMenuEvent(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // BubbleEvent is set only by the handler that is called, or by the default case,
                // which sets it to true for unknown UIDs.
                switch (pVal.MenuUID)
                {
                    case "1287":
                    case "CALLAZA_1287":
                        if (pVal.BeforeAction)
                            CALLAZA_m_Duplicate_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_Duplicate_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1292":
                    case "CALLAZA_1292":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RowAdd_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RowAdd_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1293":
                    case "CALLAZA_1293":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RowDelete_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RowDelete_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1294":
                    case "CALLAZA_1294":
                        if (pVal.BeforeAction)
                            CALLAZA_m_RowDuplicate_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_RowDuplicate_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    // From here on only the plain UIDs are matched. A "CALLAZA_"-prefixed form of
                    // these menus goes to the default case and is not handled.
                    case "1283":
                        if (pVal.BeforeAction)
                            CALLAZA_m_Remove_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_Remove_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1284":
                        if (pVal.BeforeAction)
                            CALLAZA_m_Cancel_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_Cancel_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1285":
                        if (pVal.BeforeAction)
                            CALLAZA_m_Restore_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_Restore_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1286":
                        if (pVal.BeforeAction)
                            CALLAZA_m_Close_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_Close_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1295":
                        if (pVal.BeforeAction)
                            CALLAZA_m_CopyFromCellAbove_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_CopyFromCellAbove_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1296":
                        if (pVal.BeforeAction)
                            CALLAZA_m_CopyFromCellBelow_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_CopyFromCellBelow_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "1299":
                        if (pVal.BeforeAction)
                            CALLAZA_m_CloseRow_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_CloseRow_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    // 4869 goes to the SortTable handlers and 4870 to the GridFilter handlers.
                    // Like the cases before them, each one passes the SBO form by ref.
                    case "4869":
                        if (pVal.BeforeAction)
                            CALLAZA_m_SortTable_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_SortTable_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    case "4870":
                        if (pVal.BeforeAction)
                            CALLAZA_m_GridFilter_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        else
                            CALLAZA_m_GridFilter_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
                        break;

                    default:
                        BubbleEvent = true;
                        break;
                }
            }
            catch (Exception exc)
            {
                throw new Exception("CALLAZA_Form :: HandleSystemMenuEvent :: " + exc.Message);
            }
        }

        /// <summary>
        /// Each item event is first logged when the add-on runs in DEBUGDF mode. Then its EventType
        /// and Before_Action pick one of the virtual handler pairs. ITEM_PRESSED after the action
        /// also runs the form type checks.
        /// </summary>
        internal void CALLAZA_m_HandleFormEvent(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The mode comparison is upper-cased, so "debugdf" also turns logging on. The mode
                // must not be null, because ToUpper on null throws. Each logged event also shows a
                // short status bar message and flushes the log writer, so the log file is up to
                // date after every event.
                if (callaza_i_clsAddOn.CALLAZA_p_ApplicationMode.ToUpper() == "DEBUGDF")
                {
                    callaza_i_clsAddOn.CALLAZA_p_Message = "FormUID: " + pVal.FormUID + ", Item: " + pVal.ItemUID + ", ItemEvent : " + pVal.EventType;
                    callaza_i_clsAddOn.CALLAZA_m_SetStatusBarMessage(BoMessageTime.bmt_Short, false);

                    // The timestamp always uses the invariant format, for example "2024.03.05
                    // 14:07:09". The fields after it are separated by tabs.
                    string callaza_l_sDebugInformation = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "\t" + callaza_i_clsAddOn.CALLAZA_p_AddOnCode + "\t";

                    callaza_l_sDebugInformation += "Item Event".PadRight(16) + "\t";
                    callaza_l_sDebugInformation += pVal.EventType.ToString().PadRight(20) + "\t";
                    callaza_l_sDebugInformation += pVal.BeforeAction.ToString().PadRight(5) + "\t";
                    callaza_l_sDebugInformation += pVal.ActionSuccess.ToString().PadRight(5) + "\t";
                    callaza_l_sDebugInformation += pVal.FormTypeEx.PadRight(20) + "\t";
                    callaza_l_sDebugInformation += pVal.FormTypeCount.ToString().PadRight(2) + "\t";
                    callaza_l_sDebugInformation += pVal.ItemUID.PadRight(10) + "\t";
                    callaza_l_sDebugInformation += pVal.ColUID.PadRight(10) + "\t";
                    // PadRight only pads and never cuts, so short values line up in columns and
                    // longer ones push the rest of the line. Example: Row 5 becomes "5" plus two
                    // spaces, and Row 1234 stays "1234" and is wider than its column.
                    callaza_l_sDebugInformation += pVal.Row.ToString().PadRight(3) + "\t";
                    callaza_l_sDebugInformation += pVal.FormUID.PadRight(15) + "\t";
                    callaza_l_sDebugInformation += pVal.FormMode.ToString();

                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.WriteLine(callaza_l_sDebugInformation);
                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.Flush();
                }

                //prechyt udalosti, pri ktorej práve bežia ďalši spracovatelia
                switch (pVal.EventType)
                {
                    // Each case calls the TRUE handler before the action and the FALSE handler
                    // after it. The handler has to set BubbleEvent, because it is an out parameter
                    // that goes back to the caller unchanged.
                    case BoEventTypes.et_ALL_EVENTS:
                        if (pVal.Before_Action) CALLAZA_m_ALL_EVENTS_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_ALL_EVENTS_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_CLICK:
                        if (pVal.Before_Action) CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_COMBO_SELECT:
                        if (pVal.Before_Action) CALLAZA_m_COMBO_SELECT_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_DOUBLE_CLICK:
                        if (pVal.Before_Action) CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_ACTIVATE:
                        if (pVal.Before_Action) CALLAZA_m_FORM_ACTIVATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_CLOSE:
                        if (pVal.Before_Action) CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_DEACTIVATE:
                        if (pVal.Before_Action) CALLAZA_m_FORM_DEACTIVATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_DEACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_KEY_DOWN:
                        if (pVal.Before_Action) CALLAZA_m_FORM_KEY_DOWN_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_KEY_DOWN_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_LOAD:
                        if (pVal.Before_Action) CALLAZA_m_FORM_LOAD_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_LOAD_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_MENU_HILIGHT:
                        if (pVal.Before_Action) CALLAZA_m_FORM_MENU_HILIGHT_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_MENU_HILIGHT_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_RESIZE:
                        if (pVal.Before_Action) CALLAZA_m_FORM_RESIZE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_UNLOAD:
                        if (pVal.Before_Action) CALLAZA_m_FORM_UNLOAD_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_UNLOAD_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_GOT_FOCUS:
                        if (pVal.Before_Action) CALLAZA_m_GOT_FOCUS_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_ITEM_PRESSED:
                        if (pVal.Before_Action) CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else
                        {
                            // After an item press, forms of type 138 and 136 first get the extra
                            // handling in CALLAZA_m_HandleForm138 or CALLAZA_m_HandleForm136. The
                            // overridable ITEM_PRESSED FALSE handler still runs for them
                            // afterwards.
                            if (pVal.FormTypeEx == "138")
                                CALLAZA_m_HandleForm138(pVal);
                            else if (pVal.FormTypeEx == "136")
                                CALLAZA_m_HandleForm136(pVal);

                            CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        }
                        break;

                    case BoEventTypes.et_KEY_DOWN:
                        if (pVal.Before_Action) CALLAZA_m_KEY_DOWN_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_KEY_DOWN_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_LOST_FOCUS:
                        if (pVal.Before_Action) CALLAZA_m_LOST_FOCUS_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_MATRIX_COLLAPSE_PRESSED:
                        if (pVal.Before_Action) CALLAZA_m_MATRIX_COLLAPSE_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_MATRIX_COLLAPSE_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_MATRIX_LINK_PRESSED:
                        if (pVal.Before_Action) CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_MENU_CLICK:
                        if (pVal.Before_Action) CALLAZA_m_MENU_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_MENU_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_VALIDATE:
                        if (pVal.Before_Action) CALLAZA_m_VALIDATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_CHOOSE_FROM_LIST:
                        if (pVal.Before_Action) CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_RIGHT_CLICK:
                        if (pVal.Before_Action) CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_MATRIX_LOAD:
                        if (pVal.Before_Action) CALLAZA_m_MATRIX_LOAD_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_MATRIX_LOAD_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_DATASOURCE_LOAD:
                        if (pVal.Before_Action) CALLAZA_m_DATASOURCE_LOAD_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_DATASOURCE_LOAD_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_PICKER_CLICKED:
                        if (pVal.Before_Action) CALLAZA_m_PICKER_CLICKED_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_PICKER_CLICKED_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_GRID_SORT:
                        if (pVal.Before_Action) CALLAZA_m_GRID_SORT_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_UDO_FORM_BUILD:
                        if (pVal.Before_Action) CALLAZA_m_UDO_FORM_BUILD_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_UDO_FORM_BUILD_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_UDO_FORM_OPEN:
                        if (pVal.Before_Action) CALLAZA_m_UDO_FORM_OPEN_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_UDO_FORM_OPEN_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_VISIBLE:
                        if (pVal.Before_Action) CALLAZA_m_FORM_VISIBLE_BeforeActionTRUE(ref pVal, out BubbleEvent);
                        else CALLAZA_m_FORM_VISIBLE_BeforeActionFALSE(ref pVal, out BubbleEvent);
                        break;
                    
                    // Event types with no case, including the FORM_DATA ones, bubble with true and
                    // no handler runs.
                    default:
                        BubbleEvent = true;
                        break;
                }
            }
            catch (Exception exc)
            {
                throw new Exception("CALLAZA_Form :: HandleFormEvent :: " + exc.Message);
            }
        }

        /// <summary>
        /// Like CALLAZA_m_HandleFormEvent, this logs in DEBUGDF mode and then sends the four
        /// FORM_DATA event types to their TRUE or FALSE handlers. Other types bubble with true.
        /// </summary>
        internal void CALLAZA_m_HandleFormDataEvent(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            try
            {
                if (callaza_i_clsAddOn.CALLAZA_p_ApplicationMode.ToUpper() == "DEBUGDF")
                {
                    callaza_i_clsAddOn.CALLAZA_p_Message = "FormUID: " + BusinessObjectInfo.FormUID + ", FormDataEvent : " + BusinessObjectInfo.EventType;
                    callaza_i_clsAddOn.CALLAZA_m_SetStatusBarMessage(BoMessageTime.bmt_Short, false);

                    string callaza_l_sDebugInformation = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "\t" + callaza_i_clsAddOn.CALLAZA_p_AddOnCode + "\t";

                    callaza_l_sDebugInformation += "FormData Event".PadRight(16) + "\t";
                    callaza_l_sDebugInformation += BusinessObjectInfo.EventType.ToString().PadRight(20) + "\t";
                    callaza_l_sDebugInformation += BusinessObjectInfo.BeforeAction.ToString().PadRight(5) + "\t";
                    callaza_l_sDebugInformation += BusinessObjectInfo.ActionSuccess.ToString().PadRight(5) + "\t";
                    callaza_l_sDebugInformation += BusinessObjectInfo.FormTypeEx.PadRight(20) + "\t";

                    // The object type and key take the place of the FormTypeCount column. The
                    // three empty fields after it stand in for ItemUID, ColUID and Row, so FormUID
                    // appears in the same tab column as in item event lines.
                    callaza_l_sDebugInformation += "Obj. Type=" + BusinessObjectInfo.Type + "; " + BusinessObjectInfo.ObjectKey + "\t";
                    callaza_l_sDebugInformation += "\t";
                    callaza_l_sDebugInformation += "\t";
                    callaza_l_sDebugInformation += "\t";
                    callaza_l_sDebugInformation += BusinessObjectInfo.FormUID;

                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.WriteLine(callaza_l_sDebugInformation);
                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.Flush();
                }

                // FORM_DATA handlers get the BusinessObjectInfo itself, not an ItemEvent, so they
                // cannot read item or row fields.
                switch (BusinessObjectInfo.EventType)
                {
                    case BoEventTypes.et_FORM_DATA_ADD:
                        if (BusinessObjectInfo.BeforeAction) CALLAZA_m_FORM_DATA_ADD_BeforeActionTRUE(ref BusinessObjectInfo, out BubbleEvent);
                        else CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_DATA_DELETE:
                        if (BusinessObjectInfo.BeforeAction) CALLAZA_m_FORM_DATA_DELETE_BeforeActionTRUE(ref BusinessObjectInfo, out BubbleEvent);
                        else CALLAZA_m_FORM_DATA_DELETE_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_DATA_LOAD:
                        if (BusinessObjectInfo.BeforeAction) CALLAZA_m_FORM_DATA_LOAD_BeforeActionTRUE(ref BusinessObjectInfo, out BubbleEvent);
                        else CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
                        break;

                    case BoEventTypes.et_FORM_DATA_UPDATE:
                        if (BusinessObjectInfo.BeforeAction) CALLAZA_m_FORM_DATA_UPDATE_BeforeActionTRUE(ref BusinessObjectInfo, out BubbleEvent);
                        else CALLAZA_m_FORM_DATA_UPDATE_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
                        break;

                    default:
                        BubbleEvent = true;
                        break;
                }
            }
            catch (Exception exc)
            {
                throw new Exception("CALLAZA_Form :: HandleFormEvent :: " + exc.Message);
            }
        }

        /// <summary>
        /// BubbleEvent is set to true before anything else. If logging or the handler throws, the
        /// empty catch hides the error and the event bubbles with whatever value BubbleEvent last
        /// had.
        /// </summary>
        internal void CALLAZA_m_HandleRightClickEvent(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            // This start value matters because the catch does not set BubbleEvent. If a handler
            // throws before it assigns its out parameter, true is what goes back to the caller.
            BubbleEvent = true;
            
            try
            {
                if (callaza_i_clsAddOn.CALLAZA_p_ApplicationMode.ToUpper() == "DEBUGDF")
                {
                    callaza_i_clsAddOn.CALLAZA_p_Message = "FormUID: " + ContextMenuInfo.FormUID + ", RightClickEvent : " + ContextMenuInfo.EventType;
                    callaza_i_clsAddOn.CALLAZA_m_SetStatusBarMessage(BoMessageTime.bmt_Short, false);

                    string callaza_l_sDebugInformation = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "\t" + callaza_i_clsAddOn.CALLAZA_p_AddOnCode + "\t";

                    callaza_l_sDebugInformation += "RightClick Event".PadRight(16) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.EventType.ToString().PadRight(20) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.BeforeAction.ToString().PadRight(5) + "\t";
                    // These empty padded fields stand in for ActionSuccess, FormTypeEx and
                    // FormTypeCount, which a context menu event does not have. Without them,
                    // ItemUID would not line up under the same tab column as in item event lines.
                    callaza_l_sDebugInformation += "".PadRight(5) + "\t";
                    callaza_l_sDebugInformation += "".PadRight(20) + "\t";
                    callaza_l_sDebugInformation += "".PadRight(2) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.ItemUID.PadRight(10) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.ColUID.PadRight(10) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.Row.ToString().PadRight(3) + "\t";
                    callaza_l_sDebugInformation += ContextMenuInfo.FormUID.PadRight(15);

                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.WriteLine(callaza_l_sDebugInformation);
                    callaza_i_clsAddOn.CALLAZA_p_LogDEBUGDF.Flush();
                }

                // Right-click events go to the ContextMenuInfo overloads, not to the ItemEvent
                // ones that are reached through CALLAZA_m_HandleFormEvent.
                if (ContextMenuInfo.BeforeAction)
                    CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);
                else
                    CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This creates a string-type menu entry under the menu with UID "1280", using the given
        /// UID, caption and enabled state. It does not check whether the UID already exists, and
        /// any library error is rethrown with the method name added.
        /// </summary>
        public void CALLAZA_m_CreateContextMenu(string callaza_a_sMenuUID, string callaza_a_sString, bool callaza_a_bEnabled)
        {
            try
            {
                MenuCreationParams sboMenuCreationParams = (MenuCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_MenuCreationParams);
                sboMenuCreationParams.Type = BoMenuType.mt_STRING;
                sboMenuCreationParams.UniqueID = callaza_a_sMenuUID;
                sboMenuCreationParams.String = callaza_a_sString;
                sboMenuCreationParams.Enabled = callaza_a_bEnabled;
                // This runs once per call. Calling it twice with the same UID adds the entry
                // twice, or fails, depending on the library; no check is done here.
                CALLAZA_p_SboApplication.Menus.Item("1280").SubMenus.AddEx(sboMenuCreationParams);
            }
            catch (Exception exc)
            {
                throw new Exception("CALLAZA_Form :: CALLAZA_m_CreateContextMenu :: " + exc.Message);
            }
        }

        /// <summary>
        /// Any error is swallowed, for example an unknown menu UID, so the call returns quietly
        /// with nothing changed.
        /// </summary>
        public void CALLAZA_m_ModifyContextMenu(string callaza_a_sMenuUID, bool callaza_a_bEnabled)
        {
            try
            {
                CALLAZA_p_SboApplication.Menus.Item(callaza_a_sMenuUID).Enabled = callaza_a_bEnabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing a menu that does not exist raises no error, because the exception is swallowed.
        /// This makes the call usable when the caller does not know whether the menu was ever
        /// created.
        /// </summary>
        public void CALLAZA_m_RemoveContextMenu(string callaza_a_sMenuUID)
        {
            try
            {
                CALLAZA_p_SboApplication.Menus.RemoveEx(callaza_a_sMenuUID);
            }
            catch
            {
            }
        }

        #endregion
        #region Mode Operations

        /// <summary>
        /// Each of these mode methods writes straight to the SBO form. Calling one before
        /// CALLAZA_m_AssignSboForm throws a NullReferenceException, because CALLAZA_p_SboForm is
        /// still null.
        /// </summary>
        public void CALLAZA_m_ModeAdd()
        {
            this.CALLAZA_p_SboForm.Mode = BoFormMode.fm_ADD_MODE;
        }
        public void CALLAZA_m_ModeEdit()
        {
            this.CALLAZA_p_SboForm.Mode = BoFormMode.fm_EDIT_MODE;
        }
        public void CALLAZA_m_ModeFind()
        {
            this.CALLAZA_p_SboForm.Mode = BoFormMode.fm_FIND_MODE;
        }
        public void CALLAZA_m_ModeOk()
        {
            this.CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_OK_MODE;
        }
        public void CALLAZA_m_ModePrint()
        {
            this.CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_PRINT_MODE;
        }
        public void CALLAZA_m_ModeUpdate()
        {
            this.CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_UPDATE_MODE;
        }
        public void CALLAZA_m_ModeView()
        {
            this.CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_VIEW_MODE;
        }

        #endregion
        #region Parser Operations

        /// <summary>
        /// Each typed wrapper calls CALLAZA_m_ParseValue and unboxes the result to its own type.
        /// For the numeric types an empty string gives zero, and parse errors come back as the
        /// localized exception from CALLAZA_m_ParseValue.
        /// </summary>
        public DateTime CALLAZA_m_ParseDateTime(string callaza_a_sValue)
        {
            return (DateTime)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.DateTime);
        }
        public decimal CALLAZA_m_ParseDecimal(string callaza_a_sValue)
        {
            return (decimal)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Decimal);
        }
        public double CALLAZA_m_ParseDouble(string callaza_a_sValue)
        {
            return (double)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Double);
        }
        public float CALLAZA_m_ParseFloat(string callaza_a_sValue)
        {
            return (float)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Float);
        }
        public int CALLAZA_m_ParseInt(string callaza_a_sValue)
        {
            return (int)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Int);
        }
        public Int64 CALLAZA_m_ParseInt64(string callaza_a_sValue)
        {
            return (Int64)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Int64);
        }

        /// <summary>
        /// The enum picks the parser, and each of its six values has a case. Empty input gives a
        /// type-specific default and other text is parsed. A null value is not the empty string, so
        /// it reaches Parse, which throws; the catch then rethrows that as the localized error.
        /// </summary>
        public System.Object CALLAZA_m_ParseValue(string callaza_a_sValue, callaza_enum_Parse callaza_a_enumParse)
        {
            System.Object callaza_l_oValue = null;
            string callaza_l_sType = "";

            try
            {
                // The add-on's culture setting runs before every parse. The Parse calls use the
                // current culture, so the result depends on what CALLAZA_m_SetCultureInfoUS sets,
                // not on the user's regional settings.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                switch (callaza_a_enumParse)
                {
                    case callaza_enum_Parse.DateTime:
                        callaza_l_sType = callaza_enum_Parse.DateTime.ToString();
                        // An empty string gives null for DateTime. The typed
                        // CALLAZA_m_ParseDateTime then casts that null to DateTime, so callers
                        // must not pass "" there.
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = DateTime.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = null;
                        break;

                    case callaza_enum_Parse.Decimal:
                        callaza_l_sType = callaza_enum_Parse.Decimal.ToString();
                        // An empty string gives 0.0m. Any other text goes to Decimal.Parse, so
                        // text that is only whitespace fails and is not treated as zero.
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = Decimal.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = 0.0m;
                        break;

                    case callaza_enum_Parse.Double:
                        callaza_l_sType = callaza_enum_Parse.Double.ToString();
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = Double.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = 0.0;
                        break;

                    case callaza_enum_Parse.Float:
                        callaza_l_sType = callaza_enum_Parse.Float.ToString();
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = float.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = 0.0f;
                        break;

                    case callaza_enum_Parse.Int:
                        callaza_l_sType = callaza_enum_Parse.Int.ToString();
                        // Values outside the int range, such as "3000000000", make int.Parse throw
                        // an OverflowException, which is rethrown as the localized error. Use the
                        // Int64 case for such values.
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = int.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = 0;
                        break;

                    case callaza_enum_Parse.Int64:
                        callaza_l_sType = callaza_enum_Parse.Int64.ToString();
                        if (callaza_a_sValue != string.Empty)
                            callaza_l_oValue = Int64.Parse(callaza_a_sValue);
                        else
                            callaza_l_oValue = 0L;
                        break;
                }
            }
            catch (Exception exc)
            {
                // The localized template gets the raw input in %par1% and the type name in %par2%,
                // and the original exception message is added at the end. The type name is already
                // set when parsing starts, so it is filled in even when the parser throws.
                throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseValue_01").Replace("%par1%", callaza_a_sValue).Replace("%par2%", callaza_l_sType) + exc.Message);
            }
            return callaza_l_oValue;
        }

        #endregion
        #region Valid Values Operations

        /// <summary>
        /// This fills a combo box with rows from the given SELECT. Each row must have columns named
        /// "Kod" and "Popis", which become the value and the description. With
        /// callaza_a_bClearBefore false, the new values are added after the existing ones.
        /// </summary>
        public void CALLAZA_m_SetItemValidValuesDB(SAPbouiCOM.ComboBox callaza_a_sboComboBox, string callaza_a_sSelect, bool callaza_a_bClearBefore)
        {
            try
            {
                // Values are removed from the highest index down to 0. Removing by index makes the
                // later entries move up, so going backwards keeps every index valid. Example:
                // count 3 removes 2, then 1, then 0.
                int iCount = callaza_a_sboComboBox.ValidValues.Count;

                // Delete values from the combo box
                if (callaza_a_bClearBefore && iCount > 0)
                    for (int i = iCount - 1; i >= 0; i--) 
                        callaza_a_sboComboBox.ValidValues.Remove(i, BoSearchKey.psk_Index);

                // create Data Supply
                CALLAZA.Base.DataSupply.CALLAZA_DataSupply clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_a_sSelect);
                // add valid values into db
                if (clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    // A row without a "Kod" or "Popis" column makes the column lookup fail. The
                    // loop stops there, so the values added before it stay in the combo box.
                    foreach (CALLAZA_Row clsRow in clsDataSupply.CALLAZA_p_Rows)
                    {
                        string callaza_l_sKod = clsRow.CALLAZA_p_Columns["Kod"].CALLAZA_p_Value;
                        string callaza_l_sPopis = clsRow.CALLAZA_p_Columns["Popis"].CALLAZA_p_Value;

                        // Descriptions longer than 50 characters are cut to 46 characters, and "
                        // ..." is added. Example: a 60-character text becomes 46 characters plus
                        // 4, which is 50. A text of exactly 50 characters is kept as it is.
                        if (callaza_l_sPopis.Length > 50)
                        {
                            callaza_l_sPopis = callaza_l_sPopis.Substring(0, 46);
                            callaza_l_sPopis += " ...";
                        }

                        callaza_a_sboComboBox.ValidValues.Add(callaza_l_sKod, callaza_l_sPopis);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// In this overload the query comes from the stored select "SelectVVItem", filled with the
        /// valid-values table, the message language, the form type and the item UID. The same "Kod"
        /// and "Popis" rules apply to the result.
        /// </summary>
        public void CALLAZA_m_SetItemValidValuesDB(SAPbouiCOM.ComboBox callaza_a_sboComboBox, string callaza_a_sFormType, string callaza_a_sItemUID, bool callaza_a_bClearBefore)
        {
            try
            {
                int iCount = callaza_a_sboComboBox.ValidValues.Count;

                // Delete values from the combo box
                if (callaza_a_bClearBefore && iCount > 0)
                    for (int i = iCount - 1; i >= 0; i--)
                        callaza_a_sboComboBox.ValidValues.Remove(i, BoSearchKey.psk_Index);

                // The placeholders are replaced one after another. A value that contains the text
                // of a later placeholder would be replaced by that later step.
                string callaza_l_sSelect = CALLAZA_p_Bussiness.CALLAZA_m_GetSelect("SelectVVItem");
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter0", CALLAZA_p_AddOn.CALLAZA_p_TableVV);
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                // Null becomes an empty string, and every single quote is doubled so the value
                // stays inside an SQL string literal. Example: "O'Neil" becomes "O''Neil". The
                // table name and the language are inserted without this doubling.
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter2", (callaza_a_sFormType ?? string.Empty).Replace("'", "''"));
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter3", (callaza_a_sItemUID ?? string.Empty).Replace("'", "''"));

                // create data supply
                CALLAZA.Base.DataSupply.CALLAZA_DataSupply clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_l_sSelect);
                // add valid values into db
                if (clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    foreach (CALLAZA_Row clsRow in clsDataSupply.CALLAZA_p_Rows)
                    {
                        string callaza_l_sKod = clsRow.CALLAZA_p_Columns["Kod"].CALLAZA_p_Value;
                        string callaza_l_sPopis = clsRow.CALLAZA_p_Columns["Popis"].CALLAZA_p_Value;

                        if (callaza_l_sPopis.Length > 50)
                        {
                            callaza_l_sPopis = callaza_l_sPopis.Substring(0, 46);
                            callaza_l_sPopis += " ...";
                        }

                        callaza_a_sboComboBox.ValidValues.Add(callaza_l_sKod, callaza_l_sPopis);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This is the matrix column form of the combo fill. The column is found by UID, and its
        /// ValidValues list is cleared and filled under the same rules as the combo box methods.
        /// </summary>
        public void CALLAZA_m_SetColumnValidValuesDB(SAPbouiCOM.Matrix callaza_a_sboMatrix, string callaza_a_sColumn, string callaza_a_sSelect, bool callaza_a_bClearBefore)
        {
            try
            {
                // An unknown column UID makes Columns.Item throw before anything is changed, and
                // the exception is passed on.
                SAPbouiCOM.Column callaza_l_sboColumn = callaza_a_sboMatrix.Columns.Item(callaza_a_sColumn);
                int iCount = callaza_l_sboColumn.ValidValues.Count;

                // Delete values from the combo box
                if (callaza_a_bClearBefore && iCount > 0)
                    for (int i = iCount - 1; i >= 0; i--)
                        callaza_l_sboColumn.ValidValues.Remove(i, BoSearchKey.psk_Index);

                // create Data Supply
                CALLAZA.Base.DataSupply.CALLAZA_DataSupply clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_a_sSelect);
                // add valid values into db
                if (clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    foreach (CALLAZA_Row clsRow in clsDataSupply.CALLAZA_p_Rows)
                    {
                        string callaza_l_sKod = clsRow.CALLAZA_p_Columns["Kod"].CALLAZA_p_Value;
                        string callaza_l_sPopis = clsRow.CALLAZA_p_Columns["Popis"].CALLAZA_p_Value;

                        if (callaza_l_sPopis.Length > 50)
                        {
                            callaza_l_sPopis = callaza_l_sPopis.Substring(0, 46);
                            callaza_l_sPopis += " ...";
                        }

                        callaza_l_sboColumn.ValidValues.Add(callaza_l_sKod, callaza_l_sPopis);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// In this overload the query comes from "SelectVVColumn", and a fifth placeholder is
        /// filled with the column UID.
        /// </summary>
        public void CALLAZA_m_SetColumnValidValuesDB(SAPbouiCOM.Matrix callaza_a_sboMatrix, string callaza_a_sColumn, string callaza_a_sFormType, string callaza_a_sItemUID, bool callaza_a_bClearBefore)
        {
            try
            {
                SAPbouiCOM.Column callaza_l_sboColumn = callaza_a_sboMatrix.Columns.Item(callaza_a_sColumn);
                int iCount = callaza_l_sboColumn.ValidValues.Count;

                // Delete values from the combo box
                if (callaza_a_bClearBefore && iCount > 0)
                    for (int i = iCount - 1; i >= 0; i--)
                        callaza_l_sboColumn.ValidValues.Remove(i, BoSearchKey.psk_Index);

                string callaza_l_sSelect = CALLAZA_p_Bussiness.CALLAZA_m_GetSelect("SelectVVColumn");
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter0", CALLAZA_p_AddOn.CALLAZA_p_TableVV);
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter2", (callaza_a_sFormType ?? string.Empty).Replace("'", "''"));
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter3", (callaza_a_sItemUID ?? string.Empty).Replace("'", "''"));
                // The column UID is quote-doubled but not checked for null. A null value would
                // already have failed at the Columns.Item call above.
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter4", callaza_a_sColumn.Replace("'", "''"));

                // create Data Supply
                CALLAZA.Base.DataSupply.CALLAZA_DataSupply clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_l_sSelect);
                // add valid values into db
                if (clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    foreach (CALLAZA_Row clsRow in clsDataSupply.CALLAZA_p_Rows)
                    {
                        string callaza_l_sKod = clsRow.CALLAZA_p_Columns["Kod"].CALLAZA_p_Value;
                        string callaza_l_sPopis = clsRow.CALLAZA_p_Columns["Popis"].CALLAZA_p_Value;

                        if (callaza_l_sPopis.Length > 50)
                        {
                            callaza_l_sPopis = callaza_l_sPopis.Substring(0, 46);
                            callaza_l_sPopis += " ...";
                        }

                        callaza_l_sboColumn.ValidValues.Add(callaza_l_sKod, callaza_l_sPopis);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
        #region ChooseFromList Operations

        /// <summary>
        /// Method to set Choose From List on the item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sItemUID">callaza_a_sItemUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_sboOperation">callaza_a_sboOperation</param>
        /// <param name="callaza_a_sCondVal">callaza_a_sCondVal</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Item(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondVal)
        {
            // This finds or creates a single-select ChooseFromList and binds it to an edit item.
            // The list gets one condition on callaza_a_sAlias, and the same alias is the one the
            // edit field takes its value from.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    // If a list with this UID already exists on the form, it is returned at once.
                    // Its conditions are not changed and the item is not bound, so calling again
                    // with a new item or new conditions only returns the first list.
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }
                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);
                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.Condition sboCondition = sboConditions.Add();
                sboCondition.Alias = callaza_a_sAlias;
                // For co_NOT_NULL no compare value is set, so callaza_a_sCondVal is ignored. Every
                // other operation writes both the operation and the value.
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    sboCondition.Operation = callaza_a_sboOperation;
                    sboCondition.CondVal = callaza_a_sCondVal;
                }
                else
                    sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                callaza_l_sboChooseFromList.SetConditions(sboConditions);
                // The item must be an EditText. Any other item type makes this cast throw, which
                // is rethrown, and the list has already been added to the form.
                SAPbouiCOM.EditText callaza_l_sboEditText = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                callaza_l_sboEditText.ChooseFromListUID = callaza_a_sCFLUID;
                callaza_l_sboEditText.ChooseFromListAlias = callaza_a_sAlias;

            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_sboChooseFromList; 
        }

        /// <summary>
        /// Method to set Choose From List on the item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sItemUID">callaza_a_sItemUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_sboOperation">callaza_a_sboOperation</param>
        /// <param name="callaza_a_sCondAlias">callaza_a_sCondAlias</param>
        /// <param name="callaza_a_sCondVal">callaza_a_sCondVal</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Item(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondAlias, string callaza_a_sCondVal)
        {
            // This overload is the same as the one above, except that the filter condition uses
            // callaza_a_sCondAlias. The edit field is still bound through callaza_a_sAlias.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }
                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);
                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.Condition sboCondition = sboConditions.Add();
                // In this overload the condition filters on callaza_a_sCondAlias, while the edit
                // field is bound through callaza_a_sAlias. The two may be different fields.
                sboCondition.Alias = callaza_a_sCondAlias;
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    sboCondition.Operation = callaza_a_sboOperation;
                    sboCondition.CondVal = callaza_a_sCondVal;
                }
                else
                    sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                callaza_l_sboChooseFromList.SetConditions(sboConditions);

                SAPbouiCOM.EditText callaza_l_sboEditText = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                callaza_l_sboEditText.ChooseFromListUID = callaza_a_sCFLUID;
                callaza_l_sboEditText.ChooseFromListAlias = callaza_a_sAlias;

            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_sboChooseFromList; 
        }

        /// <summary>
        /// Method to set Choose From List on the Button item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sItemUID">callaza_a_sItemUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_sboOperation">callaza_a_sboOperation</param>
        /// <param name="callaza_a_sCondAlias">callaza_a_sCondAlias</param>
        /// <param name="callaza_a_sCondVal">callaza_a_sCondVal</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Button(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondAlias, string callaza_a_sCondVal)
        {
            // This binds the list to a Button item. Only the list UID is set on the button, so
            // callaza_a_sAlias is not used here, and the condition filters on
            // callaza_a_sCondAlias.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }
                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);
                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.Condition sboCondition = sboConditions.Add();
                sboCondition.Alias = callaza_a_sCondAlias;
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    sboCondition.Operation = callaza_a_sboOperation;
                    sboCondition.CondVal = callaza_a_sCondVal;
                }
                else
                    sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                callaza_l_sboChooseFromList.SetConditions(sboConditions);

                // The item must be a Button, or the cast throws after the list has been added to
                // the form.
                SAPbouiCOM.Button callaza_l_sboButton = (SAPbouiCOM.Button)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                callaza_l_sboButton.ChooseFromListUID = callaza_a_sCFLUID;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_sboChooseFromList; 
        }

        /// <summary>
        /// Method to set Choose From List on the column item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sMatrix">callaza_a_sMatrix</param>
        /// <param name="callaza_a_sColumnUID">callaza_a_sColumnUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_sboOperation">callaza_a_sboOperation</param>
        /// <param name="callaza_a_sCondVal">callaza_a_sCondVal</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Column(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sColumnUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondVal)
        {
            // This is for a matrix column. The item callaza_a_sMatrix must be a Matrix, and the
            // column is found by UID. In this overload the condition and the column binding both
            // use callaza_a_sAlias.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }
                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);
                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.Condition sboCondition = sboConditions.Add();
                sboCondition.Alias = callaza_a_sAlias;
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    sboCondition.Operation = callaza_a_sboOperation;
                    sboCondition.CondVal = callaza_a_sCondVal;
                }
                else
                    sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                callaza_l_sboChooseFromList.SetConditions(sboConditions);

                // An unknown matrix or column UID, or an item that is not a Matrix, throws here
                // after the list and its condition already exist on the form.
                SAPbouiCOM.Column callaza_l_sboColumn = ((SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).Columns.Item(callaza_a_sColumnUID);
                callaza_l_sboColumn.ChooseFromListUID = callaza_a_sCFLUID;
                callaza_l_sboColumn.ChooseFromListAlias = callaza_a_sAlias;

            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_sboChooseFromList; 
        }

        /// <summary>
        /// Method to set Choose From List on the column item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sMatrix">callaza_a_sMatrix</param>
        /// <param name="callaza_a_sColumnUID">callaza_a_sColumnUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_sboOperation">callaza_a_sboOperation</param>
        /// <param name="callaza_a_sCondAlias">callaza_a_sCondAlias</param>
        /// <param name="callaza_a_sCondVal">callaza_a_sCondVal</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Column(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sColumnUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondAlias, string callaza_a_sCondVal)
        {
            // This is the same as the overload above, except that the filter uses
            // callaza_a_sCondAlias while the column is bound through callaza_a_sAlias.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }
                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);
                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.Condition sboCondition = sboConditions.Add();
                sboCondition.Alias = callaza_a_sCondAlias;
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    sboCondition.Operation = callaza_a_sboOperation;
                    sboCondition.CondVal = callaza_a_sCondVal;
                }
                else
                    sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                callaza_l_sboChooseFromList.SetConditions(sboConditions);

                SAPbouiCOM.Column callaza_l_sboColumn = ((SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).Columns.Item(callaza_a_sColumnUID);
                callaza_l_sboColumn.ChooseFromListUID = callaza_a_sCFLUID;
                callaza_l_sboColumn.ChooseFromListAlias = callaza_a_sAlias;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_sboChooseFromList; 
        }

        /// <summary>
        /// Method to set multiple conditions Choose From List on the column item
        /// </summary>
        /// <param name="callaza_a_sboForm">callaza_a_sboForm</param>
        /// <param name="callaza_a_sMatrix">callaza_a_sMatrix</param>
        /// <param name="callaza_a_sColumnUID">callaza_a_sColumnUID</param>
        /// <param name="callaza_a_sCFLUID">callaza_a_sCFLUID</param>
        /// <param name="callaza_a_sObjectType">callaza_a_sObjectType</param>
        /// <param name="callaza_a_sAlias">callaza_a_sAlias</param>
        /// <param name="callaza_a_alSboOperation">ArrayList with SBO Operations</param>
        /// <param name="callaza_a_alCondAlias">ArrayList with Alias</param>
        /// <param name="callaza_a_alCondVal">ArrayList with Value</param>
        /// <param name="callaza_a_alCondRelationship">ArrayList with relationship</param>
        /// <returns>Choose From List vytvorený z DataSupply</returns>
        public SAPbouiCOM.ChooseFromList CALLAZA_m_SetCFL_Column(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sColumnUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, ref ArrayList callaza_a_alSboOperation, ref ArrayList callaza_a_alCondAlias, ref ArrayList callaza_a_alCondVal, ref ArrayList callaza_a_alCondRelationship)
        {
            // This builds one condition per entry of the operations list. The four lists are read
            // by the same index, so entry i of each one describes condition i. An existing list
            // with this UID is returned unchanged, as in the other overloads.
            SAPbouiCOM.ChooseFromList callaza_l_sboChooseFromList = null;
            SAPbouiCOM.ChooseFromListCreationParams sboChooseFromListCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            sboChooseFromListCreationParams.MultiSelection = false;
            SAPbouiCOM.ChooseFromListCollection sboChooseFromListCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                // Test Existence
                if (sboChooseFromListCollection.Count > 0)
                {
                    foreach (SAPbouiCOM.ChooseFromList sboChooseFromList in sboChooseFromListCollection)
                    {
                        if (sboChooseFromList.UniqueID == callaza_a_sCFLUID)
                            return sboChooseFromList;
                    }
                }

                // Assign Choose From List
                sboChooseFromListCreationParams.ObjectType = callaza_a_sObjectType;
                sboChooseFromListCreationParams.UniqueID = callaza_a_sCFLUID;
                callaza_l_sboChooseFromList = sboChooseFromListCollection.Add(sboChooseFromListCreationParams);

                SAPbouiCOM.Conditions sboConditions = callaza_l_sboChooseFromList.GetConditions();
                SAPbouiCOM.BoConditionOperation callaza_l_sboOperation;

                // The number of conditions is the length of the operations list, so the alias list
                // needs at least that many entries. Example: operations [co_EQUAL, co_NOT_NULL]
                // with aliases ["A","B"] gives A equal to value 0 with relationship 0, then B not
                // null.
                for (int i = 0; i < callaza_a_alSboOperation.Count; i++)
                {
                    callaza_l_sboOperation = (BoConditionOperation)callaza_a_alSboOperation[i];

                    SAPbouiCOM.Condition sboCondition = sboConditions.Add();

                    sboCondition.Alias = callaza_a_alCondAlias[i].ToString();

                    if (callaza_l_sboOperation != BoConditionOperation.co_NOT_NULL)
                    {
                        sboCondition.Operation = callaza_l_sboOperation;
                        sboCondition.CondVal = callaza_a_alCondVal[i].ToString();
                        // The value and the relationship are read only for operations other than
                        // co_NOT_NULL. For an index that holds co_NOT_NULL, the value and
                        // relationship lists may hold anything there, but they must still be long
                        // enough for any later index that does read them.
                        sboCondition.Relationship = (BoConditionRelationship)callaza_a_alCondRelationship[i];
                    }
                    else
                    {
                        sboCondition.Operation = BoConditionOperation.co_NOT_NULL;
                    }
                }
                callaza_l_sboChooseFromList.SetConditions(sboConditions);

                SAPbouiCOM.Column callaza_l_sboColumn = ((SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).Columns.Item(callaza_a_sColumnUID);
                callaza_l_sboColumn.ChooseFromListUID = callaza_a_sCFLUID;
                callaza_l_sboColumn.ChooseFromListAlias = callaza_a_sAlias;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_sboChooseFromList; 
        }
        
        #endregion
        #region Protected And Virtual Form Event Methods

        /// <summary>
        /// CALLAZA_m_AssignSboForm calls this after the items are wrapped and the data sources are
        /// generated, and before the form is made visible. An exception thrown here closes the form
        /// and is passed on.
        /// </summary>
        protected virtual void CALLAZA_m_FormLoadEvent()
        { }

        #endregion
        #region Protected And Virtual Event Methods

        /// <summary>
        /// Each item event type has one pair of these defaults, and both methods only let the event
        /// bubble. A subclass overrides the one it needs. Setting BubbleEvent to false in a TRUE
        /// handler is how an override reports that the event should not go on.
        /// </summary>
        protected virtual void CALLAZA_m_ALL_EVENTS_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_ALL_EVENTS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_COMBO_SELECT_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_ACTIVATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// These run for each FORM_CLOSE item event through CALLAZA_m_HandleFormEvent. The modal
        /// chain closing in CALLAZA_m_ModalEvent is handled separately and is not reached from
        /// here.
        /// </summary>
        protected virtual void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_DEACTIVATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_DEACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_KEY_DOWN_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_KEY_DOWN_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_LOAD_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_LOAD_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_MENU_HILIGHT_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_MENU_HILIGHT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_RESIZE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_UNLOAD_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_UNLOAD_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_GOT_FOCUS_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// The FALSE handler runs after the item press, and for form types 138 and 136 it runs
        /// after their extra handling in CALLAZA_m_HandleFormEvent.
        /// </summary>
        protected virtual void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_KEY_DOWN_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_KEY_DOWN_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_LOST_FOCUS_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_MATRIX_COLLAPSE_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_MATRIX_COLLAPSE_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_MENU_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_MENU_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// The defaults accept every value. An override that sets BubbleEvent to false in the TRUE
        /// handler reports the validation as failed for that item.
        /// </summary>
        protected virtual void CALLAZA_m_VALIDATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// These ItemEvent overloads are reached only through CALLAZA_m_HandleFormEvent.
        /// Right-click events that come in as a ContextMenuInfo use the overloads near the end of
        /// the class.
        /// </summary>
        protected virtual void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_MATRIX_LOAD_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_MATRIX_LOAD_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_DATASOURCE_LOAD_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_DATASOURCE_LOAD_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_PICKER_CLICKED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_PICKER_CLICKED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_GRID_SORT_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_UDO_FORM_BUILD_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_UDO_FORM_BUILD_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_UDO_FORM_OPEN_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_UDO_FORM_OPEN_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_VISIBLE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_VISIBLE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        #endregion
        #region Protected And Virtual Event Methods for System Menu

        /// <summary>
        /// The toolbar handlers get only the MenuEvent. The form they act on is this instance, and
        /// CALLAZA_m_HandleToolBarEvent picks the method by menu UID.
        /// </summary>
        protected virtual void CALLAZA_m_RecordFind_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordFind_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RecordAdd_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordAdd_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordFirst_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordPrevious_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RecordNext_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordNext_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RecordLast_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RecordLast_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// This is the pair for menu UID 1304. CALLAZA_m_SwitchToolBarIcons enables and disables
        /// the same entry through its b_Refresh flag.
        /// </summary>
        protected virtual void CALLAZA_m_RefreshRecord_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RefreshRecord_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        #endregion
        #region Protected And Virtual Event Methods for System Menu

        /// <summary>
        /// Unlike the toolbar handlers, these system menu handlers also get the SBO form by ref, as
        /// CALLAZA_m_HandleSysMenuEvent received it.
        /// </summary>
        protected virtual void CALLAZA_m_Duplicate_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_Duplicate_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RowAdd_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RowAdd_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RowDelete_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RowDelete_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_RowDuplicate_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RowDuplicate_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_Remove_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_Remove_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_Cancel_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_Cancel_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_Restore_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_Restore_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_Close_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_Close_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_CopyFromCellAbove_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_CopyFromCellAbove_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_CopyFromCellBelow_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_CopyFromCellBelow_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_CloseRow_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_CloseRow_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_SortTable_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_SortTable_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// GridFilter, like SortTable above, is reached only for its plain UID. It has no
        /// "CALLAZA_"-prefixed case in the dispatcher.
        /// </summary>
        protected virtual void CALLAZA_m_GridFilter_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_GridFilter_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        #endregion
        #region Protected And Virtual Event Methods for Form Data

        /// <summary>
        /// These get the BusinessObjectInfo from CALLAZA_m_HandleFormDataEvent. In the TRUE
        /// handlers, setting BubbleEvent to false is how an override reports that the add, delete,
        /// load or update should not go on.
        /// </summary>
        protected virtual void CALLAZA_m_FORM_DATA_ADD_BeforeActionTRUE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_DATA_DELETE_BeforeActionTRUE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_DATA_DELETE_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// The load pair runs when a record is loaded into the form. An override can read the
        /// record key from BusinessObjectInfo.ObjectKey, as the debug log does.
        /// </summary>
        protected virtual void CALLAZA_m_FORM_DATA_LOAD_BeforeActionTRUE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        protected virtual void CALLAZA_m_FORM_DATA_UPDATE_BeforeActionTRUE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_FORM_DATA_UPDATE_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        #endregion
        #region Protected And Virtual Event Methods for Rightclick

        /// <summary>
        /// These are the handlers for context menu events that come from
        /// CALLAZA_m_HandleRightClickEvent. An exception thrown here is swallowed by that method.
        /// </summary>
        protected virtual void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            // The FALSE default also only bubbles. Both overloads in this pair are called inside
            // the try of CALLAZA_m_HandleRightClickEvent.
            BubbleEvent = true;
        }
        protected virtual void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        #endregion

        #endregion

        #region Methods For Set SBO Item Operations

        /// <summary>
        /// Each flag turns one toolbar menu UID on or off: Find 1281, Add 1282, First 1290,
        /// Previous 1289, Next 1288, Last 1291 and Refresh 1304. These are the same UIDs that
        /// CALLAZA_m_HandleToolBarEvent sends to handlers. The SBO form must already exist.
        /// </summary>
        protected void CALLAZA_m_SwitchToolBarIcons(bool b_Find, bool b_Add, bool b_First, bool b_Previous, bool b_Next, bool b_Last, bool b_Refresh)
        {
            try
            {
                if (b_Find)
                    CALLAZA_p_SboForm.EnableMenu("1281", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1281", false);

                if (b_Add)
                    CALLAZA_p_SboForm.EnableMenu("1282", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1282", false);

                if (b_First)
                    CALLAZA_p_SboForm.EnableMenu("1290", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1290", false);

                if (b_Previous)
                    CALLAZA_p_SboForm.EnableMenu("1289", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1289", false);

                if (b_Next)
                    CALLAZA_p_SboForm.EnableMenu("1288", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1288", false);

                if (b_Last)
                    CALLAZA_p_SboForm.EnableMenu("1291", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1291", false);

                if (b_Refresh)
                    CALLAZA_p_SboForm.EnableMenu("1304", true);
                else
                    CALLAZA_p_SboForm.EnableMenu("1304", false);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// This six-flag overload always passes false for Refresh, so calling it turns menu 1304
        /// off.
        /// </summary>
        protected void CALLAZA_m_SwitchToolBarIcons(bool b_Find, bool b_Add, bool b_First, bool b_Previous, bool b_Next, bool b_Last)
        {
            try
            {
                CALLAZA_m_SwitchToolBarIcons(b_Find, b_Add, b_First, b_Previous, b_Next, b_Last, false);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Each entry must be a string item UID, or the foreach cast throws. The first failing item
        /// stops the loop, and the items already switched stay as they were set.
        /// </summary>
        protected void CALLAZA_m_SwitchItemsEnable(ArrayList callaza_a_alItemsUID, bool callaza_a_bEnabled)
        {
            try
            {
                foreach (string item in callaza_a_alItemsUID)
                    CALLAZA_m_SwitchItemEnable(item, callaza_a_bEnabled);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// The item is looked up in the wrapped items, so only the types wrapped in
        /// CALLAZA_m_WrapSboItems can be switched. The item that has focus takes a separate path,
        /// and every other item just has Enabled set.
        /// </summary>
        protected void CALLAZA_m_SwitchItemEnable(string callaza_a_sItemUID, bool callaza_a_bEnabled)
        {
            try
            {
                CALLAZA_Item callaza_l_clsItem = CALLAZA_p_Items[callaza_a_sItemUID];

                // When no item has focus, Equals(null) returns false, so the plain path is used.
                // The wrapper object is compared, not the UID.
                if (callaza_l_clsItem.Equals(CALLAZA_p_FocusedItem))
                {
                    int callaza_l_iFromPane = callaza_l_clsItem.CALLAZA_p_SboItem.FromPane;
                    int callaza_l_iToPane = callaza_l_clsItem.CALLAZA_p_SboItem.ToPane;
                    // The item's pane range is saved and both ends are set to 25, and a TAB
                    // keystroke is sent so focus moves off the item. Then Enabled is changed and
                    // the saved FromPane and ToPane are written back.
                    callaza_l_clsItem.CALLAZA_p_SboItem.FromPane = 25;
                    callaza_l_clsItem.CALLAZA_p_SboItem.ToPane = 25;
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");
                    callaza_l_clsItem.CALLAZA_p_SboItem.Enabled = callaza_a_bEnabled;
                    callaza_l_clsItem.CALLAZA_p_SboItem.FromPane = callaza_l_iFromPane;
                    callaza_l_clsItem.CALLAZA_p_SboItem.ToPane = callaza_l_iToPane;
                }
                else
                {
                    callaza_l_clsItem.CALLAZA_p_SboItem.Enabled = callaza_a_bEnabled;
                }
            }
            catch (Exception exc)
            {

                // On failure with no focused item recorded, this item is recorded as focused and
                // the method runs again, so the retry takes the pane and TAB path. If the retry
                // fails, a focused item now exists and the error is rethrown, so there is only one
                // retry. The item stays recorded as focused afterwards.
                if (CALLAZA_p_FocusedItem == null)
                {
                    try
                    {
                        CALLAZA_p_FocusedItem = CALLAZA_p_Items[callaza_a_sItemUID];
                        CALLAZA_m_SwitchItemEnable(callaza_a_sItemUID, callaza_a_bEnabled);
                        return;
                    }
                    catch (Exception exc2)
                    {
                        throw exc2;
                    }
                }
                else
                {
                    throw exc;
                }
            }
        }
        /// <summary>
        /// This works like the item version: it needs string UIDs and stops at the first matrix
        /// that fails.
        /// </summary>
        protected void CALLAZA_m_SwitchMatrixesEnable(ArrayList callaza_a_alMatrixesUID, bool callaza_a_bEnabled)
        {
            try
            {
                foreach (string item in callaza_a_alMatrixesUID)
                    CALLAZA_m_SwitchMatrixEnable(item, callaza_a_bEnabled);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// The matrix version uses the same pane and TAB sequence when the matrix has focus. It has
        /// no retry, and any failure is rethrown at once.
        /// </summary>
        protected void CALLAZA_m_SwitchMatrixEnable(string callaza_a_sMatrixUID, bool callaza_a_bEnabled)
        {
            try
            {
                CALLAZA_Matrix callaza_l_clsMatrix = CALLAZA_p_Matrixes[callaza_a_sMatrixUID];

                if (callaza_l_clsMatrix.Equals(CALLAZA_p_FocusedMatrix))
                {
                    int callaza_l_iFromPane = callaza_l_clsMatrix.CALLAZA_p_SboItem.FromPane;
                    int callaza_l_iToPane = callaza_l_clsMatrix.CALLAZA_p_SboItem.ToPane;
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.FromPane = 25;
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.ToPane = 25;
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.Enabled = callaza_a_bEnabled;
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.FromPane = callaza_l_iFromPane;
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.ToPane = callaza_l_iToPane;
                }
                else
                {
                    callaza_l_clsMatrix.CALLAZA_p_SboItem.Enabled = callaza_a_bEnabled;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The form is found by UID and the work goes to the overload that takes a form object. An
        /// unknown UID makes Forms.Item throw.
        /// </summary>
        protected void CALLAZA_m_ItemUpdateRefresh(string callaza_a_sFormUID, string callaza_a_sItemUID, bool callaza_a_bUpdate, bool callaza_a_bRefresh)
        {
            SAPbouiCOM.Form callaza_l_sboForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
            CALLAZA_m_ItemUpdateRefresh(callaza_l_sboForm, callaza_a_sItemUID, callaza_a_bUpdate, callaza_a_bRefresh);
        }
        /// <summary>
        /// Here the form is found by form type and count, then passed to the same overload.
        /// </summary>
        protected void CALLAZA_m_ItemUpdateRefresh(int callaza_a_iFormType, int callaza_a_iIndex, string callaza_a_sItemUID, bool callaza_a_bUpdate, bool callaza_a_bRefresh)
        {
            SAPbouiCOM.Form callaza_l_sboForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iFormType, callaza_a_iIndex);
            CALLAZA_m_ItemUpdateRefresh(callaza_l_sboForm, callaza_a_sItemUID, callaza_a_bUpdate, callaza_a_bRefresh);
        }
        protected void CALLAZA_m_ItemUpdateRefresh(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, bool callaza_a_bUpdate, bool callaza_a_bRefresh)
        {
            SAPbouiCOM.Item callaza_l_sboItem = callaza_a_sboForm.Items.Item(callaza_a_sItemUID);

            // When both flags are true, Update runs before Refresh. With both false the item is
            // only looked up.
            if (callaza_a_bUpdate) callaza_l_sboItem.Update();
            if (callaza_a_bRefresh) callaza_l_sboItem.Refresh();
        }

        /// <summary>
        /// The form is found by UID, and the click goes to the overload that takes a form object.
        /// The other overloads find the form by type and count or take it directly.
        /// </summary>
        protected void CALLAZA_m_ItemClick(string callaza_a_sFormUID, string callaza_a_sItemUID, SAPbouiCOM.BoCellClickType callaza_a_sboBoCellClickType)
        {
            SAPbouiCOM.Form callaza_l_sboForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
            CALLAZA_m_ItemClick(callaza_l_sboForm, callaza_a_sItemUID, callaza_a_sboBoCellClickType);
        }
        protected void CALLAZA_m_ItemClick(int callaza_a_iFormType, int callaza_a_iIndex, string callaza_a_sItemUID, SAPbouiCOM.BoCellClickType callaza_a_sboBoCellClickType)
        {
            SAPbouiCOM.Form callaza_l_sboForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iFormType, callaza_a_iIndex);
            CALLAZA_m_ItemClick(callaza_l_sboForm, callaza_a_sItemUID, callaza_a_sboBoCellClickType);
        }
        protected void CALLAZA_m_ItemClick(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID, SAPbouiCOM.BoCellClickType callaza_a_sboBoCellClickType)
        {
            SAPbouiCOM.Item callaza_l_sboItem = callaza_a_sboForm.Items.Item(callaza_a_sItemUID);
            callaza_l_sboItem.Click(callaza_a_sboBoCellClickType);
        }

        #endregion

        #region Methods for Common Operations

        /// <summary>
        /// The mode is read from the add-on's current form, not from this instance. In add or
        /// update mode the user is asked to confirm, and true comes back only for button 1. In any
        /// other mode the answer is true without a prompt.
        /// </summary>
        protected bool CALLAZA_m_TestDataBeforeMoveRecord()
        {
            bool callaza_l_bResult = false;
            try
            {
                // Both checks read CALLAZA_p_CurrentForm. It must exist and already have its SBO
                // form assigned, or this line throws.
                if (CALLAZA_p_AddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SboForm.Mode == BoFormMode.fm_ADD_MODE || CALLAZA_p_AddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestDataBeforeMoveRecord_01");
                    // The localized text holds the message and then two button captions, separated
                    // by "%". Example: "Leave?%#Yes%#No" gives button2 "&No", then button1 "&Yes",
                    // and the message "Leave?". Text with fewer than two "%" makes Substring get a
                    // length of -1, which throws.
                    string callaza_l_sButton2 = callaza_i_sErrMsg.Substring(callaza_i_sErrMsg.LastIndexOf("%") + 1).Replace("#", "&");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Substring(0, callaza_i_sErrMsg.LastIndexOf("%"));
                    string callaza_l_sButton1 = callaza_i_sErrMsg.Substring(callaza_i_sErrMsg.LastIndexOf("%") + 1).Replace("#", "&");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Substring(0, callaza_i_sErrMsg.LastIndexOf("%"));

                    // The third caption is empty, so only two buttons are offered. Button 1 is the
                    // default, and choosing it returns true.
                    if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, callaza_l_sButton1, callaza_l_sButton2, "") == 1)
                    {
                        callaza_l_bResult = true;
                    }
                }
                else
                {
                    callaza_l_bResult = true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// This returns 0 without a prompt when the current form is not in add or update mode.
        /// Otherwise it returns the number of the button chosen from a three-button message box.
        /// The localized text must hold the message and then three "%"-separated captions.
        /// </summary>
        protected int CALLAZA_m_TestDataBeforeClose()
        {
            int callaza_l_iResult = 0;

            try
            {
                if (CALLAZA_p_AddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SboForm.Mode == BoFormMode.fm_ADD_MODE || CALLAZA_p_AddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestDataBeforeClose_01");
                    string callaza_l_sButton3 = callaza_i_sErrMsg.Substring(callaza_i_sErrMsg.LastIndexOf("%") + 1).Replace("#", "&");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Substring(0, callaza_i_sErrMsg.LastIndexOf("%"));
                    string callaza_l_sButton2 = callaza_i_sErrMsg.Substring(callaza_i_sErrMsg.LastIndexOf("%") + 1).Replace("#", "&");
                    // Two statements share this line. The text is cut before its second-to-last
                    // "%", and the caption of button 1 is taken from the part after the "%" that
                    // is now last.
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Substring(0, callaza_i_sErrMsg.LastIndexOf("%")); string callaza_l_sButton1 = callaza_i_sErrMsg.Substring(callaza_i_sErrMsg.LastIndexOf("%") + 1).Replace("#", "&");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Substring(0, callaza_i_sErrMsg.LastIndexOf("%"));
                    // Button 1 is the default. The caller gets the MessageBox result unchanged and
                    // decides what each button number means.
                    callaza_l_iResult = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, callaza_l_sButton1, callaza_l_sButton2, callaza_l_sButton3);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_iResult;
        }

        #endregion

        #region Private methods

        private string CALLAZA_m_GetXmlString(string callaza_a_sPathFileName)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the layout file
            // points to.
            xmlDoc.XmlResolver = null;

            try
            {
                // get xml from file
                xmlDoc.Load(callaza_a_sPathFileName);

                // change IDs to unique values
                xmlDoc.SelectSingleNode("/Application/forms/action/form/@uid").Value = callaza_i_sFormUID;
                // get modified xml
                return xmlDoc.InnerXml;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This is plain concatenation with no separator added. For directory "Forms\", name
        /// "Orders" and extension ".srf" the result is "Forms\Orders.srf".
        /// </summary>
        private string CALLAZA_m_GetFileName(string callaza_a_sFormName, string callaza_a_sExtension)
        {
            return callaza_i_clsAddOn.CALLAZA_p_FormsDirectoryPath + callaza_a_sFormName + callaza_a_sExtension;
        }

        /// <summary>
        /// This is built the same way from the SQL source directory, so that path also has to end
        /// in a separator.
        /// </summary>
        private string CALLAZA_m_GetFileNameSqlSource(string callaza_a_sFormName, string callaza_a_sExtension)
        {
            return callaza_i_clsAddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_a_sFormName + callaza_a_sExtension;
        }

        /// <summary>
        /// Only the part after the last underscore is kept, and the namespace prefix, the add-on
        /// prefix and "_" are put before it. Example: "ABC_Orders" with prefix namespace "NS" and
        /// add-on prefix "X" gives "NSX_Orders". A name with no underscore is kept whole.
        /// </summary>
        private string CALLAZA_m_ConvertFormName_ToSqlSourceFormName(string callaza_a_sFormName, string callaza_a_sAddOnPrefix)
        {                        
            int iIndex = callaza_a_sFormName.LastIndexOf("_");

            return CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + callaza_a_sAddOnPrefix + "_" + callaza_a_sFormName.Substring(iIndex + 1);
        }

        /// <summary>
        /// For form type 138 this runs after an item press. It reacts only to item "1" pressed
        /// while the form is in OK mode, and then calls the add-on's
        /// CALLAZA_m_HandleVseobecneNastavenia.
        /// </summary>
        private void CALLAZA_m_HandleForm138(ItemEvent pVal)
        {
            string callaza_l_sItemUID = pVal.ItemUID;

            if (callaza_l_sItemUID == "1" && pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
            {
                this.CALLAZA_p_AddOn.CALLAZA_m_HandleVseobecneNastavenia();
            }
        }

        /// <summary>
        /// For form type 136 this runs after item "1" is pressed in OK mode. The value of item "69"
        /// is read through the business object, and its text is stored in the add-on's
        /// CALLAZA_p_CompanyICO.
        /// </summary>
        private void CALLAZA_m_HandleForm136(ItemEvent pVal)
        {
            string callaza_l_sItemUID = pVal.ItemUID;

            if (callaza_l_sItemUID == "1" && pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
            {
                this.CALLAZA_p_AddOn.CALLAZA_p_CompanyICO = this.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "69").ToString();
            }
        }

        /// <summary>
        /// Each form item is added to the items collection or the matrix collection by its
        /// UniqueID, and the wrapper gets the SBO item. This runs once, from
        /// CALLAZA_m_AssignSboForm, after the form is loaded.
        /// </summary>
        private void CALLAZA_m_WrapSboItems(SAPbouiCOM.Form callaza_a_sboForm)
        {
            try
            {
                // Only the item types listed are wrapped. Other types, grids included, get no
                // wrapper and cannot be found through CALLAZA_p_Items.
                foreach (SAPbouiCOM.Item sboItem in callaza_a_sboForm.Items)
                {
                    switch (sboItem.Type)
                    {
                        case BoFormItemTypes.it_EDIT:
                        case BoFormItemTypes.it_BUTTON:
                        case BoFormItemTypes.it_LINKED_BUTTON:
                        case BoFormItemTypes.it_PICTURE:
                        case BoFormItemTypes.it_STATIC:
                        case BoFormItemTypes.it_COMBO_BOX:
                        case BoFormItemTypes.it_CHECK_BOX:
                        case BoFormItemTypes.it_PANE_COMBO_BOX:
                        case BoFormItemTypes.it_OPTION_BUTTON:
                        case BoFormItemTypes.it_FOLDER:
                        case BoFormItemTypes.it_EXTEDIT:

                            //Item wrapper
                            CALLAZA_Item callaza_l_clsItem = callaza_i_clsItems.CALLAZA_m_Add(sboItem.UniqueID);
                            callaza_l_clsItem.CALLAZA_p_SboItem = sboItem;
                            break;

                        // A matrix is added to the matrix collection, not to CALLAZA_p_Items, so
                        // CALLAZA_m_SwitchItemEnable cannot find it; use
                        // CALLAZA_m_SwitchMatrixEnable for matrices.
                        case BoFormItemTypes.it_MATRIX:

                            //Matrix wrapper
                            CALLAZA_Matrix callaza_l_clsMatrix = callaza_i_clsMatrixes.CALLAZA_m_Add(sboItem.UniqueID);
                            callaza_l_clsMatrix.CALLAZA_p_SboItem = sboItem;

                            //ColumnsMtx wrapper
                            SAPbouiCOM.Columns callaza_l_sboColumns = callaza_l_clsMatrix.CALLAZA_p_SboMatrix.Columns;
                            // Every matrix column is wrapped under its UID, so columns can be
                            // reached through CALLAZA_p_ColumnsMtx.
                            CALLAZA_ColumnsMtx callaza_l_clsColumnsMtx = callaza_l_clsMatrix.CALLAZA_p_ColumnsMtx;

                            //Columns wrapper
                            foreach (SAPbouiCOM.Column callaza_l_sboColumn in callaza_l_sboColumns)
                            {
                                callaza_l_clsColumnsMtx.CALLAZA_m_Add(callaza_l_sboColumn.UniqueID).CALLAZA_p_SboColumn = callaza_l_sboColumn;
                            }
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region Subenum
        /// <summary>
        /// These six values select the parser in CALLAZA_m_ParseValue. Each typed Parse method
        /// passes one of them, and the value's name is used as the type text in the error message.
        /// </summary>
        public enum callaza_enum_Parse
        {
            Int,
            Int64,
            DateTime,
            Decimal,
            Double,
            Float
        }

        #endregion
    }
}
