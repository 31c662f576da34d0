/*
 * Static application services. A static constructor creates the document collection, user
 * configuration manager and publisher that the properties hand out; the long transaction manager
 * wrapper is instead created on its first read. Events live in static delegate fields, and most of
 * their add and remove accessors also reference or release a native reactor for the matching
 * notification. Each raise_ method calls the current subscribers and does nothing when there are
 * none. The window helpers give WPF windows a native owner and can store a window's bounds in the
 * user configuration when it closes.
 */
using System;
namespace Solvania.Renvevel.ApplicationServices.Core
{
    public abstract partial class Application
    {
        /// <summary>
        /// Documents management.
        /// Available for application AND extensions.
        /// </summary>
        private static DocumentCollection m_docman;

        /// <summary>
        /// User preferences manager.
        /// Available for application AND extensions.
        /// </summary>
        private static UserConfigurationManager m_userConfigMan;

        /// <summary>
        /// Publisher protocol
        /// </summary>
        private static Solvania.Renvevel.Publishing.Publisher? m_Publisher;

        #region EventDeclarations
        /// <summary>
        /// Backing delegates for the public events below. Each is null while nothing is subscribed,
        /// and several remove accessors test for that null before releasing the native reactor.
        /// </summary>
        private static SystemVariableChangedEventHandler? m_pSystemVariableChangedEvent;

        private static SystemVariableChangingEventHandler? m_pSystemVariableChangingEvent;

        private static System.EventHandler? m_pQuitAbortedEvent;

        private static BeginQuitEventHandler? m_pBeginQuitEvent;
        private static System.EventHandler? m_pQuitWillStartEvent;

        private static PreTranslateMessageEventHandler? m_pPreTranslateMessageEvent;

        private static BeginDoubleClickEventHandler? m_pBeginDoubleClickEvent;

        private static System.EventHandler? m_pIdleEvent;

        private static System.EventHandler? m_pEnterModalEvent;
        private static System.EventHandler? m_pLeaveModalEvent;

        private static BeginCloseAllEventHandler? m_pBeginCloseAllEvent;

        private static unsafe CApplicationReactorImpl* m_appReactor = null;
        #endregion EventDeclarations

        /// <summary>
        /// LongTransactionManager
        /// </summary>
        private static LongTransactionManager? m_longTransactionMan;

        /// <summary>
        /// Single-slot callbacks set through SetOnWpfLoadedHandler and SetOnWinFormsLoadedHandler.
        /// Setting a new handler replaces the previous one instead of combining with it.
        /// </summary>
        private static OnWpfLoadedHandler? m_pOnWpfLoaded;
        private static OnWinFormsLoadedHandler? m_pOnWinFormsLoaded;
        /// <summary>
        /// Set to true by OnWpfLoaded, and nothing shown here resets it. A handler set after that
        /// point is invoked at once instead of waiting for a load notification.
        /// </summary>
        private static bool m_wpfLoaded = false;

        private static CreateContextMenuHandler? m_pCreateContextMenu;

        /// <summary>
        /// Runs before the first use of any static member. Nothing reassigns these three
        /// fields, so DocumentManager, UserConfigurationManager and Publisher always return the
        /// objects created here.
        /// </summary>
        static unsafe Application()
        {
            m_docman = new DocumentCollection();
            m_userConfigMan = UserConfigurationManager.Create();

            // Publish Protocol
            m_Publisher = new Solvania.Renvevel.Publishing.Publisher();
        }

        private static unsafe GcMgExtractorReactor* m_pExtractorReactor = null;
        /// <summary>
        /// Null until the first subscriber arrives. The add accessor uses that to reference the
        /// extractor reactor once, and the remove accessor releases it when the list is empty
        /// again.
        /// </summary>
        private static BeginExtractionEventHandler? m_pBeginExtractionEvent;
        private static EndExtractionEventHandler? m_pEndExtractionEvent;

