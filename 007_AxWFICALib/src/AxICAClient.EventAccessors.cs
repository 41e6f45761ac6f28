/*
 * Exposes the control's events through explicit add and remove accessors, each backed by its own
 * delegate field, so every event keeps an independent invocation list and a change to one never
 * touches another. All of the accessors delegate to two generic helpers. Each helper reads the
 * field once, builds a new list from that snapshot, and publishes it with a compare-and-swap. It
 * keeps looping until no other thread has replaced the field in between.
 */
namespace AxWFICALib
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	public partial class AxICAClient : AxHost
	{
		/// <summary>
		/// Adds value to the delegate held in field without taking a lock, so two threads
		/// subscribing at once cannot overwrite each other's additions. T is only constrained to
		/// class, so the casts go through object to reach Delegate.
		/// </summary>
		private static void CombineEventHandler<T>(ref T field, T value) where T : class
		{
			// The field is read only once, here; every later pass of the loop takes its snapshot
			// from the value CompareExchange hands back rather than rereading field.
			T current = field;
			// previous holds the value the swap expects to find, kept apart from current so the
			// loop condition can compare what was expected with what was actually there.
			T previous;
			do
			{
				// Worked case: thread A reads null and builds a list of just h1, but thread B
				// stores h2 first. A's CompareExchange then returns h2, which differs from null,
				// so A loops, combines h2 with h1 and stores both.
				previous = current;
				// Delegate.Combine treats null as an empty list: with no handlers yet the result
				// is just value, and a null value leaves the list unchanged. It returns a new
				// delegate and never mutates previous, so a reader holding the old list is
				// unaffected.
				T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
				// The swap happens only if field still holds previous. CompareExchange returns
				// what it found, so a mismatch means another thread changed field first, and the
				// loop retries against that newer list.
				current = Interlocked.CompareExchange(ref field, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Lock-free counterpart of CombineEventHandler, using the same retry loop for
		/// unsubscribing.
		/// </summary>
		private static void RemoveEventHandlerFrom<T>(ref T field, T value) where T : class
		{
			// As in CombineEventHandler, field is read only at this point, and each retry reuses
			// what CompareExchange returned.
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Delegate.Remove drops the last matching occurrence. An unknown handler leaves
				// the list as it is, and removing the only handler yields null, so field is null
				// whenever nobody is subscribed.
				T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
				// A failed swap leaves field untouched, so a list built from a stale snapshot is
				// simply thrown away and rebuilt on the next pass.
				current = Interlocked.CompareExchange(ref field, remaining, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Every event below routes add and remove through these helpers, so subscribing and
		/// unsubscribing may happen on any thread.
		/// </summary>
		public event AxWFICALib._IICAClientEvents_OnReadyStateChangeEventHandler OnReadyStateChange
		{
			// The field is passed by ref so the helper can swap it in place; passed by value, only
			// a local copy would change and the subscription would be lost.
			add { CombineEventHandler(ref OnOnReadyStateChange, value); }
			remove { RemoveEventHandlerFrom(ref OnOnReadyStateChange, value); }
		}

		/// <summary>
		/// Adding the same handler twice gives two entries, and it runs twice; one remove takes out
		/// a single entry and leaves the other in place.
		/// </summary>
		public event AxWFICALib._IICAClientEvents_OnClickEventHandler OnClick
		{
			add { CombineEventHandler(ref OnOnClick, value); }
			remove { RemoveEventHandlerFrom(ref OnOnClick, value); }
		}

		/// <summary>
		/// Events typed EventHandler use the standard sender-and-EventArgs shape, while others use
		/// their own delegate types; the helpers serve both because T is only required to be a
		/// reference type.
		/// </summary>
		public event EventHandler OnConnect
		{
			add { CombineEventHandler(ref OnOnConnect, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnect, value); }
		}

		public event EventHandler OnConnectFailed
		{
			add { CombineEventHandler(ref OnOnConnectFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnectFailed, value); }
		}

		public event EventHandler OnLogon
		{
			add { CombineEventHandler(ref OnOnLogon, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogon, value); }
		}

		public event EventHandler OnLogonFailed
		{
			add { CombineEventHandler(ref OnOnLogonFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogonFailed, value); }
		}

		public event EventHandler OnDisconnect
		{
			add { CombineEventHandler(ref OnOnDisconnect, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnect, value); }
		}

		public event EventHandler OnPublishedApp
		{
			add { CombineEventHandler(ref OnOnPublishedApp, value); }
			remove { RemoveEventHandlerFrom(ref OnOnPublishedApp, value); }
		}

		public event EventHandler OnPublishedAppFailed
		{
			add { CombineEventHandler(ref OnOnPublishedAppFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnPublishedAppFailed, value); }
		}

		public event EventHandler OnICAFile
		{
			add { CombineEventHandler(ref OnOnICAFile, value); }
			remove { RemoveEventHandlerFrom(ref OnOnICAFile, value); }
		}

		public event EventHandler OnICAFileFailed
		{
			add { CombineEventHandler(ref OnOnICAFileFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnICAFileFailed, value); }
		}

		public event EventHandler OnInitializing
		{
			add { CombineEventHandler(ref OnOnInitializing, value); }
			remove { RemoveEventHandlerFrom(ref OnOnInitializing, value); }
		}

		public event EventHandler OnConnecting
		{
			add { CombineEventHandler(ref OnOnConnecting, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnecting, value); }
		}

		public event EventHandler OnInitialProp
		{
			add { CombineEventHandler(ref OnOnInitialProp, value); }
			remove { RemoveEventHandlerFrom(ref OnOnInitialProp, value); }
		}

		public event EventHandler OnDisconnectFailed
		{
			add { CombineEventHandler(ref OnOnDisconnectFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectFailed, value); }
		}

		public event EventHandler OnLogoffFailed
		{
			add { CombineEventHandler(ref OnOnLogoffFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffFailed, value); }
		}

		/// <summary>
		/// T is inferred from both the ref field and the value, so the backing field must be
		/// declared with the same delegate type as the event, or this call does not compile.
		/// </summary>
		public event AxWFICALib._IICAClientEvents_OnChannelDataReceivedEventHandler OnChannelDataReceived
		{
			add { CombineEventHandler(ref OnOnChannelDataReceived, value); }
			remove { RemoveEventHandlerFrom(ref OnOnChannelDataReceived, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowSizedEventHandler OnWindowSized
		{
			add { CombineEventHandler(ref OnOnWindowSized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowSized, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowMovedEventHandler OnWindowMoved
		{
			add { CombineEventHandler(ref OnOnWindowMoved, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMoved, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowCreatedEventHandler OnWindowCreated
		{
			add { CombineEventHandler(ref OnOnWindowCreated, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowCreated, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDestroyedEventHandler OnWindowDestroyed
		{
			add { CombineEventHandler(ref OnOnWindowDestroyed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDestroyed, value); }
		}

		public event EventHandler OnWindowDocked
		{
			add { CombineEventHandler(ref OnOnWindowDocked, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDocked, value); }
		}

		public event EventHandler OnWindowUndocked
		{
			add { CombineEventHandler(ref OnOnWindowUndocked, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowUndocked, value); }
		}

		public event EventHandler OnWindowMinimized
		{
			add { CombineEventHandler(ref OnOnWindowMinimized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMinimized, value); }
		}

		public event EventHandler OnWindowMaximized
		{
			add { CombineEventHandler(ref OnOnWindowMaximized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMaximized, value); }
		}

		public event EventHandler OnWindowRestored
		{
			add { CombineEventHandler(ref OnOnWindowRestored, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowRestored, value); }
		}

		public event EventHandler OnWindowFullscreened
		{
			add { CombineEventHandler(ref OnOnWindowFullscreened, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowFullscreened, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowHiddenEventHandler OnWindowHidden
		{
			add { CombineEventHandler(ref OnOnWindowHidden, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowHidden, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDisplayedEventHandler OnWindowDisplayed
		{
			add { CombineEventHandler(ref OnOnWindowDisplayed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDisplayed, value); }
		}

		/// <summary>
		/// Removing a handler that was never added, or passing null, runs the same loop and stores
		/// an unchanged list, so unsubscribing twice leaves the list as it was.
		/// </summary>
		public event EventHandler OnWindowCloseRequest
		{
			add { CombineEventHandler(ref OnOnWindowCloseRequest, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowCloseRequest, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsEventHandler OnDisconnectSessions
		{
			add { CombineEventHandler(ref OnOnDisconnectSessions, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectSessions, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsFailedEventHandler OnDisconnectSessionsFailed
		{
			add { CombineEventHandler(ref OnOnDisconnectSessionsFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectSessionsFailed, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsEventHandler OnLogoffSessions
		{
			add { CombineEventHandler(ref OnOnLogoffSessions, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffSessions, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsFailedEventHandler OnLogoffSessionsFailed
		{
			add { CombineEventHandler(ref OnOnLogoffSessionsFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffSessionsFailed, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionSwitchEventHandler OnSessionSwitch
		{
			add { CombineEventHandler(ref OnOnSessionSwitch, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionSwitch, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionEventPendingEventHandler OnSessionEventPending
		{
			add { CombineEventHandler(ref OnOnSessionEventPending, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionEventPending, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionAttachEventHandler OnSessionAttach
		{
			add { CombineEventHandler(ref OnOnSessionAttach, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionAttach, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionDetachEventHandler OnSessionDetach
		{
			// Adding another event follows the same shape: declare a delegate field of the event's
			// type and route add and remove through these two helpers by ref.
			add { CombineEventHandler(ref OnOnSessionDetach, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionDetach, value); }
		}
	}
}
