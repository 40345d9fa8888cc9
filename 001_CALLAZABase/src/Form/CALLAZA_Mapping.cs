using System;
using System.Collections;
using SAPbouiCOM;
using CALLAZA.Base;

namespace CALLAZA.Base.Form
{
    /// <summary>
    /// Holds the table mappings for one item in insertion order. A parallel name list is kept at
    /// the same positions as List, so a table name at position i in that list belongs to the entry
    /// at List[i]. Each table name appears at most once.
    /// </summary>
    public class CALLAZA_Mapping : System.Collections.CollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_clsItem"></param>
        public CALLAZA_Mapping(CALLAZA_Item callaza_a_clsItem)
        {
            callaza_i_clsItem = callaza_a_clsItem;
            callaza_i_alNames = new ArrayList();
        }

        public CALLAZA_Mapping()
        {
            callaza_i_clsItem = null;
            callaza_i_alNames = new ArrayList();
        }

        /// <summary>
        /// Get the parent item
        /// </summary>
        public CALLAZA_Item CALLAZA_p_ParentItem
        {
            get
            {
                return callaza_i_clsItem;
            }
        }

        /// <summary>
        /// Access a member of the collection via table name
        /// </summary>
        public CALLAZA_MappingTable this[string callaza_a_sTableName]
        {
            get
            {
                CALLAZA_MappingTable callaza_l_clsMappingTable = null;
                // Name lookup goes through the name list and uses that position in List; this
                // works only while both lists stay aligned. Matching is exact and case-sensitive,
                // as ArrayList.IndexOf uses Equals.
                int index = callaza_i_alNames.IndexOf(callaza_a_sTableName);
                if (index != -1)
                {
                    callaza_l_clsMappingTable = (CALLAZA_MappingTable)this.List[index];
                }
                else
                {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTable_01") + " {" + callaza_a_sTableName + "} !");
                }

                return callaza_l_clsMappingTable;
            }
        }

        /// <summary>
        /// Access a member of the collection via index
        /// </summary>
        public CALLAZA_MappingTable this[int callaza_a_iIndex]
        {
            get
            {
                CALLAZA_MappingTable callaza_l_clsMappingTable = null;
                // Valid range is 0 to Count - 1; the non-short-circuit & is harmless here because
                // both sides are plain comparisons.
                if (callaza_a_iIndex >= 0 & callaza_a_iIndex < this.List.Count)
                {
                    callaza_l_clsMappingTable = (CALLAZA_MappingTable)this.List[callaza_a_iIndex];
                }
                else
                {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTable_02") + " [" + callaza_a_iIndex.ToString() + "] !");
                }

                return callaza_l_clsMappingTable;
            }
        }

        /// <summary>
        /// Access a member of the collection via mapping table
        /// </summary>
        public CALLAZA_MappingTable this[CALLAZA_MappingTable callaza_a_clsMappingTable]
        {
            get
            {
                CALLAZA_MappingTable callaza_l_clsMappingTable = null;
                // Matches by reference equality on the entry object, since the entry type does not
                // override Equals. A different object with the same table name is not found.
                int index = this.List.IndexOf(callaza_a_clsMappingTable);
                if (index != -1)
                {
                    callaza_l_clsMappingTable = (CALLAZA_MappingTable)this.List[index];
                }
                else
                {
                    // This message has no leading space before the brace, unlike the name and
                    // index lookups.
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTable_03") + "{" + callaza_a_clsMappingTable.CALLAZA_p_TableName + "} !");
                }

                return callaza_l_clsMappingTable;
            }
        }

        /// <summary>
        /// Add new table to collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <param name="callaza_a_sFieldName"></param>
        /// <returns></returns>
        public CALLAZA_MappingTable CALLAZA_m_Add(string callaza_a_sTableName, string callaza_a_sFieldName)
        {
            CALLAZA_MappingTable callaza_l_clsMappingTable = null;
            // A duplicate table name is not added and null is returned, so callers must check the
            // result; the existing entry is not replaced.
            if (callaza_i_alNames.Contains(callaza_a_sTableName) == false)
            {
                // The new entry gets this collection as its parent.
                callaza_l_clsMappingTable = new CALLAZA_MappingTable(callaza_a_sTableName, callaza_a_sFieldName, this);
                callaza_i_alNames.Add(callaza_a_sTableName);
                this.List.Add(callaza_l_clsMappingTable);
            }

            return callaza_l_clsMappingTable;
        }

