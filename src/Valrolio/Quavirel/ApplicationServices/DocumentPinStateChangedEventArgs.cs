using System;
using Valrolio.Quavirel.Runtime;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.ApplicationServices
{
	/// <summary>
	/// The internal constructor throws, so no code can build this event data and RecentDocument is
	/// never returned.
	/// </summary>
	public sealed class DocumentPinStateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// </summary>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		internal DocumentPinStateChangedEventArgs()
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// </summary>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public RecentDocument RecentDocument
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}
	}
}
