/*
 * Carries progress information for an insert run to event handlers: a maximum and a current
 * progress value, plus the name of the object being inserted and a message. All four values are
 * set once in the constructor and exposed through read-only properties, so a handler cannot change
 * them.
 */
using System;

namespace CALLAZA.Base.DBGenerSql
{
	/// <summary>
	/// Summary description for CALLAZA_InsertingEventArgs.
	/// </summary>
	public class CALLAZA_InsertingEventArgs: EventArgs
	{
        #region Private Members

        /// <summary>
        /// The progress pair is held as long, so counts beyond the int range fit; nothing here
        /// checks that the current value stays at or below the maximum.
        /// </summary>
        private long callaza_i_lInsertingProgressMaxValue;
		private long callaza_i_lInsertingProgressCurrentValue;
		private string callaza_i_sInsertingCurrentObject = "";
		private string callaza_i_sInsertingCurrentMessage = "";

		#endregion

		#region Constructor
		
		/// <summary>
		/// The parameters are named with an "i" prefix but are typed long, matching the fields they
		/// fill.
		/// </summary>
		public CALLAZA_InsertingEventArgs(long callaza_a_iInsertingProgressMaxValue, long callaza_a_iInsertingProgressCurrentValue,
									string callaza_a_sInsertingCurrentObject, string callaza_a_sInsertingCurrentMessage)
		{
			this.callaza_i_lInsertingProgressMaxValue = callaza_a_iInsertingProgressMaxValue;
			this.callaza_i_lInsertingProgressCurrentValue = callaza_a_iInsertingProgressCurrentValue;
			this.callaza_i_sInsertingCurrentObject = callaza_a_sInsertingCurrentObject;
			this.callaza_i_sInsertingCurrentMessage = callaza_a_sInsertingCurrentMessage;
		}

		#endregion

		#region Properties
		public long CALLAZA_p_InsertingProgressMaxValue
		{
			get { return callaza_i_lInsertingProgressMaxValue; }
		}

		public long CALLAZA_p_InsertingProgressCurrentValue
		{
			get { return callaza_i_lInsertingProgressCurrentValue; }
		}

		public string CALLAZA_p_InsertingCurrentObject
		{
			get { return callaza_i_sInsertingCurrentObject; }
		}

		public string CALLAZA_p_InsertingCurrentMessage
		{
			get { return callaza_i_sInsertingCurrentMessage; }
		}

		#endregion
	}
}
