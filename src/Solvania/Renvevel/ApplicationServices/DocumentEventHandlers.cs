namespace Solvania.Renvevel.ApplicationServices
{
	/// <summary>
	/// Handles the event raised before all documents are closed.
	/// </summary>
	public delegate void BeginCloseAllEventHandler(object sender, BeginCloseAllEventArgs e);

	/// <summary>
	/// Handles the event raised when a double click begins.
	/// </summary>
	public delegate void BeginDoubleClickEventHandler(object sender, BeginDoubleClickEventArgs e);

	/// <summary>
	/// Handles the event raised before the application quits.
	/// </summary>
	public delegate void BeginQuitEventHandler(object sender, BeginQuitEventArgs e);

	/// <summary>
	/// Handles the event raised when a document is being checked out.
	/// </summary>
	public delegate void CheckingOutEventHandler(object sender, CheckingOutEventArgs e);

	/// <summary>
	/// Handles command events.
	/// </summary>
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	/// <summary>
	/// Handles the event raised when document activation changes.
	/// </summary>
	public delegate void DocumentActivationChangedEventHandler(object sender, DocumentActivationChangedEventArgs e);

	/// <summary>
	/// Handles the event raised before a document is closed.
	/// </summary>
	public delegate void DocumentBeginCloseEventHandler(object sender, DocumentBeginCloseEventArgs e);

	/// <summary>
	/// Handles document collection events.
	/// </summary>
	public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

	/// <summary>
	/// Handles the event raised when a document is destroyed.
	/// </summary>
	public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);

	/// <summary>
	/// Handles the event raised when a lock mode change is vetoed.
	/// </summary>
	public delegate void DocumentLockModeChangeVetoedEventHandler(object sender, DocumentLockModeChangeVetoedEventArgs e);

	/// <summary>
	/// Handles the event raised after the lock mode of a document has changed.
	/// </summary>
	public delegate void DocumentLockModeChangedEventHandler(object sender, DocumentLockModeChangedEventArgs e);

	/// <summary>
	/// Handles the event raised before the lock mode of a document changes.
	/// </summary>
	public delegate void DocumentLockModeWillChangeEventHandler(object sender, DocumentLockModeWillChangeEventArgs e);
}