        /// <summary>
        /// Message loops in WinForms
        /// ... FilterMessage for PreTranslateMessage equivalent
        /// ... PreProcessMessage for TranslateMessageEx equivalent
        /// </summary>
        private static FilterMessageWinFormsHandler? m_pFilterMessageWinForms;
        /// <summary>
        /// Stored by SetPreProcessMessageWinFormsHandler, which replaces any earlier handler.
        /// </summary>
        private static PreProcessMessageWinFormsHandler? m_pPreProcessMessageWinForms;
        /// <summary>
        /// Set to true by OnWinformsLoaded; SetOnWinFormsLoadedHandler reads it to call a handler
        /// that arrives late.
        /// </summary>
        private static bool m_winformsLoaded = false;

        private static Solvania.Renvevel.Runtime.SynchronizationContext.Scope? m_syncScope = null;

        /// <summary>
        /// Closed handler attached by the Show helpers when persistSizeAndPosition is true. It
        /// stores the window's final Left, Top, Width and Height as one Rect under the Bounds
        /// property of the window's dialog section. A sender that is not a WPF Window, or a null
        /// section, leaves the configuration untouched.
        /// </summary>
        private static void OnModalWindow_Closed(object sender, EventArgs e)
        {
            System.Windows.Window? win = sender as System.Windows.Window;
            if (win is null)
            {
                return;
            }

            // The section is chosen from the window itself, so each dialog keeps its own stored
            // bounds.
            IConfigurationSection dialogConfigSection = m_userConfigMan.OpenDialogSection(win);

            if (dialogConfigSection is not null)
            {
                System.Windows.Rect newBounds;
                double height = win.Height;
                double width = win.Width;
                double left, top;

                top = win.Top;
                left = win.Left;
                // Rect takes position first and size second: Left 100, Top 50, Width 400 and
                // Height 300 give Rect(100, 50, 400, 300).
                newBounds = new System.Windows.Rect(left, top, width, height);

                // The finally block closes the section even when WriteProperty throws; the
                // exception still propagates out of the Closed handler.
                try
                {
                    dialogConfigSection.WriteProperty("Bounds", newBounds);
                }
                finally
                {
                    dialogConfigSection.Close();
                }
            }
        }

        /// <summary>
        /// The class is abstract, so only derived types construct it, while all the state shown
        /// here is static and shared.
        /// </summary>
        protected Application() 
        {
        }

        /// <summary>
        /// Adds a modeless WPF dialog in the internal list of dialogs.
        /// Internal list keeps all open modeless WPF dialogs for "tabbing" purpose.
        /// Used internally in ShowModelessWindow
        /// </summary>
        /// <param name="form">Modeless WPF dialog instance</param>
        protected static void AddModelessWindow(System.WeakReference form )
        {
            throw new Solvania.Renvevel.Runtime.Exception( Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet );
        }

        /// <summary>
        /// Util method: Check if owner is valid, otherwise get the proper owner.
        /// </summary>
        /// <param name="owner">Dialog owner</param>
        protected static unsafe IntPtr GetSafeOwner( IntPtr owner )
        {
            // A zero handle means no owner was given, so the main application window is tried
            // instead. A non-zero owner is returned exactly as passed, with no check.
            if ( owner.ToPointer() == null )
            {
                owner = GcCore.Interop.GcEdOsInterop.gdsw_gcadMainWnd();
                // When the main window is disabled, for example while a modal dialog is up, its
                // last active popup is returned instead, so the new window is owned by that popup.
                if ( WindowsAPI.NativeMethods.IsWindowEnabled( owner.ToPointer() ) == 0 )
                {
                    return WindowsAPI.NativeMethods.GetLastActivePopup( owner.ToPointer() );
                }
            }
            return owner;
        }

        #region DocumentManagement

        /// <summary>
        /// DocumentManager Property
        /// Read Only
        /// </summary>
        public static DocumentCollection DocumentManager
        {
            get
            {
                return m_docman;
            }
        }

        /// <summary>
        /// UnmanagedResources Property
        /// Read Only
        /// Unmanaged Data container
        /// </summary>
        public static UnmanagedResources UnmanagedResources
        {
          get
          {
              throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
          }
        }

