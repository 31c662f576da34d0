/*
 * Event data for text typed during a selection. The input is read from a null-terminated native
 * string, and handlers can store an error message and a set of object ids.
 */
using System;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class SelectionTextInputEventArgs : EventArgs
	{
		string mMsg;

		string mInput;

		ObjectId[] mIds;

		internal unsafe SelectionTextInputEventArgs(char *input)
		{
			mInput = new string(input);
		}

		public void SetErrorMessage(string errorMessage)
		{
			mMsg = errorMessage;
		}

		public void AddObjects(ObjectId[] ids)
		{
			// Replaces any earlier ids rather than adding to them.
			mIds = ids;
		}

		public string Input => mInput;
	}
}
