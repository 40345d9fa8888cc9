/*
 * Plain data holder for one line of an inventory exit document. The caller fills it and queues it
 * on CALLAZA_InventoryGenExit, which copies every field except LineTotal onto the document line.
 */
namespace CALLAZA.Base.InventoryGenExit
{
	public class CALLAZA_InventoryGenExitLine
	{
		#region Deklarasi Variabel
		//- Variabel
			private string callaza_i_sItemCode = "";
			/// <summary>
			/// Strings default to empty rather than null, so unset text fields are posted as empty
			/// values.
			/// </summary>
			private string callaza_i_sItemDescription = "";
			private string callaza_i_sAccountCode = "";
			private string callaza_i_sCostingCode = "";
			private string callaza_i_sProjectCode = "";
			/// <summary>
			/// Numeric fields stay 0 until set, and that 0 is what gets posted for an unset
			/// quantity or price.
			/// </summary>
			private double callaza_i_dQuantity;
			private double callaza_i_dPrice;
			private double callaza_i_dUnitPrice;
			/// <summary>
			/// Only stored and returned here; CALLAZA_InventoryGenExit does not pass this value on.
			/// </summary>
			private double callaza_i_dLineTotal;
		#endregion
		#region Constructor
		public CALLAZA_InventoryGenExitLine()
		{
		}
		#endregion
		#region Class Properties
		public string CALLAZA_p_ItemCode {
			get {
				return this.callaza_i_sItemCode;
			}
			set {
				this.callaza_i_sItemCode = value;
			}
		}
		public string CALLAZA_p_ItemDescription {
			get {
				return this.callaza_i_sItemDescription;
			}
			set {
				this.callaza_i_sItemDescription = value;
			}
		}
		public double CALLAZA_p_Quantity {
			get {
				return this.callaza_i_dQuantity;
			}
			set {
				this.callaza_i_dQuantity = value;
			}
		}
		public double CALLAZA_p_Price {
			get {
				return this.callaza_i_dPrice;
			}
			set {
				this.callaza_i_dPrice = value;
			}
		}
		public double CALLAZA_p_UnitPrice {
			get {
				return this.callaza_i_dUnitPrice;
			}
			set {
				this.callaza_i_dUnitPrice = value;
			}
		}
		public double CALLAZA_p_LineTotal {
			get {
				return this.callaza_i_dLineTotal;
			}
			set {
				this.callaza_i_dLineTotal = value;
			}
		}
		public string CALLAZA_p_AccountCode {
			get {
				return this.callaza_i_sAccountCode;
			}
			set {
				this.callaza_i_sAccountCode = value;
			}
		}
		public string CALLAZA_p_CostingCode {
			get {
				return this.callaza_i_sCostingCode;
			}
			set {
				this.callaza_i_sCostingCode = value;
			}
		}
		public string CALLAZA_p_ProjectCode {
			get {
				return this.callaza_i_sProjectCode;
			}
			set {
				this.callaza_i_sProjectCode = value;
			}
		}
		#endregion
	}
}
