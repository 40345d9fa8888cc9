/*
 * Holds the outcome of one stored procedure run: the returned rows, the return code, and an error
 * code with its message. CALLAZA_StoredProc fills it either from the procedure's first row or with
 * fixed failure values, and callers read it afterwards.
 */
using System.Data;


using TorneVoCOM;

namespace CALLAZA.Base.StoredProcs
{
	public class CALLAZA_ResultSP
	{
		#region Atributoss

		DataTable callaza_i_dtResult;
		string    callaza_i_sSboReturnCode = "";
		/// <summary>
		/// Defaults to true, so a result that is never classified, such as every failure result,
		/// reports an error.
		/// </summary>
		bool      callaza_i_bIsError = true;
		string    callaza_i_sErrorCode = "";
		string    callaza_i_sErrorMsg = "";
		string    callaza_i_sErrorDescription = "";
		bool      callaza_i_bResultTableNullRows = true;

		#endregion

		#region Constructors

		public CALLAZA_ResultSP() : base() 
		{
		}

		#endregion
        
		#region Properties
		
		public bool CALLAZA_p_IsError
		{
			get
			{
				return callaza_i_bIsError;
			}
			set
			{
				callaza_i_bIsError = value;
			}
		}

		public string CALLAZA_p_ErrorCode
		{
			get
			{
				return callaza_i_sErrorCode;
			}
			set
			{
				callaza_i_sErrorCode = value;
			}
		}

		public string CALLAZA_p_SboReturnCode
		{
			get
			{
				return callaza_i_sSboReturnCode;
			}
			set
			{
				callaza_i_sSboReturnCode = value;
			}
		}

		public string CALLAZA_p_ErrorMsg
		{
			get
			{
				return callaza_i_sErrorMsg;
			}
			set
			{
				callaza_i_sErrorMsg = value;
			}
		}

		public System.Data.DataTable CALLAZA_p_ResultTable
		{
			get
			{
				return callaza_i_dtResult;
			}
			set
			{
				callaza_i_dtResult = value;
			}
		}

		public bool CALLAZA_p_IsResultTableNullRows
		{
			get
			{
				return callaza_i_bResultTableNullRows;
			}
			set
			{
				callaza_i_bResultTableNullRows = value;
			}
		}

		public string CALLAZA_p_ErrorDescription
		{
			get
			{
				// Rebuilt on every read; ErrorCode "15" and ErrorMsg "Bad item" yield "ERROR {15}:
				// Bad item".
				callaza_i_sErrorDescription = "ERROR {" + callaza_i_sErrorCode + "}: " + callaza_i_sErrorMsg;
				return callaza_i_sErrorDescription;
			}
		} 
        
		#endregion
	}
}
