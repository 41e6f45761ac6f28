/*
 * Signals one of two named, session-local Windows events to say whether a reconnect is in
 * progress. A zero session count selects the no-reconnect event. Errors are logged, never thrown.
 */
using Dazzle.Logger;
using System;
using System.Threading;

namespace FastConnectAPISupport
{
    public sealed class FastConnectSupport
    {
        public static void InitialiseFcIsReconnectInProgressSessionSupport(int sessionCount)
        {
            var isSuccessful = false;

            try
            {
                // Only exactly zero picks the no-reconnect event, so negative counts take the
                // reconnect branch.
                isSuccessful = sessionCount == 0 ? EmitIsNoReconnectInProgressEvent() : EmitIsReconnectInProgressEvent();
            }
            catch (Exception ex)
            {
                Tracer.DServices.Error($"There was a problem while trying to initialise IsReconectInProgress Fast Connect SDK support: {ex.Message}");
            }

            // Also reached after an exception, since isSuccessful keeps its false default, so a
            // throw logs two errors.
            if (isSuccessful == false)
            {
                Tracer.DServices.Error("Unable to emit Fast Connect IsReconnectInProgress event.");
            }
        }

        private static bool EmitIsReconnectInProgressEvent()
        {
            using EventWaitHandle reconnectionEvent = new(initialState: false, EventResetMode.ManualReset, "Local\\CTX_SSON_RECONNECTION");
            {
                return reconnectionEvent.Set();
            }
        }

        private static bool EmitIsNoReconnectInProgressEvent()
        {
            using EventWaitHandle reconnectionEvent = new(initialState: false, EventResetMode.ManualReset, "Local\\CTX_SSON_NORECONNECTION");
            {
                return reconnectionEvent.Set();
            }
        }
    }
}
