using System;
using System.Collections;
using SAPbouiCOM;

namespace CALLAZA.Base.Form
{
	/// <summary>
	/// Сlass CALLAZA_Matrixes.<br/>
	/// Класс CALLAZA_Matrixes.
	/// </summary>
	public class CALLAZA_Matrixes : CollectionBase
	{
		/// <summary>
		/// Множество типа ArrayList, который содержит ID таблицы Matrix.
		/// </summary>
		private ArrayList callaza_i_alNames;
		/// <summary>
		/// Field for collection type CALLAZA_Form.<br/>
		/// Поле для коллекции типа CALLAZA_Form.
		/// </summary>
		private CALLAZA_Form	  callaza_i_clsForm;
		/// <summary>
		/// Field type string the name base form.<br/>
		/// Поле типа string с названием базовой формы.
		/// </summary>
		private string		  callaza_i_sBaseFormName		 = "CALLAZA_Matrixes";
		
		/// <summary>
		/// Constructor for the class CALLAZA_Matrixes.<br/>
		/// Конструктор для класса CALLAZA_Matrixes.
		/// </summary>
		/// <param name="callaza_a_clsForm">Collection of type <see cref="CALLAZA_Form">CALLAZA_Form</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Form">CALLAZA_Form</see> .</param>
		public CALLAZA_Matrixes(CALLAZA_Form callaza_a_clsForm)
		{
			callaza_i_clsForm = callaza_a_clsForm;
			callaza_i_alNames = new ArrayList();
		}
		/// <summary>
		/// Property for the collection type CALLAZA_Form.<br/>
		/// Свойство для коллекции типа CALLAZA_Form.
		/// </summary>
		public CALLAZA_Form CALLAZA_p_ParentForm
		{
			get {return callaza_i_clsForm;}
		}
		/// <summary>
		/// Property this[string callaza_a_sMatrixUID].<br/>
		/// Свойство this[string callaza_a_sMatrixUID].
		/// </summary>
		public CALLAZA_Matrix this[string callaza_a_sMatrixUID]
		{
			get 
			{ 
				CALLAZA_Matrix		callaza_clsMatrix = null;
				// UIDs are compared exactly and are case-sensitive.
				int				callaza_iIndex	  = callaza_i_alNames.IndexOf(callaza_a_sMatrixUID);
				if (callaza_iIndex != -1)
				{
					callaza_clsMatrix = (CALLAZA_Matrix) List[callaza_iIndex];
				}
				else
				{
					throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Matrix_01") + " {" + callaza_a_sMatrixUID + "} !");
				}
				return callaza_clsMatrix; 
			}
		}		
		/// <summary>
		/// Property this[int callaza_a_iIndex].<br/>
		/// Свойство this[int callaza_a_iIndex].
		/// </summary>
		public CALLAZA_Matrix this[int callaza_a_iIndex]
		{
			get
			{
				CALLAZA_Matrix callaza_clsMatrix = null;
				
				if (callaza_a_iIndex >= 0 && callaza_a_iIndex < List.Count)
				{
					callaza_clsMatrix = (CALLAZA_Matrix) List[callaza_a_iIndex];
				}
				else
				{
					throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Matrix_02") + " [" + callaza_a_iIndex.ToString() + "] !");
				}
				return callaza_clsMatrix;
			}
		}
		/// <summary>
		/// Property this[CALLAZA_Matrix callaza_a_clsMatrix].<br/>
		/// Свойство this[CALLAZA_Matrix callaza_a_clsMatrix].
		/// </summary>
		public CALLAZA_Matrix this[CALLAZA_Matrix callaza_a_clsMatrix]
		{
			get 
			{ 
				CALLAZA_Matrix	callaza_clsMatrix 	= null;
				int 		callaza_iIndex 		= List.IndexOf(callaza_a_clsMatrix);
				if (callaza_iIndex != -1)
				{
					callaza_clsMatrix = (CALLAZA_Matrix) List[callaza_iIndex];
				}
				else
				{
					throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_Matrix_03") + " {" + callaza_a_clsMatrix.CALLAZA_p_MatrixUID + "} !");
				}
				return callaza_clsMatrix; 
			}
		}
		/// <summary>
		/// Method which adds an object to the collection.<br/>
		/// Метод, добавляющий объект в коллекцию.
		/// </summary>
		/// <param name="callaza_a_sMatrixUID">Matrix ID.<br/>
		/// Идентификатор таблицы.</param>
		/// <returns>Collection type <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .</returns>
		public CALLAZA_Matrix CALLAZA_m_Add(string callaza_a_sMatrixUID)
		{
			CALLAZA_Matrix callaza_clsMatrix = null;
			// A duplicate UID is not added, and null is returned instead of the existing matrix.
			if (!callaza_i_alNames.Contains(callaza_a_sMatrixUID))
			{
				callaza_clsMatrix = new CALLAZA_Matrix(callaza_a_sMatrixUID, this);
				callaza_i_alNames.Add(callaza_a_sMatrixUID);
				List.Add(callaza_clsMatrix);
			}
			return callaza_clsMatrix;
		}
		/// <summary>
		/// Method which adds an object to the collection.<br/>
		/// Метод, добавляющий объект в коллекцию.
		/// </summary>
		/// <param name="callaza_a_clsMatrix">Collection typeof <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .</param>
		/// <returns>True, if the object was added to the collection.<br/>
		/// True, если объект был добавлен в коллекцию.</returns>
		public bool CALLAZA_m_Add(CALLAZA_Matrix callaza_a_clsMatrix)
		{
			bool callaza_lb_Ret = false;
			// Returns false without adding when a matrix with the same UID is already held.
			if (!callaza_i_alNames.Contains(callaza_a_clsMatrix.CALLAZA_p_MatrixUID))
			{
				callaza_i_alNames.Add(callaza_a_clsMatrix.CALLAZA_p_MatrixUID);
				List.Add(callaza_a_clsMatrix);
				callaza_lb_Ret = true;
			}
			return callaza_lb_Ret;
		}
		/// <summary>
		/// Method removes an object from the collection.<br/>
		/// Метод, удаляющий объект из коллекции.
		/// </summary>
		/// <param name="callaza_a_sMatrixUID">Matrix ID.<br/>
		/// Идентификатор таблицы.</param>
		/// <returns>True, if the object was removed from the collection.<br/>
		/// True, если объект был удален из коллекции.</returns>
		public bool CALLAZA_m_Remove(string callaza_a_sMatrixUID)
		{
			bool callaza_lb_Ret = false;
			int callaza_iIndex	= callaza_i_alNames.IndexOf(callaza_a_sMatrixUID);
			if (callaza_iIndex != -1)
			{
				// Removing from List triggers OnRemoveComplete, which drops the UID at the same
				// index.
				List.RemoveAt(callaza_iIndex);
				callaza_lb_Ret = true;
			}
			else
			{
				// An unknown UID throws instead of returning false.
				throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_01"));
			}
			return callaza_lb_Ret;
		}
		/// <summary>
		/// Method removes an object from the collection.<br/>
		/// Метод, удаляющий объект из коллекции.
		/// </summary>
		/// <param name="callaza_a_clsMatrix">Collection type <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .</param>
		/// <returns>True, if the object was removed from the collection.<br/>
		/// True, если объект был удален из коллекции.</returns>
		public bool CALLAZA_m_Remove(CALLAZA_Matrix callaza_a_clsMatrix)
		{
			bool callaza_lb_Ret = false;
			int callaza_iIndex	= callaza_i_alNames.IndexOf(callaza_a_clsMatrix.CALLAZA_p_MatrixUID);
			if (callaza_iIndex != -1)
			{
				List.RemoveAt(callaza_iIndex);
				callaza_lb_Ret = true;
			}
			else
			{
				throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Remove_02"));
			}
			return callaza_lb_Ret;
		}
		/// <summary>
		/// Method for determining if the object in the collection<br/>
		/// Метод, определяющий содержится ли объект в коллекции.
		/// </summary>
		/// <param name="callaza_a_sMatrixUID">Matrix ID.<br/>
		/// Идентификатор таблицы.</param>
		/// <returns>True, if the object in the collection.<br/>
		/// True, если объект в коллекции.</returns>
		public bool CALLAZA_m_Contains(string callaza_a_sMatrixUID)
		{
			return callaza_i_alNames.Contains(callaza_a_sMatrixUID);
		}
		/// <summary>
		/// Method which disables visibility of the items Matrix while include
		/// visibility to items in footgear.<br/>
		/// Метод, который выключает видимость элементов Matrix и включает
		/// видимость элементам в зависимости.
		/// </summary>
		/// <param name="callaza_a_sMatrixUID">Matrix ID.<br/>
		/// Идентификатор таблицы.</param>
		public void CALLAZA_m_SwitchMatrixEnable(string callaza_a_sMatrixUID)
		{
			// Exactly the matching matrix is shown and all others are hidden. Every matrix must
			// have its item set, or this throws.
			foreach (CALLAZA_Matrix callaza_clsMatrix in this)
			{
				if (callaza_clsMatrix.CALLAZA_p_MatrixUID == callaza_a_sMatrixUID)
				{
					callaza_clsMatrix.CALLAZA_p_SboItem.Visible = true;
				}
				else
				{
					callaza_clsMatrix.CALLAZA_p_SboItem.Visible = false;
				}
			}
		}
		/// <summary>
		/// Method which disables visibility of the items Matrix while include
		/// visibility to items in footgear.<br/>
		/// Метод, который выключает видимость элементов Matrix и включает
		/// видимость элементам в зависимости.
		/// </summary>
		/// <param name="callaza_a_clsMatrix">Collection type <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .<br/>
		/// Коллекция типа <see cref="CALLAZA_Matrix">CALLAZA_Matrix</see> .</param>
		public void CALLAZA_m_SwitchMatrixEnable(CALLAZA_Matrix callaza_a_clsMatrix)
		{
			foreach (CALLAZA_Matrix callaza_clsMatrix in this)
			{
				// Matching here is by reference equality, not by UID.
				if (callaza_clsMatrix.Equals(callaza_a_clsMatrix))
				{
					callaza_clsMatrix.CALLAZA_p_SboItem.Visible = true;
				}
				else
				{
					callaza_clsMatrix.CALLAZA_p_SboItem.Visible = false;
				}
			}
		}	
		/// <summary>
		/// Method OnRemoveComplete.<br/>
		/// Метод OnRemoveComplete.
		/// </summary>
		/// <param name="index">Element index.<br/>
		/// Индекс элемента.</param>
		/// <param name="value">The value.<br/>
		/// Значение.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			// Keeps the names list aligned with List after any removal, including removals made
			// directly through the base collection.
			callaza_i_alNames.RemoveAt(index);
			base.OnRemoveComplete(index, value);
		}
		/// <summary>
		/// Method OnClearComplete.<br/>
		/// Метод OnClearComplete.
		/// </summary>
		protected override void OnClearComplete()
		{
			// Clearing the collection also clears the UIDs, so later adds of the same UIDs
			// succeed.
			callaza_i_alNames.Clear();
			base.OnClearComplete();
		}
	}
}
