using System;
using System.Collections;
namespace CALLAZA.Base.Form
{
    /// <summary>
    /// Colección de elementos que representan a la pantalla CALLAZA_Item
    /// </summary>
    public class CALLAZA_Items : CollectionBase
    {
        #region ======== Atributos ========
        // - Clases contenedoras
        private ArrayList callaza_i_alNames;
        private CALLAZA_Form callaza_i_clsForm;

        // - Variables internas
        private string callaza_i_sBaseFormName = "CALLAZA_Items";
        #endregion
        #region ======== Constructores ========
        public CALLAZA_Items(CALLAZA_Form callaza_a_clsForm)
        {
            callaza_i_clsForm = callaza_a_clsForm;
            callaza_i_alNames = new ArrayList();
        }
        #endregion
        #region ======== Propiedades ========
        // - Internas :: Items , Form
        /// <summary>
        /// Acceso a la clase contenedora :: CALLAZA_Form
        /// </summary>
        public CALLAZA_Form CALLAZA_p_ParentForm
        {
            get { return callaza_i_clsForm; }
        }
        // - Items
        /// <summary>
        /// Items de la Colección que han sufrido cambios de valor por el usuario
        /// </summary>
        public CALLAZA_Items CALLAZA_p_ItemsChanged
        {
            get
            {
                // The returned collection holds the same item objects, so changes made through it
                // affect the form's items.
                Base.Form.CALLAZA_Items callaza_l_clsItemsChanged = new CALLAZA_Items(this.callaza_i_clsForm);

                foreach (Base.Form.CALLAZA_Item callaza_l_clsItem in this)
                {
                    if (callaza_l_clsItem.CALLAZA_p_ValueChanged) { callaza_l_clsItemsChanged.CALLAZA_m_Add(callaza_l_clsItem); }
                }

                return callaza_l_clsItemsChanged;
            }
        }
        /// <summary>
        /// Items de la Colección que son Mandatory
        /// </summary>
        public CALLAZA_Items CALLAZA_p_MandatoryItems
        {
            get
            {
                Base.Form.CALLAZA_Items callaza_l_clsItemsMandatory = new CALLAZA_Items(this.callaza_i_clsForm);

                foreach (Base.Form.CALLAZA_Item callaza_l_clsItem in this)
                {
                    if (callaza_l_clsItem.CALLAZA_p_Mandatory) { callaza_l_clsItemsMandatory.CALLAZA_m_Add(callaza_l_clsItem); }
                }

                return callaza_l_clsItemsMandatory;
            }
        }
        #region DataStructure :: C1L1 :: Items

