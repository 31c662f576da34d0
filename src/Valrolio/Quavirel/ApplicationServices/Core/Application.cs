/*
 * Static entry point that holds process-wide services, converts points between device-independent
 * and pixel coordinates, picks owner windows and shows WPF windows modally or modelessly. The
 * document collection, user configuration manager and publisher are created once when the type's
 * static fields initialize, while the long transaction manager is built lazily on first read.
 * Public static events keep their handlers in static delegate fields; the raise_ helpers invoke
 * them, and most of the add and remove accessors also call reactorAddRef or reactorRelease with an
 * sReactorOn value. Internal hooks such as OnIdle, OnPreTranslateMessage and CreateContextMenu
 * forward to those helpers or to a handler stored beforehand.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Valrolio.Quavirel.Publishing;
using System.Windows.Controls.Primitives;
using Valrolio.Quavirel.Windows;
using Win32Quavirel;
using Window = System.Windows.Window;

namespace Valrolio.Quavirel.ApplicationServices.Core
{
    /// <summary>
    /// The .NET API core environment for AutoCAD MEP.  Should not be instantiated, 
    /// but used as a namespace.  This class holds a lot of static methods and is
    /// the Entry Point to AutoCad MEP .NET API environment.
    /// </summary>
    public abstract partial class Application
    {

#region Properties
        /// <summary>
        /// Integer pixel point that ConvertToPixelCoords produces and
        /// ConvertToDeviceIndependentCoords consumes; its fields are public so callers can fill it
        /// directly.
        /// </summary>
        protected internal struct POINT
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="x_"></param>
            /// <param name="y_"></param>
            public POINT(int x_, int y_)
            {
                x = x_;
                y = y_;
            }
            public int x;
            public int y;
        };
#endregion

#region Methods

        /// <summary>
        /// This function converts the point from device-independent coordinate space into device-dependent coordinate space
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        protected internal static POINT ConvertToPixelCoords(System.Windows.Point pt)
        {
            // Declared without initialization, so C# definite assignment requires both fields to
            // be set before the return below; a new field added to POINT would also have to be
            // assigned here or this method stops compiling.
            POINT pix;


            // The scale is read again on every call rather than cached, so each conversion uses
            // whatever GetDeviceIndependentScale reports at that moment for IntPtr.Zero.
            System.Windows.Vector scalingfactor = Valrolio.Quavirel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            // Transform the point.
            int scaledY = (int)(scalingfactor.Y * pt.Y);
            // Each axis is scaled separately and the cast truncates toward zero, e.g. with scale
            // (1.5, 1.5) the point (10.4, 20.0) gives 15.6 -> 15 and 30.0 -> 30.
            pix.x = (int)(scalingfactor.X * pt.X);
            pix.y = scaledY;

            return pix;
        }
        /// <summary>
        /// This function converts the point from device-dependent coordinate space into device-independent coordinate space
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        protected internal static System.Windows.Point ConvertToDeviceIndependentCoords(POINT pt)
        {
            // Inverse of ConvertToPixelCoords: the int coordinates are divided by the same scale
            // as doubles, so (15, 30) at scale 1.5 gives (10.0, 20.0); the fraction dropped by the
            // earlier truncation is not recovered.
            System.Windows.Vector scalingfactor = Valrolio.Quavirel.Windows.Window.GetDeviceIndependentScale(IntPtr.Zero);

            // Undo the transformed we applied in our ConvertToPixelCoords helper.
            return new System.Windows.Point(pt.x / scalingfactor.X, pt.y / scalingfactor.Y);
        }

        /// <summary>
        /// Created during static initialization of Application, so DocumentManager never returns
        /// null and always returns this same instance.
        /// </summary>
        private static DocumentCollection m_docman = new DocumentCollection();

        /// <summary>
        /// Built through the factory method once at type initialization and handed out unchanged by
        /// the UserConfigurationManager property.
        /// </summary>
        private static UserConfigurationManager m_userConfigMan = Valrolio.Quavirel.ApplicationServices.UserConfigurationManager.Create();

        /// <summary>
        /// Single Publisher shared by every caller of the Publisher property.
        /// </summary>
        private static Valrolio.Quavirel.Publishing.Publisher m_Publisher = new Valrolio.Quavirel.Publishing.Publisher();

        protected static void AddModelessWindow(WeakReference form)
        {

            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        internal static void Initialize()
        {
        }

        /// <summary>
        /// Chooses an owner handle in three steps: the caller's handle when it is non-zero,
        /// otherwise the main window handle from Module1.gdsw_gcadMainWnd when that window is
        /// enabled, otherwise the last active popup of that main window.
        /// </summary>
        protected unsafe static IntPtr GetSafeOwner(IntPtr owner)
        {
            // Any non-zero handle is returned as is, without checking whether that window is
            // enabled.
            if (owner.ToPointer() != null)
            {
                return owner;
            }

            // The parameter is reused to hold the main window handle, so the enabled check and the
            // popup lookup below both refer to that window.
            owner = new IntPtr(Module1.gdsw_gcadMainWnd());
            // A non-zero result counts as enabled; when the main window is disabled, the code
            // falls back to the popup that was last active for it.
            if (Module1.IsWindowEnabled((HWND__*)owner.ToPointer()) != 0)
            {
                return owner;
            }

            // Began intenstine debugging of highly erratic ActiveX live editing problem and discovered
            // that occasionally attached window's owner is disabled by ActiveX object
            // set active window to last active popup window
            return new IntPtr(Module1.GetLastActivePopup((HWND__*)owner.ToPointer()));
        }

        /// <summary>
        /// At most one context menu factory is kept; each call to SetCreateContextMenuHandler
        /// replaces the previous one.
        /// </summary>
        static CreateContextMenuHandler m_pCreateContextMenu = null;

        protected static void SetCreateContextMenuHandler(CreateContextMenuHandler handler)
        {
            m_pCreateContextMenu = handler;
        }

#endregion

#region Events
        internal unsafe static GcEdUIContext* CreateContextMenu(Type t)
        {
            // Returns the registered factory's result for the given type, or null when no factory
            // has been set, so callers must handle a null context.
            if (m_pCreateContextMenu != null) return m_pCreateContextMenu(t);
            else return null;
        }
        /// <summary>
        /// Backing list for EnterModal; null while no handler is attached.
        /// </summary>
        static EventHandler m_pEnterModalEvent;

        protected static void raise_EnterModal(object value0, EventArgs value1)
        {
            if (m_pEnterModalEvent != null)
            {
                m_pEnterModalEvent.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Unlike BeginCloseAll and the events after it, EnterModal and LeaveModal only edit the
        /// delegate list and make no reactor calls.
        /// </summary>
        public static event EventHandler EnterModal
        {
            add
            {
                // Delegate.Combine returns the new handler itself when the list is null, and
                // adding the same handler twice makes it run twice per raise.
                m_pEnterModalEvent = (EventHandler)System.Delegate.Combine(m_pEnterModalEvent, value);
            }
            remove
            {
                m_pEnterModalEvent = (EventHandler)System.Delegate.Remove(m_pEnterModalEvent, value);
            }
        }

        protected static void raise_Idle(object value0, EventArgs value1)
        {
            if (m_pIdleEvent != null)
            {
                m_pIdleEvent.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Raises Idle with a null sender and a fresh EventArgs, and does nothing when no handler
        /// is attached.
        /// </summary>
        internal unsafe static void OnIdle()
        {
            if (m_pIdleEvent != null)
            {
                Application.raise_Idle(null, new System.EventArgs());
            }
        }

        /// <summary>
        /// Backing list read by OnIdle and raise_Idle; nothing else in this code assigns it.
        /// </summary>
        static EventHandler m_pIdleEvent;

        static EventHandler m_pLeaveModalEvent;

        protected static void raise_LeaveModal(object value0, EventArgs value1)
        {
            if (m_pLeaveModalEvent != null)
            {
                m_pLeaveModalEvent.Invoke(value0, value1);
            }
        }

        public static event EventHandler LeaveModal
        {
            add
            {
                m_pLeaveModalEvent = (EventHandler)System.Delegate.Combine(m_pLeaveModalEvent, value);
            }
            remove
            {
                m_pLeaveModalEvent = (EventHandler)System.Delegate.Remove(m_pLeaveModalEvent, value);
            }
        }

        internal static void OnModal(bool enterModal)
        {

        }

        /// <summary>
        /// Backing list for BeginCloseAll; it shares the add/release scheme used by the
        /// BeginDoubleClick, system variable, quit and BeginQuit events that follow.
        /// </summary>
        static BeginCloseAllEventHandler m_pBeginCloseAllEvent;
        /// <summary>
        /// Invokes the whole list synchronously with the caller's sender and arguments; with no
        /// handlers nothing happens.
        /// </summary>
        public static void raise_BeginCloseAll(object sender, BeginCloseAllEventArgs value)
        {
            if (m_pBeginCloseAllEvent != null)
            {
                m_pBeginCloseAllEvent(sender, value);
            }
        }

        public static event BeginCloseAllEventHandler BeginCloseAll
        {
            add
            {
                m_pBeginCloseAllEvent = (BeginCloseAllEventHandler)System.Delegate.Combine(m_pBeginCloseAllEvent, value);
                // reactorAddRef is called on every add, including repeated adds of the same
                // handler, so the count it keeps grows once per subscription.
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginCloseAll);
            }
            remove
            {
                m_pBeginCloseAllEvent = (BeginCloseAllEventHandler)System.Delegate.Remove(m_pBeginCloseAllEvent, value);
                // reactorRelease is called only when removing leaves the list empty, not once per
                // removed handler; if no handler was registered at all, Remove still yields null
                // and the release call still runs.
                if (null == m_pBeginCloseAllEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginCloseAll);
                }
            }
        }

        static unsafe CApplicationReactorImpl* m_appReactor = null;

        static PreTranslateMessageEventHandler m_pPreTranslateMessageEvent;

        /// <summary>
        /// Returns whatever FirePreTranslateMessage returns for the message pointer, with no other
        /// processing here.
        /// </summary>
        internal unsafe static int OnPreTranslateMessage(tagMSG* msg)
        {
            return FirePreTranslateMessage(msg);

        }

        static BeginDoubleClickEventHandler m_pBeginDoubleClickEvent;
        public static void raise_BeginDoubleClick(object sender, BeginDoubleClickEventArgs value)
        {
            if (m_pBeginDoubleClickEvent != null)
            {
                m_pBeginDoubleClickEvent(sender, value);
            }
        }

        /// <summary>
        /// Same pattern as BeginCloseAll: every add requests the eBeginDoubleClick reactor, and the
        /// list becoming empty releases it.
        /// </summary>
        public static event BeginDoubleClickEventHandler BeginDoubleClick
        {
            add
            {
                m_pBeginDoubleClickEvent = (BeginDoubleClickEventHandler)System.Delegate.Combine(m_pBeginDoubleClickEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginDoubleClick);
            }
            remove
            {
                m_pBeginDoubleClickEvent = (BeginDoubleClickEventHandler)System.Delegate.Remove(m_pBeginDoubleClickEvent, value);
                if (null == m_pBeginDoubleClickEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginDoubleClick);
                }
            }
        }

        static SystemVariableChangedEventHandler m_pSystemVariableChangedEvent;
        public static void raise_SystemVariableChanged(object sender, SystemVariableChangedEventArgs value)
        {
            if (m_pSystemVariableChangedEvent != null)
            {
                m_pSystemVariableChangedEvent(sender, value);
            }
        }

        /// <summary>
        /// Handlers are tied to the eSystemVariableChanged reactor value, separate from the one
        /// used by SystemVariableChanging below.
        /// </summary>
        public static event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add
            {
                m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)System.Delegate.Combine(m_pSystemVariableChangedEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eSystemVariableChanged);
            }
            remove
            {
                m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)System.Delegate.Remove(m_pSystemVariableChangedEvent, value);
                if (null == m_pSystemVariableChangedEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eSystemVariableChanged);
                }
            }
        }

        static SystemVariableChangingEventHandler m_pSystemVariableChangingEvent;
        public static void raise_SystemVariableChanging(object sender, SystemVariableChangingEventArgs value)
        {
            if (m_pSystemVariableChangingEvent != null)
            {
                m_pSystemVariableChangingEvent(sender, value);
            }
        }

        /// <summary>
        /// Uses its own eSystemVariableChanging value, so subscribing here does not affect the
        /// reactor count for SystemVariableChanged.
        /// </summary>
        public static event SystemVariableChangingEventHandler SystemVariableChanging
        {
            add
            {
                m_pSystemVariableChangingEvent = (SystemVariableChangingEventHandler)System.Delegate.Combine(m_pSystemVariableChangingEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eSystemVariableChanging);
            }
            remove
            {
                m_pSystemVariableChangingEvent = (SystemVariableChangingEventHandler)System.Delegate.Remove(m_pSystemVariableChangingEvent, value);
                if (null == m_pSystemVariableChangingEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eSystemVariableChanging);
                }
            }
        }

        static EventHandler m_pQuitWillStartEvent;
        public static void raise_QuitWillStart(object sender, EventArgs value)
        {
            if (m_pQuitWillStartEvent != null)
            {
                m_pQuitWillStartEvent(sender, value);
            }
        }

        /// <summary>
        /// QuitWillStart and QuitAborted use plain EventHandler delegates, but otherwise follow the
        /// same add-ref and release-on-empty rules.
        /// </summary>
        public static event EventHandler QuitWillStart
        {
            add
            {
                m_pQuitWillStartEvent = (EventHandler)System.Delegate.Combine(m_pQuitWillStartEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eQuitWillStart);
            }
            remove
            {
                m_pQuitWillStartEvent = (EventHandler)System.Delegate.Remove(m_pQuitWillStartEvent, value);
                if (null == m_pQuitWillStartEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eQuitWillStart);
                }
            }
        }

        static EventHandler m_pQuitAbortedEvent;
        public static void raise_QuitAborted(object sender, EventArgs value)
        {
            if (m_pQuitAbortedEvent != null)
            {
                m_pQuitAbortedEvent(sender, value);
            }
        }

        public static event EventHandler QuitAborted
        {
            add
            {
                m_pQuitAbortedEvent = (EventHandler)System.Delegate.Combine(m_pQuitAbortedEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eQuitAborted);
            }
            remove
            {
                m_pQuitAbortedEvent = (EventHandler)System.Delegate.Remove(m_pQuitAbortedEvent, value);
                if (null == m_pQuitAbortedEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eQuitAborted);
                }
            }
        }

        protected static void SetOnWinFormsLoadedHandler(OnWinFormsLoadedHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }
        protected static void SetOnWpfLoadedHandler(OnWpfLoadedHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        protected static void SetPreProcessMessageWinFormsHandler(PreProcessMessageWinFormsHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        protected static void SetOnIdleWinFormsHandler(OnIdleWinFormsHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        protected static void SetEnableWinFormHandler(EnableWinFormHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        protected static void SetFilterMessageWinFormsHandler(FilterMessageWinFormsHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);
        }

        protected static void SetShowExceptionDialogHandler(Valrolio.Quavirel.Runtime.ShowExceptionDialogHandler handler)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);
        }

        static BeginQuitEventHandler m_pBeginQuitEvent;
        public static void raise_BeginQuit(object sender, BeginQuitEventArgs value)
        {
            if (m_pBeginQuitEvent != null)
            {
                m_pBeginQuitEvent(sender, value);
            }
        }

        /// <summary>
        /// BeginQuit follows the same add-ref and release-on-empty rules under the eBeginQuit
        /// value.
        /// </summary>
        public static event BeginQuitEventHandler BeginQuit
        {
            add
            {
                m_pBeginQuitEvent = (BeginQuitEventHandler)System.Delegate.Combine(m_pBeginQuitEvent, value);
                reactorAddRef(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginQuit);
            }
            remove
            {
                m_pBeginQuitEvent = (BeginQuitEventHandler)System.Delegate.Remove(m_pBeginQuitEvent, value);
                if (null == m_pBeginQuitEvent)
                {
                    reactorRelease(Valrolio.Quavirel.ApplicationServices.Core.Application.sReactorOn.eBeginQuit);
                }
            }
        }


        /// <summary>
        /// This property returns an instance of a Publisher class.
        /// </summary>
        public static Valrolio.Quavirel.Publishing.Publisher Publisher { get { return m_Publisher; } }

        /// <summary>
        /// This property returns an instance of a UserConfigurationManager class.
        /// </summary>
        public static UserConfigurationManager UserConfigurationManager
        {
            get { return m_userConfigMan; }
        }

        /// <summary>
        /// This property returns an instance of a DocumentCollection class.
        /// </summary>
        public static DocumentCollection DocumentManager
        {
            get { return m_docman; }
        }

        /// <summary>
        /// Stays null until the LongTransactionManager property is first read.
        /// </summary>
        static LongTransactionManager m_longTransactionMan = null;

        /// <summary>
        /// This property returns an instance of a LongTransactionManager class.
        /// </summary>
        public static LongTransactionManager LongTransactionManager
        {
            get
            {
                // Lazy creation: the first read wraps the pointer returned by
                // Module1.gcapLongTransactionManagerPtr, and later reads return that same wrapper.
                if (m_longTransactionMan == null)
                {
                    unsafe
                    {
                        m_longTransactionMan = new LongTransactionManager(Module1.gcapLongTransactionManagerPtr());
                    }
                }
                return m_longTransactionMan;
            }
        }

        /// <summary>
        /// This property returns an instance of a RecentDocumentCollection class.
        /// </summary>
        public static RecentDocumentCollection RecentDocuments
        {
            get { throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet); }
        }

        /// <summary>
        /// This property returns an instance of the UnmanagedResource.
        /// </summary>
        public static UnmanagedResources UnmanagedResources
        {
            get { throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet); }
        }

        public static void LoadJSScript(System.Uri urlJSFile)
        {
            throw new Valrolio.Quavirel.Runtime.Exception(Valrolio.Quavirel.Runtime.ErrorStatus.NotImplementedYet);

        }

        /// <summary>
        /// Sets a Win32 owner through WindowInteropHelper, which lets a WPF window be owned by a
        /// native window that has no WPF Window object.
        /// </summary>
        public static void ShowModelessWindow(IntPtr owner, Window formToShow, bool persistSizeAndPosition)
        {
            System.Windows.Interop.WindowInteropHelper owningWindow = new System.Windows.Interop.WindowInteropHelper(formToShow);
            owningWindow.Owner = owner;

            // Need to show with single border to retain size / position.  Specify persistSizeAndPosition = true for these conditions.
            if (!formToShow.AllowsTransparency && persistSizeAndPosition)
            {
                // WPF requires WindowStyle.None for a window with AllowsTransparency set and
                // throws otherwise, so the single border style is applied only to opaque windows
                // when the caller asks to keep size and position.
                formToShow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }
            // Show returns as soon as the window is displayed; the caller keeps running while the
            // window stays open.
            formToShow.Show();
        }
        public static void ShowModelessWindow(Window owner, Window formToShow, bool persistSizeAndPosition)
        {
            formToShow.Owner = owner;

            // Need to show with single border to retain size / position.  Specify persistSizeAndPosition = true for these conditions.
            if (!formToShow.AllowsTransparency && persistSizeAndPosition)
            {
                formToShow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }
            formToShow.Show();
        }
        /// <summary>
        /// Same owner and style rules as the modeless IntPtr overload, but the call blocks until
        /// the window closes.
        /// </summary>
        public static Nullable<bool> ShowModalWindow(IntPtr owner, Window formToShow, bool persistSizeAndPosition)
        {
            System.Windows.Interop.WindowInteropHelper owningWindow = new System.Windows.Interop.WindowInteropHelper(formToShow);
            owningWindow.Owner = owner;

            // Need to show with single border to retain size / position.  Specify persistSizeAndPosition = true for these conditions.
            if (!formToShow.AllowsTransparency && persistSizeAndPosition)
            {
                formToShow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }

            // Returns the window's DialogResult, which is null when it was closed without a result
            // being set.
            return formToShow.ShowDialog();
        }
        public static Nullable<bool> ShowModalWindow(Window owner, Window formToShow, bool persistSizeAndPosition)
        {
            formToShow.Owner = owner;

            // Need to show with single border to retain size / position.  Specify persistSizeAndPosition = true for these conditions.
            if (!formToShow.AllowsTransparency && persistSizeAndPosition)
            {
                formToShow.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            }

            return formToShow.ShowDialog();
        }
        /// <summary>
        /// Overloads without persistSizeAndPosition leave WindowStyle as the caller set it.
        /// </summary>
        public static void ShowModelessWindow(IntPtr owner, Window formToShow)
        {
            System.Windows.Interop.WindowInteropHelper owningWindow = new System.Windows.Interop.WindowInteropHelper(formToShow);
            owningWindow.Owner = owner;

            formToShow.Show();
        }
        public static void ShowModelessWindow(Window owner, Window formToShow)
        {
            formToShow.Owner = owner;

            formToShow.Show();
        }
        /// <summary>
        /// Shows the window with no owner assigned here, so any owner it has must already have been
        /// set by the caller.
        /// </summary>
        public static void ShowModelessWindow(Window formToShow)
        {
            formToShow.Show();
        }
        public static Nullable<bool> ShowModalWindow(IntPtr owner, Window formToShow)
        {
            System.Windows.Interop.WindowInteropHelper owningWindow = new System.Windows.Interop.WindowInteropHelper(formToShow);
            owningWindow.Owner = owner;
            return formToShow.ShowDialog();
        }
        public static Nullable<bool> ShowModalWindow(Window owner, Window formToShow)
        {
            formToShow.Owner = owner;
            return formToShow.ShowDialog();
        }
        public static Nullable<bool> ShowModalWindow(Window formToShow)
        {
            return formToShow.ShowDialog();
        }

        /// <summary>
        /// This function will update the AutoCAD MEP modeless display.
        /// </summary>
        public static void UpdateScreen()
        {
            // Asks the host to refresh the display through Module1.gcedUpdateDisplay; it takes no
            // arguments and returns nothing.
            Module1.gcedUpdateDisplay();
        }

#endregion
    }
}