        /// <summary>
        /// IsAdpDisabled Property
        /// Read Only
        /// Allows's to determine if ADP is disabled
        /// Pertinent only for applications
        /// </summary>
        public static bool IsAdpDisabled
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// CreateContextMenu method
        /// </summary>
        protected static void SetCreateContextMenuHandler(CreateContextMenuHandler handler)
        {
            // Replaces any earlier handler; CreateContextMenu calls whichever one is stored.
            m_pCreateContextMenu = handler;
        }
        #endregion DocumentManagement

        #region Event_Handlers_Raisers
        public static event System.EventHandler EnterModal
        {
            add
            {
                // Delegate.Combine with a null list returns just the new handler, so the first
                // subscription needs no special case. EnterModal and LeaveModal register no native
                // reactor.
                m_pEnterModalEvent = (System.EventHandler)System.Delegate.Combine(m_pEnterModalEvent, value);
            }

            remove
            {
                m_pEnterModalEvent = (System.EventHandler)System.Delegate.Remove(m_pEnterModalEvent, value);
            }
        }
        /// <summary>
        /// Calls the subscribers in the order they were added, or does nothing when the list is
        /// null.
        /// </summary>
        protected static unsafe void raise_EnterModal(object value0, System.EventArgs value1)
        {
            if (m_pEnterModalEvent != null)
            {
                m_pEnterModalEvent(value0, value1);
            }
        }

        protected static unsafe void raise_Idle(object value0, System.EventArgs value1)
        {
            if (m_pIdleEvent != null)
            {
                m_pIdleEvent(value0, value1);
            }
        }

        public static event System.EventHandler LeaveModal
        {
            add
            {
                m_pLeaveModalEvent = (System.EventHandler)System.Delegate.Combine(m_pLeaveModalEvent, value);
            }

            remove
            {
                m_pLeaveModalEvent = (System.EventHandler)System.Delegate.Remove(m_pLeaveModalEvent, value);
            }
        }
        protected static unsafe void raise_LeaveModal(object value0, System.EventArgs value1)
        {
            if (m_pLeaveModalEvent != null)
            {
                m_pLeaveModalEvent(value0, value1);
            }
        }

        public static event BeginExtractionEventHandler BeginExtraction
        {
            add
            {
                // Checked before Combine, while the field is still null, so only the first
                // subscriber references the extractor reactor for BeginExtraction; later
                // subscribers just join the list.
                if ( m_pBeginExtractionEvent == null )
                {
                    extractorReactorAddRef( GcCoreMgd.Extractor_BeginExtraction );
                }

                m_pBeginExtractionEvent = ( BeginExtractionEventHandler )System.Delegate.Combine( m_pBeginExtractionEvent, value );
            }

            remove
            {
                m_pBeginExtractionEvent = ( BeginExtractionEventHandler )System.Delegate.Remove( m_pBeginExtractionEvent, value );

                // Checked after Remove: once the last subscriber leaves, the field is null again
                // and the reactor for this notification is released. A removal that leaves other
                // handlers keeps it.
                if ( m_pBeginExtractionEvent == null )
                {
                    reactorRelease( GcCoreMgd.Extractor_BeginExtraction );
                }
            }
        }

        /// <summary>
        /// Public, so it can be called from outside the class; sender and arguments go to every
        /// subscriber as given.
        /// </summary>
        public static unsafe void raise_BeginExtraction( object sender, BeginExtractionEventArgs value )
        {
            if ( m_pBeginExtractionEvent != null )
            {
                m_pBeginExtractionEvent( sender, value );
            }
        }

        public static event EndExtractionEventHandler EndExtraction
        {
            add
            {
                // Same first-subscriber and last-subscriber rule as BeginExtraction, with
                // EndExtraction's own notification code.
                if ( m_pEndExtractionEvent == null )
                {
                    extractorReactorAddRef( GcCoreMgd.Extractor_EndExtraction );
                }

                m_pEndExtractionEvent = ( EndExtractionEventHandler )System.Delegate.Combine( m_pEndExtractionEvent, value );
            }

            remove
            {
                m_pEndExtractionEvent = ( EndExtractionEventHandler )System.Delegate.Remove( m_pEndExtractionEvent, value );

                if ( m_pEndExtractionEvent == null )
                {
                    reactorRelease( GcCoreMgd.Extractor_EndExtraction );
                }
            }
        }

