/*
 * Declares callback signatures for file, logical-file and load-item notifications; most take a
 * sender plus event arguments, while the load-item pair receives the item itself.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public delegate void FileChanged(object sender, EventArgs e);

	public delegate void LogicalFileSelectedEvent(object sender, FileSelectedEventArgs e);

	public delegate void LogicalFileUpdated(object sender, EventArgs e);

	public delegate void FileFoundEventHandler(object sender, FileFoundEventArgs e);

	public delegate void FileCompleteEventHandler(object sender, FileCompleteEventArgs e);

	public delegate void BeginAction(LoadItem item);

	/// <summary>
	/// Unlike BeginAction, this returns a bool to whoever invokes it, after receiving the success
	/// flag and error text.
	/// </summary>
	public delegate bool EndAction(LoadItem item, bool success, string errorMessage);
}