        /// <summary>
        /// Add new table to collection by passing a CALLAZA_MappingTable object
        /// </summary>
        /// <param name="callaza_a_clsMappingTable"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Add(CALLAZA_MappingTable callaza_a_clsMappingTable)
        {
            bool callaza_l_bResult = false;
            // Only the table name is checked, so a second entry object with an existing name is
            // rejected and false is returned. The entry's own parent is not changed, so it may
            // point at another collection.
            if (callaza_i_alNames.Contains(callaza_a_clsMappingTable.CALLAZA_p_TableName) == false)
            {
                callaza_i_alNames.Add(callaza_a_clsMappingTable.CALLAZA_p_TableName);
                this.List.Add(callaza_a_clsMappingTable);
                callaza_l_bResult = true;
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Remove a mapping table from the collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Remove(string callaza_a_sTableName)
        {
            bool callaza_l_bResult = false;
            int index = callaza_i_alNames.IndexOf(callaza_a_sTableName);
            if (index != -1)
            {
                // Only List is changed here; OnRemoveComplete removes the matching name
                // afterwards.
                this.List.RemoveAt(index);
                callaza_l_bResult = true;
            }
            else
            {
                // Unlike CALLAZA_m_Add, a missing name throws rather than returning false, so a
                // false result is never returned.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_01"));
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Remove a mapping table from the collection
        /// </summary>
        /// <param name="callaza_a_clsMappingTable"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Remove(CALLAZA_MappingTable callaza_a_clsMappingTable)
        {
            bool callaza_l_bResult = false;
            // Looks up by the entry's table name, not by reference, so any entry with the same
            // name removes the stored one.
            int index = callaza_i_alNames.IndexOf(callaza_a_clsMappingTable.CALLAZA_p_TableName);
            if (index != -1)
            {
                this.List.RemoveAt(index);
                callaza_l_bResult = true;
            }
            else
            {
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_02"));
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Check whether a table name is in the collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Contains(string callaza_a_sTableName)
        {
            return callaza_i_alNames.Contains(callaza_a_sTableName);
        }

        /// <summary>
        /// Finish removing a mapping table from the collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemoveComplete(int index, object value)
        {
            // Keeps the name list aligned with List: RemoveAt on List fires this hook with the
            // same index, so dropping that position here keeps names[i] matching List[i]. Without
            // it every later lookup by name would return the wrong entry.
            callaza_i_alNames.RemoveAt(index);

            base.OnRemoveComplete(index, value);
        }

        /// <summary>
        /// Finish removing all mapping tables from the collection
        /// </summary>
        protected override void OnClearComplete()
        {
            // Clear() on the base collection empties List but not the name list; clearing it here
            // stops old names from blocking re-adds through CALLAZA_m_Add.
            callaza_i_alNames.Clear();

            base.OnClearComplete();
        }

#region "Private Variables"
        private System.Collections.ArrayList callaza_i_alNames;
        private CALLAZA_Item callaza_i_clsItem;
        private string callaza_i_sBaseFormName = "CALLAZA_Mapping";
#endregion
    }

    /// <summary>
    /// Matrix-column twin of CALLAZA_Mapping: same parallel name list and the same rule of one
    /// entry per table name, holding CALLAZA_MappingTableMtx entries.
    /// </summary>
    public class CALLAZA_MappingMtx : System.Collections.CollectionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_clsColumnMtx"></param>
        public CALLAZA_MappingMtx(CALLAZA_ColumnMtx callaza_a_clsColumnMtx)
        {
            callaza_i_clsColumnMtx = callaza_a_clsColumnMtx;
            callaza_i_alNames = new ArrayList();
        }

        public CALLAZA_MappingMtx()
        {
            callaza_i_clsColumnMtx = null;
            callaza_i_alNames = new ArrayList();
        }

        /// <summary>
        /// Get the parent matrix column
        /// </summary>
        public CALLAZA_ColumnMtx CALLAZA_p_ParentColumnMtx
        {
            get
            {
                return callaza_i_clsColumnMtx;
            }
        }

        /// <summary>
        /// Access a member of the collection via table name
        /// </summary>
        public CALLAZA_MappingTableMtx this[string callaza_a_sTableName]
        {
            get
            {
                CALLAZA_MappingTableMtx callaza_l_clsMappingTableMtx = null;
                // Name lookup goes through the name list and uses that position in List, so it
                // depends on both lists staying aligned.
                int index = callaza_i_alNames.IndexOf(callaza_a_sTableName);
                if (index != -1)
                {
                    callaza_l_clsMappingTableMtx = (CALLAZA_MappingTableMtx)this.List[index];
                }
                else
                {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTableMtx_01") + " {" + callaza_a_sTableName + "} !");
                }

                return callaza_l_clsMappingTableMtx;
            }
        }

        /// <summary>
        /// Access a member of the collection via index
        /// </summary>
        public CALLAZA_MappingTableMtx this[int callaza_a_iIndex]
        {
            get
            {
                CALLAZA_MappingTableMtx callaza_l_clsMappingTableMtx = null;
                if (callaza_a_iIndex >= 0 & callaza_a_iIndex < this.List.Count)
                {
                    callaza_l_clsMappingTableMtx = (CALLAZA_MappingTableMtx)this.List[callaza_a_iIndex];
                }
                else
                {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTableMtx_02") + " [" + callaza_a_iIndex.ToString() + "] !");
                }

                return callaza_l_clsMappingTableMtx;
            }
        }

        /// <summary>
        /// Access a member of the collection via mapping table
        /// </summary>
        public CALLAZA_MappingTableMtx this[CALLAZA_MappingTableMtx callaza_a_clsMappingTableMtx]
        {
            get
            {
                CALLAZA_MappingTableMtx callaza_l_clsMappingTableMtx = null;
                // Matches by reference equality, since the entry type does not override Equals.
                int index = this.List.IndexOf(callaza_a_clsMappingTableMtx);
                if (index != -1)
                {
                    callaza_l_clsMappingTableMtx = (CALLAZA_MappingTableMtx)this.List[index];
                }
                else
                {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_MappingTableMtx_03") + "{" + callaza_a_clsMappingTableMtx.CALLAZA_p_TableName + "} !");
                }

                return callaza_l_clsMappingTableMtx;
            }
        }

        /// <summary>
        /// Add new table to collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <param name="callaza_a_sFieldName"></param>
        /// <returns></returns>
        public CALLAZA_MappingTableMtx CALLAZA_m_Add(string callaza_a_sTableName, string callaza_a_sFieldName)
        {
            CALLAZA_MappingTableMtx callaza_l_clsMappingTableMtx = null;
            // A duplicate table name is not added and null is returned; callers must check the
            // result.
            if (callaza_i_alNames.Contains(callaza_a_sTableName) == false)
            {
                callaza_l_clsMappingTableMtx = new CALLAZA_MappingTableMtx(callaza_a_sTableName, callaza_a_sFieldName, this);
                callaza_i_alNames.Add(callaza_a_sTableName);
                this.List.Add(callaza_l_clsMappingTableMtx);
            }

            return callaza_l_clsMappingTableMtx;
        }

        /// <summary>
        /// Add new table to collection by passing a CALLAZA_MappingTableMtx object
        /// </summary>
        /// <param name="callaza_a_clsMappingTableMtx"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Add(CALLAZA_MappingTableMtx callaza_a_clsMappingTableMtx)
        {
            bool callaza_l_bResult = false;
            // Only the table name is checked; the entry's parent is not updated to this
            // collection.
            if (callaza_i_alNames.Contains(callaza_a_clsMappingTableMtx.CALLAZA_p_TableName) == false)
            {
                callaza_i_alNames.Add(callaza_a_clsMappingTableMtx.CALLAZA_p_TableName);
                this.List.Add(callaza_a_clsMappingTableMtx);
                callaza_l_bResult = true;
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Remove a mapping table from the collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Remove(string callaza_a_sTableName)
        {
            bool callaza_l_bResult = false;
            int index = callaza_i_alNames.IndexOf(callaza_a_sTableName);
            if (index != -1)
            {
                // Only List is changed here; OnRemoveComplete removes the matching name
                // afterwards.
                this.List.RemoveAt(index);
                callaza_l_bResult = true;
            }
            else
            {
                // A missing name throws, so false is never returned.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_01"));
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Remove a mapping table from the collection
        /// </summary>
        /// <param name="callaza_a_clsMappingTableMtx"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Remove(CALLAZA_MappingTableMtx callaza_a_clsMappingTableMtx)
        {
            bool callaza_l_bResult = false;
            // Looks up by the entry's table name, not by reference.
            int index = callaza_i_alNames.IndexOf(callaza_a_clsMappingTableMtx.CALLAZA_p_TableName);
            if (index != -1)
            {
                this.List.RemoveAt(index);
                callaza_l_bResult = true;
            }
            else
            {
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_02"));
            }

            return callaza_l_bResult;
        }

        /// <summary>
        /// Check whether a table name is in the collection
        /// </summary>
        /// <param name="callaza_a_sTableName"></param>
        /// <returns></returns>
        public bool CALLAZA_m_Contains(string callaza_a_sTableName)
        {
            return callaza_i_alNames.Contains(callaza_a_sTableName);
        }

        /// <summary>
        /// Finish removing a mapping table from the collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemoveComplete(int index, object value)
        {
            // Keeps the name list aligned with List: RemoveAt on List fires this hook with the
            // same index, so dropping that position here keeps names[i] matching List[i]. Without
            // it every later lookup by name would return the wrong entry.
            callaza_i_alNames.RemoveAt(index);

            base.OnRemoveComplete(index, value);
        }

        /// <summary>
        /// Finish removing all mapping tables from the collection
        /// </summary>
        protected override void OnClearComplete()
        {
            // Clear() on the base collection empties List but not the name list; clearing it here
            // stops old names from blocking re-adds through CALLAZA_m_Add.
            callaza_i_alNames.Clear();

            base.OnClearComplete();
        }

#region "Private Variables"
        private System.Collections.ArrayList callaza_i_alNames;
        private CALLAZA_ColumnMtx callaza_i_clsColumnMtx;
        private string callaza_i_sBaseFormName = "CALLAZA_MappingMtx";
#endregion
    }

    /// <summary>
    /// One table and name-field pair for an item mapping. All three values are fixed at
    /// construction, and the fields start as empty strings only until the constructor sets them.
    /// </summary>
    public class CALLAZA_MappingTable
    {
        public CALLAZA_MappingTable(string callaza_a_sTableName, string callaza_a_sFieldName, CALLAZA_Mapping callaza_a_clsMapping)
        {
            callaza_i_clsMapping = callaza_a_clsMapping;
            callaza_i_sTableName = callaza_a_sTableName;
            callaza_i_sFieldName = callaza_a_sFieldName;
        }

        /// <summary>
        /// Get the parent collection
        /// </summary>
        public CALLAZA_Mapping CALLAZA_p_ParentCollection
        {
            get
            {
                return callaza_i_clsMapping;
            }
        }

        /// <summary>
        /// Get the name of the table
        /// </summary>
        public string CALLAZA_p_TableName
        {
            get
            {
                return callaza_i_sTableName;
            }
        }

        /// <summary>
        /// Get the name of the name field
        /// </summary>
        public string CALLAZA_p_FieldName
        {
            get
            {
                return callaza_i_sFieldName;
            }
        }

        #region "Private Variables"
        private CALLAZA_Mapping callaza_i_clsMapping = null;
        private string callaza_i_sTableName = "";
        private string callaza_i_sFieldName = "";
        #endregion
    }

    /// <summary>
    /// One table and name-field pair for a matrix column mapping. All three values are fixed at
    /// construction.
    /// </summary>
    public class CALLAZA_MappingTableMtx
    {
        public CALLAZA_MappingTableMtx(string callaza_a_sTableName, string callaza_a_sFieldName, CALLAZA_MappingMtx callaza_a_clsMappingMtx)
        {
            callaza_i_clsMappingMtx = callaza_a_clsMappingMtx;
            callaza_i_sTableName = callaza_a_sTableName;
            callaza_i_sFieldName = callaza_a_sFieldName;
        }

        /// <summary>
        /// Get the parent collection
        /// </summary>
        public CALLAZA_MappingMtx CALLAZA_p_ParentCollection
        {
            get
            {
                return callaza_i_clsMappingMtx;
            }
        }

        /// <summary>
        /// Get the name of the table
        /// </summary>
        public string CALLAZA_p_TableName
        {
            get
            {
                return callaza_i_sTableName;
            }
        }

        /// <summary>
        /// Get the name of the name field
        /// </summary>
        public string CALLAZA_p_FieldName
        {
            get
            {
                return callaza_i_sFieldName;
            }
        }

        #region "Private Variables"
        private CALLAZA_MappingMtx callaza_i_clsMappingMtx = null;
        private string callaza_i_sTableName = "";
        private string callaza_i_sFieldName = "";
        #endregion
    }
}