        public static unsafe void raise_EndExtraction( object sender, EndExtractionEventArgs value )
        {
            if ( m_pEndExtractionEvent != null )
            {
                m_pEndExtractionEvent( sender, value );
            }
        }

        /// <summary>
        /// Returns the native UI context built for type t by the handler set through
        /// SetCreateContextMenuHandler, or null when no handler has been set.
        /// </summary>
        internal static unsafe GcGi.GcEdUIContext* CreateContextMenu( Type t )
        {
            if ( m_pCreateContextMenu != null )
            {
                return m_pCreateContextMenu( t );
            }
            return null;
        }

        /// <summary>
        /// Raises the OnWpfLoaded event.
        /// Must be called in Core: after the Wpf engine is ready to display the application main window.
        /// It must be called after window and other UI components are ready
        /// Internal Method
        /// </summary>
        internal static void OnWpfLoaded()
        {
            // The callback runs before the flag is set, so WpfLoaded still reads false while that
            // callback is running.
            if ( m_pOnWpfLoaded != null )
            {
                m_pOnWpfLoaded();
            }

            // Once this is true, a handler set later through SetOnWpfLoadedHandler is called
            // immediately.
            m_wpfLoaded = true;
        }

        /// <summary>
        /// Raises the OnWinformsLoaded event.
        /// Must be called in Core: after the Winforms engine is ready to display the application main window.
        /// It must be called after window and other UI components are ready.
        /// Internal Method
        /// </summary>
        internal static void OnWinformsLoaded()
        {
            // Same order as OnWpfLoaded: callback first, then the flag, so WinformsLoaded reads
            // false inside the callback.
            if ( m_pOnWinFormsLoaded != null )
            {
                m_pOnWinFormsLoaded();
            }

            m_winformsLoaded = true;
        }

        /// <summary>
        /// Property: Query for wpf loaded internal, used by AddIn to raise WpfLoaded if required
        /// Internal Property
        /// </summary>
        internal static bool WpfLoaded
        {
            get { return m_wpfLoaded; }
        }

        /// <summary>
        /// Property: Query for winforms loaded internal, used by AddIn to raise WpfLoaded if required
        /// Internal Property
        /// </summary>
        internal static bool WinformsLoaded
        {
            get { return m_winformsLoaded; }
        }

        /// <summary>
        /// Returns the same point with pixel coordinates
        /// given DPI of the device.
        /// </summary>
        internal protected static POINT ConvertToPixelCoords(System.Windows.Point pt)
        {
            POINT resPt;

            // Multiplies by the scale to get pixels, and the int cast truncates toward zero. With
            // a scale of 1.5 on both axes, (10.5, 3) gives 15.75 and 4.5, which become (15, 4).
            System.Windows.Vector sf = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            int y = (int)(sf.Y * pt.Y);

            resPt.x = (int)(sf.X * pt.X);
            resPt.y = y;
            return resPt;
        }

        /// <summary>
        /// Returns the same point with device-independent coordinates
        /// given DPI of the device.
        /// </summary>
        internal protected static System.Windows.Point ConvertToDeviceIndependentCoords(POINT pt)
        {
            System.Windows.Vector sf = Solvania.Renvevel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            // Divides by the same scale, so a round trip need not return the start: with scale
            // 1.5, pixel (15, 4) maps back to (10, about 2.67) rather than (10.5, 3).
            return new System.Windows.Point(pt.x / sf.X, pt.y / sf.Y);
        }

