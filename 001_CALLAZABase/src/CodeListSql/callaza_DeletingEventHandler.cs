namespace CALLAZA.Base.CodeListSql
{
	/// <summary>
	/// Delegate void callaza_DeletingEventHandler.<br/>
	/// Делегат void callaza_DeletingEventHandler.
	/// </summary>
	/// <param name="sender">The object that sends the event.<br/>
	/// Объект, отправляющий событие.</param>
	/// <param name="callaza_EventArgs">Event class CALLAZA_DeletingEventArgs.<br/>
	/// Событие класса CALLAZA_DeletingEventArgs.</param>
	public delegate void callaza_DeletingEventHandler(object sender, CALLAZA_DeletingEventArgs callaza_EventArgs);
}
