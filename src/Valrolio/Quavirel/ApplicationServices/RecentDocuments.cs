using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using Valrolio.Quavirel.Runtime;
using Exception = Valrolio.Quavirel.Runtime.Exception;

namespace Valrolio.Quavirel.ApplicationServices
{
	public delegate void DocumentClosedEventHandler (object sender, DocumentClosedEventArgs e);
	public delegate void DocumentPinStateChangedEventHandler (object sender, DocumentPinStateChangedEventArgs e);


	/// <summary>
	/// One entry of the recently used drawings list. Only this assembly can create entries, and
	/// their data properties are read-only.
	/// </summary>
	public sealed class RecentDocument
	{
		private string m_sPath;
		private string m_sVersion;
		private string m_sLastSavedBy;
		private string m_sCurrentlyOpenBy;
		private BitmapSource m_preview;
		
		
		internal RecentDocument ()
		{
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public bool IsPinned
		{
			// U1 passes the bool to native callers as one byte instead of the four-byte Win32
			// BOOL.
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

		public BitmapSource Preview
		{
			get
			{
				return m_preview;
			}
		}

		public string CurrentlyOpenBy
		{
			get
			{
				return m_sCurrentlyOpenBy;
			}
		}

		public string LastSavedBy
		{
			get
			{
				return m_sLastSavedBy;
			}
		}

		public string Version
		{
			get
			{
				return m_sVersion;
			}
		}

		public string Path
		{
			get
			{
				return m_sPath;
			}
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public bool IsClosed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public ValueType LastOpenedTime
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}
	}

	/// <summary>
	/// Read-only view over the list passed in: changes to that list show through, but callers
	/// cannot add or remove. DefaultMember makes Item the default member for late-bound callers.
	/// </summary>
	[DefaultMember("Item")]
	public sealed class RecentDocumentCollection : ReadOnlyObservableCollection<RecentDocument> , IDisposable
	{
		/// <summary>
		/// The base constructor wraps list before this body runs, and the body throws, so
		/// construction never completes.
		/// </summary>
		internal RecentDocumentCollection (ObservableCollection<RecentDocument> list) : base(list)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Not virtual. DeleteUnmanagedObject is empty, so Dispose releases nothing.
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
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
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
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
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
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static RecentDocumentCollection Instance
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// Adding or removing a handler throws, so no handler can be attached.
		/// </summary>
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

		/// <summary>
		/// As with DocumentPinStateChanged, subscribing and unsubscribing both throw.
		/// </summary>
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