        public static bool? ShowModalWindow(System.IntPtr owner, System.Windows.Window formToShow, bool persistSizeAndPosition)
        {
            // Resolves a zero owner to the main window or its last active popup before anything is
            // attached.
            owner = GetSafeOwner(owner);

            var windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(formToShow);
            // The owner is set as a native handle through WindowInteropHelper, so a WPF window can
            // be owned by a window that has no WPF Window object. This is done before ShowDialog,
            // so the dialog opens with that owner.
            windowInteropHelper.Owner = owner;
            if (persistSizeAndPosition)
            {
                // With persistence on, OnModalWindow_Initialized runs once the window's native
                // handle has been created, and OnModalWindow_Closed saves the bounds when the
                // window closes.
                formToShow.SourceInitialized += OnModalWindow_Initialized;
                formToShow.Closed += OnModalWindow_Closed;
            }

            // Blocks until the window closes and returns the window's DialogResult.
            return formToShow.ShowDialog();
        }

        public static bool? ShowModalWindow(System.Windows.Window? owner, System.Windows.Window formToShow, bool persistSizeAndPosition)
        {
            // A null owner stays IntPtr.Zero, which GetSafeOwner later replaces with the main
            // window or its popup.
            System.IntPtr ownerWnd = System.IntPtr.Zero;
            if (owner != null)
            {
                // Handle is zero while the owner has no native window yet. That zero is then
                // treated like a missing owner.
                ownerWnd = new System.Windows.Interop.WindowInteropHelper(owner).Handle;
            }

            return ShowModalWindow(ownerWnd, formToShow, persistSizeAndPosition);
        }

        public static bool? ShowModalWindow(System.IntPtr owner, System.Windows.Window formToShow)
        {
            // Overloads that take no flag persist size and position by default.
            return ShowModalWindow(owner, formToShow, true);
        }

        public static bool? ShowModalWindow(System.Windows.Window? owner, System.Windows.Window formToShow)
        {
            System.IntPtr ownerWnd = System.IntPtr.Zero;
            if (owner != null)
            {
                ownerWnd = new System.Windows.Interop.WindowInteropHelper(owner).Handle;
            }

            return ShowModalWindow(ownerWnd, formToShow, /*persistSizeAndPosition =*/ true);
        }

        public static bool? ShowModalWindow(System.Windows.Window formToShow)
        {
            // No owner at all: GetSafeOwner picks the main window or its last active popup.
            return ShowModalWindow(System.IntPtr.Zero, formToShow, /*persistSizeAndPosition =*/ true);
        }

        public static unsafe void ShowModelessWindow(System.IntPtr owner, System.Windows.Window formToShow, bool persistSizeAndPosition)
        {
            owner = GetSafeOwner(owner);

            var windowInteropHelper = new System.Windows.Interop.WindowInteropHelper(formToShow);
            windowInteropHelper.Owner = owner;

            // WPF does not allow a transparent window whose WindowStyle is not None. So the
            // single-border style for persisted windows is applied only when transparency is off.
            if (!formToShow.AllowsTransparency)
            {
                if (persistSizeAndPosition)
                    formToShow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }

            // The same handlers as in ShowModalWindow. For a modeless window, Closed fires later,
            // after this method has returned.
            if (persistSizeAndPosition)
            {
                formToShow.SourceInitialized += OnModalWindow_Initialized;
                formToShow.Closed += OnModalWindow_Closed;
            }

            // Show returns at once, and the window stays open on its own.
            formToShow.Show();

            // Runs after Show, once the window has its native handle. Windows whose bounds are
            // persisted skip this step.
            if (!persistSizeAndPosition)
            {
                WindowsAPI.NativeMethods.uiDisplayEnsureVisible(windowInteropHelper.Handle.ToPointer(), 0, 0);
            }
        }

        public static void ShowModelessWindow(System.Windows.Window? owner, System.Windows.Window formToShow, bool persistSizeAndPosition)
        {
            // Converts the WPF owner to its native handle, or to zero when it is null, and passes
            // the flag on unchanged.
            if (owner is null)
            {
                ShowModelessWindow(owner: System.IntPtr.Zero, formToShow: formToShow,
                                           persistSizeAndPosition: persistSizeAndPosition);
            }
            else
            {
                ShowModelessWindow(owner: new System.Windows.Interop.WindowInteropHelper(owner).Handle,
                                           formToShow: formToShow,
                                           persistSizeAndPosition: persistSizeAndPosition);
            }
        }

