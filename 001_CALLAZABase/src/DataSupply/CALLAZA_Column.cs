/*
 * Exposes one field of the data supply's recordset as a column with a name, a fixed position and a
 * string value. The field object is fetched once in the constructor and kept. Value is read from
 * that field on every get, so no value is cached here. Dispose drops the data supply reference and
 * releases the field when it is a COM object.
 */
using System;


namespace CALLAZA.Base.DataSupply
{
    public class CALLAZA_Column: IDisposable
    {
        private CALLAZA_DataSupply callaza_i_clsDataSupply;
        private TorneVoCOM.Field callaza_i_sboField;

        private int callaza_i_iIndex;
        public CALLAZA_Column(int callaza_a_iIndex, CALLAZA_DataSupply callaza_a_clsDataSupply)
        {
            this.callaza_i_clsDataSupply = callaza_a_clsDataSupply;
            this.callaza_i_sboField = this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.Fields.Item(callaza_a_iIndex);
            this.callaza_i_iIndex = callaza_a_iIndex;
        }

        public string CALLAZA_p_Name
        {
            get
            {
                return this.callaza_i_sboField.Name;
            }
        }

        public string CALLAZA_p_Value
        {
            get
            {
                string result = "";
                // Float fields are converted to decimal before ToString, so their text follows
                // decimal formatting rather than double formatting; other types use their own
                // ToString.
                if (this.callaza_i_sboField.Type == TorneVoCOM.BoFieldTypes.db_Float)
                {
                    result = Convert.ToDecimal(this.callaza_i_sboField.Value).ToString();
                }
                else
                {
                    result = this.callaza_i_sboField.Value.ToString();
                }
                return result;
            }
        }

        public int CALLAZA_p_Index
        {
            get
            {
                return this.callaza_i_iIndex;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                this.callaza_i_clsDataSupply = null;

                if (System.Runtime.InteropServices.Marshal.IsComObject(this.callaza_i_sboField)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.callaza_i_sboField);
                this.callaza_i_sboField = null;
            }
        }
    }
}
