/*
 * Exposes recent documents as a read-only observable collection with pin settings and change
 * events, and declares the delegate types for those events. The collection wraps an observable
 * list supplied by code in this assembly. Disposal follows the standard dispose pattern, and its
 * native cleanup step has an empty body.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.ApplicationServices
{
	/// <summary>
	/// Signature for the DocumentClosed event declared on the collection below.
	/// </summary>
	public delegate void DocumentClosedEventHandler (object sender, DocumentClosedEventArgs e);
	/// <summary>
	/// Signature for the DocumentPinStateChanged event declared on the collection below.
	/// </summary>
	public delegate void DocumentPinStateChangedEventHandler (object sender, DocumentPinStateChangedEventArgs e);


	/// <summary>
	/// Names Item, the inherited indexer, as the default member for late-bound callers such as COM
	/// clients.
	/// </summary>
	[DefaultMember("Item")]
	public sealed class RecentDocumentCollection : ReadOnlyObservableCollection<RecentDocument> , IDisposable
	{
		/// <summary>
		/// Internal, so only this assembly can build the collection; base(list) runs before the
		/// body and wraps the given list as a read-only view rather than copying it.
		/// </summary>
		internal RecentDocumentCollection (ObservableCollection<RecentDocument> list) : base(list)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Only the disposing path does any cleanup; a false argument does nothing, and this sealed
        /// class declares no finalizer that would pass false.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                DeleteUnmanagedObject();
            }
        }

		private void DeleteUnmanagedObject()
		{
		}

        /// <summary>
        /// SuppressFinalize after cleanup tells the runtime not to queue this object for
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// <para>This method is a static member of RecentDocumentCollection class.</para>
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static void Remove(string path)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public bool UsePinnedItems
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// This property is a static member of RecentDocumentCollection class.
		/// </remarks>
		/// <exception cref="Solvania.Renvevel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static RecentDocumentCollection Instance
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		public event DocumentPinStateChangedEventHandler DocumentPinStateChanged
		{
			add
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }

			remove
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		public event DocumentClosedEventHandler DocumentClosed
		{
			add
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }

			remove
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
	}
}