        public static void ShowModelessWindow(System.IntPtr owner, System.Windows.Window formToShow)
        {
            ShowModelessWindow(owner, formToShow, /*persistSizeAndPosition*/true);
        }

        public static void ShowModelessWindow(System.Windows.Window? owner, System.Windows.Window formToShow)
        {
            if (owner is null)
            {
                ShowModelessWindow(owner: System.IntPtr.Zero, formToShow: formToShow,
                                           persistSizeAndPosition: true);
            }
            else
            {
                ShowModelessWindow(owner: new System.Windows.Interop.WindowInteropHelper(owner).Handle,
                                           formToShow: formToShow, persistSizeAndPosition: true);
            }
        }

        public static void ShowModelessWindow(System.Windows.Window formToShow)
        {
            ShowModelessWindow(owner: System.IntPtr.Zero, formToShow: formToShow, persistSizeAndPosition: true);
        }

        /// <summary>
        /// PreTranslateMessage event
        /// </summary>         
        public static event PreTranslateMessageEventHandler PreTranslateMessage
        {
            // PreTranslateMessage only keeps the delegate list and references no native reactor.
            add
            {
                m_pPreTranslateMessageEvent = (PreTranslateMessageEventHandler)System.Delegate.Combine(m_pPreTranslateMessageEvent, value);
            }
            remove
            {
                if (m_pPreTranslateMessageEvent != null)
                {
                    m_pPreTranslateMessageEvent = (PreTranslateMessageEventHandler)System.Delegate.Remove(m_pPreTranslateMessageEvent, value);
                }
            }
        }

        /// <summary>
        /// BeginDoubleClick event
        /// </summary>
        public static event BeginDoubleClickEventHandler BeginDoubleClick
        {
            add
            {
                m_pBeginDoubleClickEvent = (BeginDoubleClickEventHandler)System.Delegate.Combine(m_pBeginDoubleClickEvent, value);
                // The reactor is referenced on every add, after the handler joins the list. The
                // remove accessor releases it only once the list is empty again.
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_BEGIN_DOUBLE_CLICK );
            }

