/*
 * Holds objects in a linked list; disposing the context disposes each entry that implements
 * IDisposable and skips the rest.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
	class marshal_context : IDisposable
	{
		// Created to clean up objects in the clean-up list.
		#region Private Functions

    void CleanUpList()
    {
      foreach (object o in _clean_up_list)
      {
        if (o is IDisposable disposable)
        {
          disposable.Dispose();
        }
      }
    }

    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		protected virtual void Dispose(bool disposing)
		{
			// Entries are disposed only when disposing is true; a false call leaves every entry
			// untouched.
			if (disposing)
      {
				CleanUpList();
			}
		}
		#endregion

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
	};
}
