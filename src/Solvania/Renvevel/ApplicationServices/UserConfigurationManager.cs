/*
 * Exposes ten profile notifications as .NET events, each backed by its own private multicast
 * delegate field. Custom add and remove accessors combine or remove handlers and call
 * reactorAddRef or reactorRelease with a value unique to that event, from 2 doubling up to 1024.
 * The internal Fire methods are how notifications reach subscribers: each invokes the matching
 * delegate with this manager as sender, and only if at least one handler is attached. The
 * constructor is private, so instances can only be created from within the class.
 */
using System;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.ApplicationServices
{
public sealed partial class UserConfigurationManager : MarshalByRefObject
{
	/// <summary>
	/// Starts with every handler list and the native reactor pointer empty, so nothing is
	/// subscribed until the first add accessor runs.
	/// </summary>
	private unsafe UserConfigurationManager ()
	{
		m_pCurrentProfileSavedEvent = null;
		m_pCurrentProfileChangingEvent = null;
		m_pCurrentProfileSavingEvent = null;
		m_pProfileResetEvent = null;
		m_pCurrentProfileResetEvent = null;
		m_pProfileResettingEvent = null;
		m_pCurrentProfileResettingEvent = null;
		m_pCurrentProfileChangedEvent = null;
		m_pProfileSavingEvent = null;
		m_pProfileSavedEvent = null;
		m_profileMgrReactor = null;
	}

	/// <summary>
	/// One delegate per event; a null value means no handlers are attached, and the Fire and remove
	/// code both depend on that.
	/// </summary>
	private ProfileEventHandler m_pCurrentProfileSavedEvent;
	private ProfileEventHandler m_pCurrentProfileChangingEvent;
	private ProfileEventHandler m_pCurrentProfileSavingEvent;
	private ProfileEventHandler m_pProfileResetEvent;
	private ProfileEventHandler m_pCurrentProfileResetEvent;
	private ProfileEventHandler m_pProfileResettingEvent;
	private ProfileEventHandler m_pCurrentProfileResettingEvent;
	private ProfileEventHandler m_pCurrentProfileChangedEvent;
	private ProfileEventHandler m_pProfileSavingEvent;
	private ProfileEventHandler m_pProfileSavedEvent;


	/// <summary>
	/// The null check is needed because invoking a null delegate would throw NullReferenceException
	/// when nobody has subscribed.
	/// </summary>
	internal void FireCurrentProfileSaved(ProfileEventArgs e)
	{
		if( m_pCurrentProfileSavedEvent != null )
			m_pCurrentProfileSavedEvent(this, e);
	}
	internal void FireCurrentProfileChanging(ProfileEventArgs e)
	{
		if( m_pCurrentProfileChangingEvent != null )
			m_pCurrentProfileChangingEvent(this, e);
	}
	internal void FireCurrentProfileSaving(ProfileEventArgs e)
	{
		if( m_pCurrentProfileSavingEvent != null )
			m_pCurrentProfileSavingEvent(this, e);
	}
	internal void FireProfileReset(ProfileEventArgs e)
	{
		if( m_pProfileResetEvent != null )
			m_pProfileResetEvent(this, e);
	}
	internal void FireCurrentProfileReset(ProfileEventArgs e)
	{
		if( m_pCurrentProfileResetEvent != null )
			m_pCurrentProfileResetEvent(this, e);
	}
	internal void FireProfileResetting(ProfileEventArgs e)
	{
		if( m_pProfileResettingEvent != null )
			m_pProfileResettingEvent(this, e);
	}
	internal void FireCurrentProfileResetting(ProfileEventArgs e)
	{
		if( m_pCurrentProfileResettingEvent != null )
			m_pCurrentProfileResettingEvent(this, e);
	}
	internal void FireCurrentProfileChanged(ProfileEventArgs e)
	{
		if( m_pCurrentProfileChangedEvent != null )
			m_pCurrentProfileChangedEvent(this, e);
	}
	internal void FireProfileSaving(ProfileEventArgs e)
	{
		if( m_pProfileSavingEvent != null )
			m_pProfileSavingEvent(this, e);
	}
	/// <summary>
	/// Handlers run in the order they were added; an exception from one stops the others and
	/// reaches the caller of this method.
	/// </summary>
	internal void FireProfileSaved(ProfileEventArgs e)
	{
		if( m_pProfileSavedEvent != null )
			m_pProfileSavedEvent(this, e);
	}

	/// <summary>
	/// Each event's add and remove pair has the same shape and differs only in its field and its
	/// number, which doubles per event (2, 4, 8 up to 1024), so each event passes a value no other
	/// event uses.
	/// </summary>
	public event ProfileEventHandler ProfileSaved {
		add {
			m_pProfileSavedEvent = (ProfileEventHandler)Delegate.Combine(m_pProfileSavedEvent, value);
			// reactorAddRef runs on every add, so subscribing twice makes two calls with 2.
			reactorAddRef(2);
		}
		// Delegate.Remove takes out the last matching occurrence of the handler and leaves the
		// list unchanged if the handler is absent.
		remove {
			m_pProfileSavedEvent = (ProfileEventHandler)Delegate.Remove(m_pProfileSavedEvent, value);
			// reactorRelease runs only once the list is empty, not once per removed handler: two
			// adds followed by two removes give two reactorAddRef(2) calls and one
			// reactorRelease(2) call.
			if( m_pProfileSavedEvent == null )
				reactorRelease(2);
		}
	}

	public event ProfileEventHandler ProfileSaving {
		add {
			m_pProfileSavingEvent = (ProfileEventHandler)Delegate.Combine(m_pProfileSavingEvent, value);
			reactorAddRef(4);
		}
		remove {
			m_pProfileSavingEvent = (ProfileEventHandler)Delegate.Remove(m_pProfileSavingEvent, value);
			if( m_pProfileSavingEvent == null )
				reactorRelease(4);
		}
	}

	public event ProfileEventHandler ProfileReset {
		add {
			m_pProfileResetEvent = (ProfileEventHandler)Delegate.Combine(m_pProfileResetEvent, value);
			reactorAddRef(8);
		}
		remove {
			m_pProfileResetEvent = (ProfileEventHandler)Delegate.Remove(m_pProfileResetEvent, value);
			if( m_pProfileResetEvent == null )
				reactorRelease(8);
		}
	}

	public event ProfileEventHandler ProfileResetting {
		add {
			m_pProfileResettingEvent = (ProfileEventHandler)Delegate.Combine(m_pProfileResettingEvent, value);
			reactorAddRef(16);
		}
		remove {
			m_pProfileResettingEvent = (ProfileEventHandler)Delegate.Remove(m_pProfileResettingEvent, value);
			if( m_pProfileResettingEvent == null )
				reactorRelease(16);
		}
	}

	public event ProfileEventHandler CurrentProfileSaved {
		add {
			m_pCurrentProfileSavedEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileSavedEvent, value);
			reactorAddRef(32);
		}
		remove {
			m_pCurrentProfileSavedEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileSavedEvent, value);
			if( m_pCurrentProfileSavedEvent == null )
				reactorRelease(32);
		}
	}

	public event ProfileEventHandler CurrentProfileSaving {
		add {
			m_pCurrentProfileSavingEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileSavingEvent, value);
			reactorAddRef(64);
		}
		remove {
			m_pCurrentProfileSavingEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileSavingEvent, value);
			if( m_pCurrentProfileSavingEvent == null )
				reactorRelease(64);
		}
	}

	public event ProfileEventHandler CurrentProfileReset {
		add {
			m_pCurrentProfileResetEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileResetEvent, value);
			reactorAddRef(128);
		}
		remove {
			m_pCurrentProfileResetEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileResetEvent, value);
			if( m_pCurrentProfileResetEvent == null )
				reactorRelease(128);
		}
	}

	public event ProfileEventHandler CurrentProfileResetting {
		add {
			m_pCurrentProfileResettingEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileResettingEvent, value);
			reactorAddRef(256);
		}
		remove {
			m_pCurrentProfileResettingEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileResettingEvent, value);
			if( m_pCurrentProfileResettingEvent == null )
				reactorRelease(256);
		}
	}

	public event ProfileEventHandler CurrentProfileChanged {
		add {
			m_pCurrentProfileChangedEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileChangedEvent, value);
			reactorAddRef(512);
		}
		remove {
			m_pCurrentProfileChangedEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileChangedEvent, value);
			if( m_pCurrentProfileChangedEvent == null )
				reactorRelease(512);
		}
	}

	/// <summary>
	/// Same pattern with the largest value, 1024.
	/// </summary>
	public event ProfileEventHandler CurrentProfileChanging {
		add {
			m_pCurrentProfileChangingEvent = (ProfileEventHandler)Delegate.Combine(m_pCurrentProfileChangingEvent, value);
			reactorAddRef(1024);
		}
		remove {
			m_pCurrentProfileChangingEvent = (ProfileEventHandler)Delegate.Remove(m_pCurrentProfileChangingEvent, value);
			if( m_pCurrentProfileChangingEvent == null )
				reactorRelease(1024);
		}
	}

	/// <summary>
	/// A raw native pointer that the garbage collector does not track; it starts out null.
	/// </summary>
	private unsafe CProfileMgrReactorImpl *m_profileMgrReactor = null;
}

}