            remove
            {
                m_pBeginDoubleClickEvent = (BeginDoubleClickEventHandler)System.Delegate.Remove(m_pBeginDoubleClickEvent, value);

                // True only after the last handler has been removed; a removal that leaves other
                // subscribers does not release the reactor.
                if ( null == m_pBeginDoubleClickEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_BEGIN_DOUBLE_CLICK );
                }
            }
        }

        public static unsafe void raise_BeginDoubleClick( object sender, BeginDoubleClickEventArgs value)
        {
            if ( m_pBeginDoubleClickEvent != null )
            {
                m_pBeginDoubleClickEvent( sender, value );
            }
        }

        /// <summary>
        /// SystemVariableChanged event handler
        /// </summary>
        public static event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add
            {
                m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)System.Delegate.Combine( m_pSystemVariableChangedEvent, value );
                // Same add and release rule as BeginDoubleClick, keyed by the
                // system-variable-changed notification code.
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGED );
            }

            remove
            {
                m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)System.Delegate.Remove( m_pSystemVariableChangedEvent, value );
                if ( null == m_pSystemVariableChangedEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGED );
                }
            }
        }

        public static unsafe void raise_SystemVariableChanged( object sender, SystemVariableChangedEventArgs value)
        {
            if ( m_pSystemVariableChangedEvent != null )
            {
                m_pSystemVariableChangedEvent( sender, value );
            }
        }

        /// <summary>
        /// SystemVariableChanging event handler
        /// </summary>
        public static event SystemVariableChangingEventHandler SystemVariableChanging
        {
            add
            {
                m_pSystemVariableChangingEvent = (SystemVariableChangingEventHandler)System.Delegate.Combine( m_pSystemVariableChangingEvent, value );
                // Same rule again, for the notification raised before a system variable changes.
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGING );
            }

            remove
            {
                m_pSystemVariableChangingEvent = (SystemVariableChangingEventHandler)System.Delegate.Remove( m_pSystemVariableChangingEvent, value );
                if ( null == m_pSystemVariableChangingEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGING );
                }
            }
        }

        public static unsafe void raise_SystemVariableChanging( object sender, SystemVariableChangingEventArgs value)
        {
            if ( m_pSystemVariableChangingEvent != null )
            {
                m_pSystemVariableChangingEvent( sender, value );
            }
        }

        /// <summary>
        /// QuitWillStart event handler
        /// </summary>
        public static event System.EventHandler QuitWillStart
        {
            add
            {
                m_pQuitWillStartEvent = (System.EventHandler)System.Delegate.Combine( m_pQuitWillStartEvent, value );
                // QuitWillStart, QuitAborted, BeginQuit and BeginCloseAll all follow the
                // BeginDoubleClick rule, each with its own notification code.
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_QUIT_WILL_START );
            }

            remove
            {
                m_pQuitWillStartEvent = (System.EventHandler)System.Delegate.Remove( m_pQuitWillStartEvent, value );
                if ( null == m_pQuitWillStartEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_QUIT_WILL_START );
                }
            }
        }

        public static unsafe void raise_QuitWillStart( object sender, System.EventArgs value)
        {
            if ( m_pQuitWillStartEvent != null )
            {
                m_pQuitWillStartEvent( sender, value );
            }
        }

        /// <summary>
        /// QuitAborted event handler
        /// </summary>
        public static event System.EventHandler QuitAborted
        {
            add
            {
                m_pQuitAbortedEvent = (System.EventHandler)System.Delegate.Combine( m_pQuitAbortedEvent, value );
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_QUIT_ABORTED );
            }

            remove
            {
                m_pQuitAbortedEvent = (System.EventHandler)System.Delegate.Remove( m_pQuitAbortedEvent, value );
                if ( null == m_pQuitAbortedEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_QUIT_ABORTED );
                }
            }
        }

        public static unsafe void raise_QuitAborted( object sender, System.EventArgs value)
        {
            if ( m_pQuitAbortedEvent != null )
            {
                m_pQuitAbortedEvent( sender, value );
            }
        }

        /// <summary>
        /// BeginQuit event
        /// </summary>
        public static event BeginQuitEventHandler BeginQuit
        {
            add
            {
                m_pBeginQuitEvent = (BeginQuitEventHandler)System.Delegate.Combine( m_pBeginQuitEvent, value );
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_BEGIN_QUIT );
            }

            remove
            {
                m_pBeginQuitEvent = (BeginQuitEventHandler)System.Delegate.Remove( m_pBeginQuitEvent, value );

                if ( null == m_pBeginQuitEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_BEGIN_QUIT );
                }
            }
        }

        public static unsafe void raise_BeginQuit( object sender, BeginQuitEventArgs value)
        {
            if ( m_pBeginQuitEvent != null )
            {
                m_pBeginQuitEvent( sender, value );
            }
        }

        /// <summary>
        /// Publisher property
        /// Read Only
        /// </summary>
        public static Solvania.Renvevel.Publishing.Publisher? Publisher
        {
            get
            {
                return m_Publisher;
            }
        }

        /// <summary>
        /// User preferences manager.
        /// Available for application AND extensions.
        /// </summary>
        public static UserConfigurationManager UserConfigurationManager
        {
            get
            {
                return m_userConfigMan;
            }
        }

        /// <summary>
        /// LongTransactionManagerProperty
        /// Read Only
        /// </summary>
        public static unsafe LongTransactionManager LongTransactionManager
        {
            get
            {
                // Created from the native manager pointer on the first read and cached, so every
                // later read returns the same wrapper.
                if ( m_longTransactionMan == null )
                {
                    m_longTransactionMan = new LongTransactionManager( GcCoreMgd.gcapLongTransactionManagerPtr() );
                }
                return m_longTransactionMan;
            }
        }

        /// <summary>
        /// Exposes the Recent File List of the application.
        /// </summary>
        public static RecentDocumentCollection RecentDocuments
        {
            get
            {
                // Delegates to RecentDocumentCollection.Instance instead of holding a field here.
                return RecentDocumentCollection.Instance;
            }
        }

        /// <summary>
        /// The Application should anticipate that this method may throw an exception which it should handle.
        /// LoadJSScript Method
        /// </summary>
        public static void LoadJSScript(System.Uri urlJSFile)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// BeginCloseAll event handler
        /// </summary>
        public static event BeginCloseAllEventHandler BeginCloseAll
        {
            add
            {
                m_pBeginCloseAllEvent = (BeginCloseAllEventHandler)System.Delegate.Combine( m_pBeginCloseAllEvent, value );
                reactorAddRef( GcCoreMgd.EVENT_ACAPP_BEGIN_CLOSE_ALL );
            }

            remove
            {
                m_pBeginCloseAllEvent = (BeginCloseAllEventHandler)System.Delegate.Remove( m_pBeginCloseAllEvent, value );
                if ( null == m_pBeginCloseAllEvent )
                {
                    reactorRelease( GcCoreMgd.EVENT_ACAPP_BEGIN_CLOSE_ALL );
                }
            }
        }

        public static unsafe void raise_BeginCloseAll( object sender, BeginCloseAllEventArgs value)
        {
            if ( m_pBeginCloseAllEvent != null )
            {
                m_pBeginCloseAllEvent( sender, value );
            }
        }

        /// <summary>
        /// EnableWinFormHandler method
        /// </summary>
        protected static void SetEnableWinFormHandler(EnableWinFormHandler handler)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// FilterMessageWinForms method
        /// </summary>
        protected static void SetFilterMessageWinFormsHandler(FilterMessageWinFormsHandler handler)
        {
            // Replaces any earlier WinForms filter handler; only one is kept.
            m_pFilterMessageWinForms = handler;
        }

        /// <summary>
        /// OnIdleWinFormsHandler method
        /// </summary>
        protected static void SetOnIdleWinFormsHandler(OnIdleWinFormsHandler handler)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// OnWinFormsLoadedHandler method
        /// Set the WinForms Loaded Callback.
        /// Check if WinForms is loaded
        /// </summary>
        protected static void SetOnWinFormsLoadedHandler(OnWinFormsLoadedHandler handler)
        {
            // Replaces any earlier callback, and passing null clears it. If WinForms has already
            // loaded, the new callback is called right away, because the load notification it
            // would wait for has already happened.
            m_pOnWinFormsLoaded = handler;
            if (m_winformsLoaded)
            {
                //raise the event ourselves here.
                if (m_pOnWinFormsLoaded != null) m_pOnWinFormsLoaded();
            }
        }

        /// <summary>
        /// OnWpfLoadedHandler method
        /// Set the WPF Loaded Callback.
        /// Check if WPF is loaded
        /// </summary>
        protected static void SetOnWpfLoadedHandler(OnWpfLoadedHandler handler)
        {
            // Same as the WinForms case: the callback is replaced, and it is invoked at once when
            // WpfLoaded is already true.
            m_pOnWpfLoaded = handler;
            if (m_wpfLoaded)
            {
                //raise the event ourselves here.
                if (m_pOnWpfLoaded != null) m_pOnWpfLoaded();
            }
        }

        /// <summary>
        /// PreProcessMessageWinFormsHandler method
        /// </summary>
        protected static void SetPreProcessMessageWinFormsHandler(PreProcessMessageWinFormsHandler handler)
        {
            m_pPreProcessMessageWinForms = handler;
        }

        /// <summary>
        /// ShowExceptionDialogHandler method
        /// </summary>
        protected static void SetShowExceptionDialogHandler(Solvania.Renvevel.Runtime.ShowExceptionDialogHandler handler)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion Event_Handlers_Raisers

        /// <summary>
        /// Sequential layout keeps x then y as two consecutive 32-bit ints, the same layout as the
        /// Win32 POINT structure.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential )]
        protected internal struct POINT
        {
            public POINT(int x_, int y_)
            {
                x = x_;
                y = y_;
            }

            public int x;
            public int y;
        }
    }
}