        /// <summary>
        /// Items de la Colección que son ForeignKey :: Utilizado para la estructura DataStructure :: 1Cabecera-1Línea
        /// </summary>
        public CALLAZA_Items CALLAZA_p_ForeignKeyItems
        {
            get
            {
                SortedList callaza_l_slForeignKeyItems = new SortedList();
                Base.Form.CALLAZA_Items callaza_l_clsItemsForeignKey = new CALLAZA_Items(this.callaza_i_clsForm);

                foreach (Base.Form.CALLAZA_Item callaza_l_clsItem in this)
                {
                    if (callaza_l_clsItem.CALLAZA_p_ForeignKey)
                    { callaza_l_slForeignKeyItems.Add(callaza_l_clsItem.CALLAZA_p_ForeignKeyIndex, callaza_l_clsItem); }
                }

                // Items are added in sorted index order, which sets their position in the returned
                // collection.
                for (int c = 0; c < callaza_l_slForeignKeyItems.Count; c++)
                { callaza_l_clsItemsForeignKey.CALLAZA_m_Add((Base.Form.CALLAZA_Item)callaza_l_slForeignKeyItems.GetByIndex(c)); }

                return callaza_l_clsItemsForeignKey;
            }
        }
        /// <summary>
        /// Item de la Colección que es PrimaryKey :: Utilizado para la estructura DataStructure :: 1Cabecera-1Línea
        /// </summary>
        public CALLAZA_Item CALLAZA_p_PrimaryKeyItem
        {
            get
            {
                CALLAZA_Item callaza_l_clsItem = null;

                // Only the first item marked as primary key is returned, or null if none is
                // marked.
                foreach (CALLAZA_Item clsItemActual in this)
                {
                    if (clsItemActual.CALLAZA_p_PrimaryKey)
                    {
                        callaza_l_clsItem = clsItemActual;
                        break;
                    }
                }
                return callaza_l_clsItem;
            }
        }
        #endregion
        #endregion
        #region ======== Herencia IEnumerable :: Sobrecarga de Indexador ========
        /// <summary>
        /// Captura del 'índice' dentro de la colección :: Tipo Diccionario
        /// </summary>
        public CALLAZA_Item this[string callaza_a_sItemUID]
        {
            get
            {
                CALLAZA_Item callaza_l_clsItem = null;
                // The names list and List are parallel: index i in one matches index i in the
                // other. Every add and remove keeps them aligned.
                int callaza_l_iIndex = callaza_i_alNames.IndexOf(callaza_a_sItemUID);
                string callaza_l_sMsg = string.Empty;

                if (callaza_l_iIndex != -1)
                { callaza_l_clsItem = (CALLAZA_Item)List[callaza_l_iIndex]; }
                else
                { throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Item_01") + " {" + callaza_a_sItemUID + "} !"); }

                return callaza_l_clsItem;
            }
        }
        /// <summary>
        /// Captura del 'índice' dentro de la colección :: Tipo Array
        /// </summary>
        public CALLAZA_Item this[int callaza_a_iIndex]
        {
            get
            {
                CALLAZA_Item callaza_l_clsItem = null;
                string callaza_l_sMsg = string.Empty;

                // Any index outside 0 to Count-1 throws, instead of returning null.
                if (callaza_a_iIndex >= 0 && callaza_a_iIndex < List.Count)
                { callaza_l_clsItem = (CALLAZA_Item)List[callaza_a_iIndex]; }
                else
                { throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Item_02") + " [" + callaza_a_iIndex.ToString() + "] !"); }

                return callaza_l_clsItem;
            }
        }
        /// <summary>
        /// Captura del 'índice' dentro de la colección :: Tipo Objeto
        /// </summary>
        public CALLAZA_Item this[CALLAZA_Item callaza_a_clsItem]
        {
            get
            {
                CALLAZA_Item l_clsItem = null;
                int l_iIndex = List.IndexOf(callaza_a_clsItem);
                string l_sMsg = string.Empty;

                if (l_iIndex != -1)
                { l_clsItem = (CALLAZA_Item)List[l_iIndex]; }
                else
                { throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Item_03") + " {" + callaza_a_clsItem.CALLAZA_p_ItemUID + "} !"); }

                return l_clsItem;
            }
        }
        #endregion
        #region ======== Métodos IEnumerable ========
        // - IEnumerable :: Necesarios para el estandard
        // - No quitar!
        #region CALLAZA_m_Add
        /// <summary>
        /// Agregar un nuevo item a la colección
        /// </summary>
        /// <param name="callaza_a_sItemUID">Key identificatoria ItemUID del nuevo item de pantalla</param>
        /// <returns>Item creado</returns>
        public CALLAZA_Item CALLAZA_m_Add(string callaza_a_sItemUID)
        {
            CALLAZA_Item l_clsItem = null;
            // A duplicate ItemUID adds nothing and returns null.
            if (callaza_i_alNames.Contains(callaza_a_sItemUID) == false)
            {
                l_clsItem = new CALLAZA_Item(callaza_a_sItemUID, this);
                callaza_i_alNames.Add(callaza_a_sItemUID);
                List.Add(l_clsItem);
            }

            return l_clsItem;
        }
        /// <summary>
        /// Agregar un nuevo item a la colección
        /// </summary>
        /// <param name="callaza_a_clsItem">Objecto a agregar</param>
        /// <returns>Item creado</returns>
        public bool CALLAZA_m_Add(CALLAZA_Item callaza_a_clsItem)
        {
            bool callaza_l_bSucceed = false;
            // A duplicate ItemUID adds nothing and returns false; an item already in another
            // collection can still be shared here.
            if (!callaza_i_alNames.Contains(callaza_a_clsItem.CALLAZA_p_ItemUID))
            {
                callaza_i_alNames.Add(callaza_a_clsItem.CALLAZA_p_ItemUID);
                List.Add(callaza_a_clsItem);

                callaza_l_bSucceed = true;
            }

            return callaza_l_bSucceed;
        }
        #endregion
        #region Remove
        /// <summary>
        /// Eliminar un item de la colección
        /// </summary>
        /// <param name="callaza_a_sItemUID">Key identificatoria ItemUID del item a eliminar</param>
        /// <returns>Verdadero si el item se elimino, falso en caso contrario</returns>
        public bool CALLAZA_m_Remove(string callaza_a_sItemUID)
        {
            bool callaza_l_bSucceed = false;
            int callaza_l_iIndex = callaza_i_alNames.IndexOf(callaza_a_sItemUID);
            if (callaza_l_iIndex != -1)
            {
                // RemoveAt triggers OnRemoveComplete, which removes the matching name.
                List.RemoveAt(callaza_l_iIndex);
                callaza_l_bSucceed = true;
            }
            else { throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_01")); }

            return callaza_l_bSucceed;
        }
        /// <summary>
        /// Eliminar un item de la colección
        /// </summary>
        /// <param name="callaza_a_clsItem">Objecto a eliminar</param>
        /// <returns>Verdadero si el item se elimino, falso en caso contrario</returns>
        public bool CALLAZA_m_Remove(CALLAZA_Item callaza_a_clsItem)
        {
            bool callaza_l_bSucceed = false;
            int callaza_l_iIndex = callaza_i_alNames.IndexOf(callaza_a_clsItem.CALLAZA_p_ItemUID);
            if (callaza_l_iIndex != -1)
            {
                List.RemoveAt(callaza_l_iIndex);
                callaza_l_bSucceed = true;
            }
            else { throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_02")); }

            return callaza_l_bSucceed;
        }
        #endregion
        /// <summary>
        /// Bsuca la existencia de un ItemUID o Key dentro de la colección
        /// </summary>
        /// <param name="callaza_a_sItemUID">Key identificatoria ItemUID </param>
        /// <returns>Verdadero si la key existe, falso en caso contrario</returns>
        public bool CALLAZA_m_Contains(string callaza_a_sItemUID)
        {
            return callaza_i_alNames.Contains(callaza_a_sItemUID);
        }
        #endregion

        /// <summary>
        /// Every item is cleared, whether or not its value changed.
        /// </summary>
        public void CALLAZA_m_ResetItemsChangedProperty()
        {
            foreach (object l_clsObject in this)
            {
                ((CALLAZA_Item)l_clsObject).CALLAZA_p_ValueChanged = false;
            }
        }

        #region Overrides del CollectionBase
        protected override void OnRemoveComplete(int index, object value)
        {
            // CollectionBase calls this after any removal, including RemoveAt. This keeps the
            // names list aligned with List, so the Remove methods do not delete the name
            // themselves.
            callaza_i_alNames.RemoveAt(index);
            base.OnRemoveComplete(index, value);
        }

        protected override void OnClearComplete()
        {
            // The names list is cleared with List so that the two stay parallel.
            callaza_i_alNames.Clear();
            base.OnClearComplete();
        }
        #endregion
    }
}
