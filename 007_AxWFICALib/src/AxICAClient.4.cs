using System;
using System.Threading;
using System.Windows.Forms;


namespace AxWFICALib
{
	public partial class AxICAClient : AxHost
	{
		/// <summary>
		/// Adds value to the delegate held in field without taking a lock, so two threads
		/// subscribing at once cannot overwrite each other's additions. T is only constrained to
		/// class, so the casts go through object to reach Delegate.
		/// </summary>
		private static void CombineEventHandler<T>(ref T field, T value) where T : class
		{
			T current = field;
			T previous;
			do
			{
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
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Delegate.Remove drops the last matching occurrence. An unknown handler leaves
				// the list as it is, and removing the only handler yields null, so field is null
				// whenever nobody is subscribed.
				T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
				current = Interlocked.CompareExchange(ref field, remaining, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Every event below routes add and remove through these helpers, so subscribing and
		/// unsubscribing may happen on any thread.
		/// </summary>
		public event EventHandler OnPublishedAppFailed
		{
			add { CombineEventHandler(ref j, value); }
			remove { RemoveEventHandlerFrom(ref j, value); }
		}

		public event EventHandler OnICAFile
		{
			add { CombineEventHandler(ref k, value); }
			remove { RemoveEventHandlerFrom(ref k, value); }
		}

		public event EventHandler OnICAFileFailed
		{
			add { CombineEventHandler(ref l, value); }
			remove { RemoveEventHandlerFrom(ref l, value); }
		}

		public event EventHandler OnInitializing
		{
			add { CombineEventHandler(ref m, value); }
			remove { RemoveEventHandlerFrom(ref m, value); }
		}

		public event EventHandler OnConnecting
		{
			add { CombineEventHandler(ref o, value); }
			remove { RemoveEventHandlerFrom(ref o, value); }
		}

		public event EventHandler OnInitialProp
		{
			add { CombineEventHandler(ref p, value); }
			remove { RemoveEventHandlerFrom(ref p, value); }
		}

		public event EventHandler OnDisconnectFailed
		{
			add { CombineEventHandler(ref q, value); }
			remove { RemoveEventHandlerFrom(ref q, value); }
		}

		public event EventHandler OnLogoffFailed
		{
			add { CombineEventHandler(ref r, value); }
			remove { RemoveEventHandlerFrom(ref r, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnChannelDataReceivedEventHandler OnChannelDataReceived
		{
			add { CombineEventHandler(ref s, value); }
			remove { RemoveEventHandlerFrom(ref s, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowSizedEventHandler OnWindowSized
		{
			add { CombineEventHandler(ref t, value); }
			remove { RemoveEventHandlerFrom(ref t, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowMovedEventHandler OnWindowMoved
		{
			add { CombineEventHandler(ref u, value); }
			remove { RemoveEventHandlerFrom(ref u, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowCreatedEventHandler OnWindowCreated
		{
			add { CombineEventHandler(ref v, value); }
			remove { RemoveEventHandlerFrom(ref v, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDestroyedEventHandler OnWindowDestroyed
		{
			add { CombineEventHandler(ref w, value); }
			remove { RemoveEventHandlerFrom(ref w, value); }
		}

		public event EventHandler OnWindowDocked
		{
			add { CombineEventHandler(ref z, value); }
			remove { RemoveEventHandlerFrom(ref z, value); }
		}

		public event EventHandler OnWindowUndocked
		{
			add { CombineEventHandler(ref aa, value); }
			remove { RemoveEventHandlerFrom(ref aa, value); }
		}

		public event EventHandler OnWindowMinimized
		{
			add { CombineEventHandler(ref ab, value); }
			remove { RemoveEventHandlerFrom(ref ab, value); }
		}

		public event EventHandler OnWindowMaximized
		{
			add { CombineEventHandler(ref ac, value); }
			remove { RemoveEventHandlerFrom(ref ac, value); }
		}

		public event EventHandler OnWindowRestored
		{
			add { CombineEventHandler(ref ad, value); }
			remove { RemoveEventHandlerFrom(ref ad, value); }
		}

		public event EventHandler OnWindowFullscreened
		{
			add { CombineEventHandler(ref ae, value); }
			remove { RemoveEventHandlerFrom(ref ae, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowHiddenEventHandler OnWindowHidden
		{
			add { CombineEventHandler(ref af, value); }
			remove { RemoveEventHandlerFrom(ref af, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDisplayedEventHandler OnWindowDisplayed
		{
			add { CombineEventHandler(ref ag, value); }
			remove { RemoveEventHandlerFrom(ref ag, value); }
		}

		public event EventHandler OnWindowCloseRequest
		{
			add { CombineEventHandler(ref ah, value); }
			remove { RemoveEventHandlerFrom(ref ah, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsEventHandler OnDisconnectSessions
		{
			add { CombineEventHandler(ref ai, value); }
			remove { RemoveEventHandlerFrom(ref ai, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsFailedEventHandler OnDisconnectSessionsFailed
		{
			add { CombineEventHandler(ref aj, value); }
			remove { RemoveEventHandlerFrom(ref aj, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsEventHandler OnLogoffSessions
		{
			add { CombineEventHandler(ref ak, value); }
			remove { RemoveEventHandlerFrom(ref ak, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsFailedEventHandler OnLogoffSessionsFailed
		{
			add { CombineEventHandler(ref al, value); }
			remove { RemoveEventHandlerFrom(ref al, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionSwitchEventHandler OnSessionSwitch
		{
			add { CombineEventHandler(ref am, value); }
			remove { RemoveEventHandlerFrom(ref am, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionEventPendingEventHandler OnSessionEventPending
		{
			add { CombineEventHandler(ref an, value); }
			remove { RemoveEventHandlerFrom(ref an, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionAttachEventHandler OnSessionAttach
		{
			add { CombineEventHandler(ref ao, value); }
			remove { RemoveEventHandlerFrom(ref ao, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionDetachEventHandler OnSessionDetach
		{
			add { CombineEventHandler(ref ap, value); }
			remove { RemoveEventHandlerFrom(ref ap, value); }
		}
	}
}
