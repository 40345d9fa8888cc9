namespace CALLAZA.Base.CodeListSql
{
	/// <summary>
	/// Delegate void callaza_InsertingEventHandler.<br/>
	/// Делегат void callaza_InsertingEventHandler.
	/// </summary>
	/// <param name="sender">The object that sends the event.<br/>
	/// Объект, отправляющий событие.</param>
	/// <param name="callaza_EventArgs">Event class CALLAZA_InsertingEventArgs.<br/>
	/// Событие класса CALLAZA_InsertingEventArgs.</param>
	public delegate void callaza_InsertingEventHandler(object sender, CALLAZA_InsertingEventArgs callaza_EventArgs);
}
