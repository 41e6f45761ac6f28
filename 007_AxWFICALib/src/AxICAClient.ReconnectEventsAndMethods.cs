/*
 * Lets a host subscribe to the ActiveX control's reconnect, session-reliability, desktop-info and
 * lease-launch events, and forwards a long list of session, property, security, scaling and
 * channel calls to the control. Each event's add and remove accessor updates a private delegate
 * field, named On plus the event name, through a lock-free compare-and-swap loop. Each method
 * first checks the ocx field and throws AxHost.InvalidActiveXStateException, naming itself and
 * MethodInvoke, while ocx is null. Otherwise it forwards its arguments unchanged and returns the
 * result as received. None of the wrappers hold state of their own.
 */
#pragma warning disable CS1591

namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class AxICAClient : AxHost
    {
        /// <summary>
        /// Raised through the OnOnCGPWarn field; subscribing and unsubscribing here change only
        /// which handlers that field holds.
        /// </summary>
        public event System.EventHandler OnCGPWarn {
            add {
                System.EventHandler eh;
                // Takes a snapshot of the current handler list; it may be null when nobody is
                // subscribed yet.
                System.EventHandler eh2 = this.OnOnCGPWarn;
                do {
                    eh = eh2;
                    // Delegates are immutable, so Combine builds a new list and leaves the
                    // snapshot untouched; combining with a null value returns the snapshot as it
                    // is.
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // CompareExchange stores eh3 only if the field still holds the snapshot, and
                    // always returns what the field held. If another thread subscribed in between,
                    // eh2 comes back as that newer list and the loop combines again. For example:
                    // the field is null, and thread B stores h1 before thread A swaps. A then gets
                    // h1 back instead of null, retries, and stores h1 plus its own handler, so
                    // neither subscription is lost.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPWarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            // The mirror of add: removes one occurrence of value from the list with the same retry
            // loop, so concurrent add and remove calls on this event don't overwrite each other.
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPWarn;
                do {
                    eh = eh2;
                    // Removing a handler that isn't in the list returns the same list, so the swap
                    // still succeeds. Removing the only handler yields null, which leaves the
                    // event with no subscribers.
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    // The loop tests with casts to object so it compares references; delegate
                    // equality compares invocation lists, and two equal but separate lists would
                    // end the loop even though the swap had failed.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPWarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove pattern as OnCGPWarn, acting on the OnOnCGPUnwarn field.
        /// </summary>
        public event System.EventHandler OnCGPUnwarn {
            add {
                System.EventHandler eh;
                // Reads the field once; each retry after that works from the value that
                // CompareExchange handed back, not from a fresh read.
                System.EventHandler eh2 = this.OnOnCGPUnwarn;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPUnwarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            // Unsubscribing a handler that was added twice removes only the last occurrence, so
            // one call leaves one copy still subscribed.
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPUnwarn;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPUnwarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnCGPDisconnect; the accessors never raise the event
        /// themselves.
        /// </summary>
        public event System.EventHandler OnCGPDisconnect {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPDisconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // Only a successful swap, where the returned value is the snapshot by
                    // reference, ends the loop and publishes the new list.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPDisconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            // Removal retries in the same way, so a handler added by another thread during the
            // removal is kept.
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPDisconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPDisconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnCGPReconnect.
        /// </summary>
        public event System.EventHandler OnCGPReconnect {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPReconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // A failed swap leaves the field as the other thread set it; nothing is
                    // written until a retry succeeds.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPReconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPReconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPReconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnACRReconnected.
        /// </summary>
        public event System.EventHandler OnACRReconnected {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnected;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // Each attempt builds a new list from the latest snapshot, so an attempt that
                    // loses a race is simply discarded.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnected, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            // Removal from a null list stays null, so the swap of null for null succeeds at once
            // and the loop ends after one pass.
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnected;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnected, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnACRReconnectFailed.
        /// </summary>
        public event System.EventHandler OnACRReconnectFailed {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnectFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // Subscribing a null handler leaves the list as it was; the swap then writes
                    // the same reference back.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnectFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnectFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnectFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnNewDesktopInfo, with plain System.EventHandler handlers.
        /// </summary>
        public event System.EventHandler OnNewDesktopInfo {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnNewDesktopInfo;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnNewDesktopInfo, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnNewDesktopInfo;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnNewDesktopInfo, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnACRReconnecting.
        /// </summary>
        public event System.EventHandler OnACRReconnecting {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnecting;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // The retry loop has no bound and spins only while other threads keep changing
                    // the same field.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnecting, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnecting;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnecting, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// The only event here with its own delegate type,
        /// _IICAClientEvents_OnLeaseLaunchEventEventHandler; it uses the same compare-and-swap loop
        /// on OnOnLeaseLaunchEvent.
        /// </summary>
        public event _IICAClientEvents_OnLeaseLaunchEventEventHandler OnLeaseLaunchEvent {
            add {
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh;
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh2 = this.OnOnLeaseLaunchEvent;
                do {
                    eh = eh2;
                    // The cast back is needed because Delegate.Combine returns the base Delegate
                    // type; both operands share the event's delegate type, so the combined list
                    // does too.
                    _IICAClientEvents_OnLeaseLaunchEventEventHandler eh3 = ((_IICAClientEvents_OnLeaseLaunchEventEventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchEvent, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh;
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh2 = this.OnOnLeaseLaunchEvent;
                do {
                    eh = eh2;
                    // Remove also returns a plain Delegate, cast back to the event's type before
                    // the swap.
                    _IICAClientEvents_OnLeaseLaunchEventEventHandler eh3 = ((_IICAClientEvents_OnLeaseLaunchEventEventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchEvent, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same pattern, backed by OnOnLeaseLaunchFailed; unlike OnLeaseLaunchEvent, its handlers
        /// take the plain EventHandler signature.
        /// </summary>
        public event System.EventHandler OnLeaseLaunchFailed {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnLeaseLaunchFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnLeaseLaunchFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }

        
        /// <summary>
        /// Each wrapper is virtual, so a subclass can override it to intercept or log the call
        /// before or instead of forwarding to ocx.
        /// </summary>
        public virtual bool IsPassThrough()
        {
            // While ocx is null the call fails here, before any argument is looked at or
            // forwarded.
            if ((this.ocx == null))
            {
                // The method name and MethodInvoke passed to the exception identify which call was
                // made while ocx was null.
                throw new AxHost.InvalidActiveXStateException("IsPassThrough", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsPassThrough();
            return ret;
        }
        
        /// <summary>
        /// All four arguments are ints and are forwarded as given; bSingleMonitor is an int, not a
        /// bool, so callers pass a number for it.
        /// </summary>
        public virtual int SetSessionSize(int depth, int hDesiredHres, int hDesiredVres, int bSingleMonitor)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int result is returned as received; the wrapper doesn't turn any value into an
            // exception.
            int ret = this.ocx.SetSessionSize(depth, hDesiredHres, hDesiredVres, bSingleMonitor);
            return ret;
        }
        
        /// <summary>
        /// Unlike the other handle getters below, which return int, this one returns a long exactly
        /// as ocx gives it.
        /// </summary>
        public virtual long GetEngineWndHandle()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetEngineWndHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            long ret = this.ocx.GetEngineWndHandle();
            return ret;
        }
        
        /// <summary>
        /// Both names are forwarded unchanged, and the bool result is returned without
        /// interpretation.
        /// </summary>
        public virtual bool CreateChannelComms(string channelName, string pipeName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateChannelComms", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.CreateChannelComms(channelName, pipeName);
            return ret;
        }
        
        /// <summary>
        /// Returns the control's int result as received; any sessions it finds are not kept by this
        /// wrapper.
        /// </summary>
        public virtual int EnumerateCCMSessions()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnumerateCCMSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.EnumerateCCMSessions();
            return ret;
        }
        
        /// <summary>
        /// bReserved is forwarded as given; the wrapper doesn't read it.
        /// </summary>
        public virtual void StartMonitoringCCMSession(string ccmSessionID, bool bReserved)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StartMonitoringCCMSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartMonitoringCCMSession(ccmSessionID, bReserved);
        }
        
        /// <summary>
        /// Takes only the session ID that was passed when monitoring started; the wrapper keeps no
        /// record of which IDs are being monitored.
        /// </summary>
        public virtual void StopMonitoringCCMSession(string ccmSessionID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StopMonitoringCCMSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopMonitoringCCMSession(ccmSessionID);
        }
        
        /// <summary>
        /// The security getters and setters come in pairs for CDM, audio input, Flash and TWAIN;
        /// each getter returns the int unchanged and each setter forwards the int unchanged.
        /// </summary>
        public virtual int GetCDMSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCDMSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetCDMSecuritySettings();
            return ret;
        }
        
        /// <summary>
        /// No range check is made on secSetting; any int reaches the control.
        /// </summary>
        public virtual void SetCDMSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCDMSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCDMSecuritySettings(secSetting);
        }
        
        /// <summary>
        /// Same pass-through as GetCDMSecuritySettings, for the audio-in setting.
        /// </summary>
        public virtual int GetAudioInSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetAudioInSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetAudioInSecuritySettings();
            return ret;
        }
        
        /// <summary>
        /// Forwards secSetting as given, with no check, like the CDM setter.
        /// </summary>
        public virtual void SetAudioInSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetAudioInSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAudioInSecuritySettings(secSetting);
        }
        
        /// <summary>
        /// Same pass-through getter, for the Flash setting.
        /// </summary>
        public virtual int GetFlashSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetFlashSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetFlashSecuritySettings();
            return ret;
        }
        
        /// <summary>
        /// Forwards secSetting as given, with no check.
        /// </summary>
        public virtual void SetFlashSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetFlashSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFlashSecuritySettings(secSetting);
        }
        
        /// <summary>
        /// Same pass-through getter, for the TWAIN setting.
        /// </summary>
        public virtual int GetTWAINSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetTWAINSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetTWAINSecuritySettings();
            return ret;
        }
        
        /// <summary>
        /// Forwards secSetting as given, with no check.
        /// </summary>
        public virtual void SetTWAINSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetTWAINSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetTWAINSecuritySettings(secSetting);
        }
        
        /// <summary>
        /// Returns the WFICALib.RECONNECT_SETTING_DATA value that ocx gives back, without reading
        /// any of its members.
        /// </summary>
        public virtual WFICALib.RECONNECT_SETTING_DATA GetReconnectSettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetReconnectSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.RECONNECT_SETTING_DATA ret = this.ocx.GetReconnectSettings();
            return ret;
        }
        
        /// <summary>
        /// Takes the content of an ICA file as a string, unlike LoadIcaFile below, which takes a
        /// file name.
        /// </summary>
        public virtual void SendIcaFileContent(string fileContent)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendIcaFileContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendIcaFileContent(fileContent);
        }
        
        /// <summary>
        /// Takes launch properties as a JSON string and forwards it without parsing or validating
        /// it.
        /// </summary>
        public virtual void LaunchLease(string launchPropertiesJSON)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LaunchLease", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LaunchLease(launchPropertiesJSON);
        }
        
        /// <summary>
        /// Takes the name of a file of JSON launch properties; the wrapper doesn't open or check
        /// the file.
        /// </summary>
        public virtual void LaunchLeaseFile(string launchPropertiesJSONFile)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LaunchLeaseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LaunchLeaseFile(launchPropertiesJSONFile);
        }

        /// <summary>
        /// DisconnectSessions, LogoffSessions, SetSessionGroupId and GetSessionGroupCount all take
        /// the same group ID string and forward it unchanged.
        /// </summary>
        public virtual int DisconnectSessions(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DisconnectSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.DisconnectSessions(pGroupId);
            return ret;
        }
        
        /// <summary>
        /// Returns the int result as given; no error is raised for a nonzero value.
        /// </summary>
        public virtual int LogoffSessions(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LogoffSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.LogoffSessions(pGroupId);
            return ret;
        }
        
        /// <summary>
        /// Forwards the group ID unchanged and returns the control's int result.
        /// </summary>
        public virtual int SetSessionGroupId(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionGroupId", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SetSessionGroupId(pGroupId);
            return ret;
        }
        
        /// <summary>
        /// Session handles are plain ints here; GetSessionHandle, GetSessionHandleByIndex and
        /// SwitchSession pass them through without mapping them to anything.
        /// </summary>
        public virtual int GetSessionHandle()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionHandle();
            return ret;
        }
        
        /// <summary>
        /// hSession is forwarded as given, so a handle from GetSessionHandle or
        /// GetSessionHandleByIndex reaches the control unchanged.
        /// </summary>
        public virtual int SwitchSession(int hSession)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SwitchSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SwitchSession(hSession);
            return ret;
        }
        
        /// <summary>
        /// The count is read from the control on every call and not cached, so it can differ
        /// between calls.
        /// </summary>
        public virtual int GetSessionCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionCount();
            return ret;
        }
        
        /// <summary>
        /// index is forwarded with no bounds check against GetSessionCount.
        /// </summary>
        public virtual int GetSessionHandleByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionHandleByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionHandleByIndex(index);
            return ret;
        }
        
        /// <summary>
        /// Returns the control's count for the given group ID as received.
        /// </summary>
        public virtual int GetSessionGroupCount(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionGroupCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionGroupCount(pGroupId);
            return ret;
        }

        /// <summary>
        /// Like every other wrapper here, it throws rather than doing nothing when ocx is null.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// ClearProps and ResetProps are separate calls forwarded to separate ocx methods; the
        /// wrapper adds no behaviour to tell them apart.
        /// </summary>
        public virtual void ClearProps()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearProps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearProps();
        }
        
        /// <summary>
        /// Property access comes in two forms, by name and by index; the index-based calls take an
        /// int position and the count comes from this method.
        /// </summary>
        public virtual int GetPropCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetPropCount();
            return ret;
        }
        
        /// <summary>
        /// Deletes by name; the name is forwarded as given.
        /// </summary>
        public virtual void DeleteProp(string name)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteProp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteProp(name);
        }
        
        /// <summary>
        /// index is forwarded with no bounds check against GetPropCount.
        /// </summary>
        public virtual void DeletePropByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeletePropByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeletePropByIndex(index);
        }
        
        /// <summary>
        /// Returns the name string as received, for use with the by-name calls.
        /// </summary>
        public virtual string GetPropNameByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropNameByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropNameByIndex(index);
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.ResetProps with no arguments.
        /// </summary>
        public virtual void ResetProps()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetProps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetProps();
        }
        
        /// <summary>
        /// Both name and value are strings; no conversion or quoting is done before forwarding.
        /// </summary>
        public virtual void SetProp(string name, string value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetProp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetProp(name, value);
        }
        
        /// <summary>
        /// Returns the control's string for the name as received, without checking for a missing
        /// property.
        /// </summary>
        public virtual string GetPropValue(string name)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropValue(name);
            return ret;
        }
        
        /// <summary>
        /// index is forwarded unchanged, with no check against GetPropCount.
        /// </summary>
        public virtual string GetPropValueByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropValueByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropValueByIndex(index);
            return ret;
        }
        
        /// <summary>
        /// Connect, Disconnect and Logoff take no arguments and return nothing, so any failure
        /// shows up only through ocx or the control's events and error getters.
        /// </summary>
        public virtual void Connect()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Connect();
        }
        
        /// <summary>
        /// Forwards to ocx.Disconnect with no arguments.
        /// </summary>
        public virtual void Disconnect()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }
        
        /// <summary>
        /// Forwards to ocx.Logoff with no arguments.
        /// </summary>
        public virtual void Logoff()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Logoff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Logoff();
        }
        
        /// <summary>
        /// Takes a file name, unlike SendIcaFileContent, which takes the file's content.
        /// </summary>
        public virtual void LoadIcaFile(string file)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadIcaFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadIcaFile(file);
        }
        
        /// <summary>
        /// Both strings are forwarded as given; the wrapper doesn't check that the application name
        /// is non-empty.
        /// </summary>
        public virtual void RunPublishedApplication(string appName, string arguments)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RunPublishedApplication", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunPublishedApplication(appName, arguments);
        }
        
        /// <summary>
        /// Forwards the WFICALib.ICASessionEndAction value unchanged.
        /// </summary>
        public virtual void SetSessionEndAction(WFICALib.ICASessionEndAction action)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionEndAction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSessionEndAction(action);
        }
        
        /// <summary>
        /// Reads the state from the control on each call; nothing is cached here.
        /// </summary>
        public virtual bool IsConnected()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsConnected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsConnected();
            return ret;
        }
        
        /// <summary>
        /// GetInterfaceVersion and GetClientIdentification return the control's strings unchanged.
        /// </summary>
        public virtual string GetInterfaceVersion()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetInterfaceVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetInterfaceVersion();
            return ret;
        }
        
        /// <summary>
        /// Returns the control's string as received.
        /// </summary>
        public virtual string GetClientIdentification()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetClientIdentification", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetClientIdentification();
            return ret;
        }
        
        /// <summary>
        /// The WFICALib.ICASessionString value selects which string the control returns; the
        /// wrapper forwards it unchanged.
        /// </summary>
        public virtual string GetSessionString(WFICALib.ICASessionString index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetSessionString(index);
            return ret;
        }
        
        /// <summary>
        /// Like GetSessionString, a WFICALib enum picks the value; the int counter comes back as
        /// received.
        /// </summary>
        public virtual int GetSessionCounter(WFICALib.ICASessionCounter index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionCounter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionCounter(index);
            return ret;
        }
        
        /// <summary>
        /// Returns the WFICALib.ICAEvent value from the control as given.
        /// </summary>
        public virtual WFICALib.ICAEvent GetNotificationReason()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNotificationReason", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ICAEvent ret = this.ocx.GetNotificationReason();
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.Startup with no arguments and returns nothing.
        /// </summary>
        public virtual void Startup()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Startup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Startup();
        }
        
        /// <summary>
        /// GetLastError and GetLastClientError are separate ocx calls; each returns its int
        /// unchanged.
        /// </summary>
        public virtual int GetLastError()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLastError", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetLastError();
            return ret;
        }
        
        /// <summary>
        /// Returns the control's int as received.
        /// </summary>
        public virtual int GetLastClientError()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLastClientError", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetLastClientError();
            return ret;
        }
        
        /// <summary>
        /// The Scale calls all return the control's int result without turning it into an
        /// exception, so callers read success or failure from the value.
        /// </summary>
        public virtual int ScaleEnable()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleEnable();
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.ScaleDisable and returns its int.
        /// </summary>
        public virtual int ScaleDisable()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDisable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDisable();
            return ret;
        }
        
        /// <summary>
        /// ScaleUp and ScaleDown take no step argument; any step size is up to the control.
        /// </summary>
        public virtual int ScaleUp()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleUp();
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.ScaleDown and returns its int.
        /// </summary>
        public virtual int ScaleDown()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDown();
            return ret;
        }
        
        /// <summary>
        /// width and height are forwarded as given, with no check for zero or negative values.
        /// </summary>
        public virtual int ScaleSize(int width, int height)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleSize(width, height);
            return ret;
        }
        
        /// <summary>
        /// percent is forwarded with no range check, so values such as 0 or 1000 reach the control
        /// unchanged.
        /// </summary>
        public virtual int ScalePercent(int percent)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScalePercent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScalePercent(percent);
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.ScaleToFit and returns its int.
        /// </summary>
        public virtual int ScaleToFit()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleToFit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleToFit();
            return ret;
        }
        
        /// <summary>
        /// Forwards to ocx.ScaleDialog and returns its int.
        /// </summary>
        public virtual int ScaleDialog()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDialog();
            return ret;
        }
        
        /// <summary>
        /// All channel names travel in one string; the wrapper doesn't split or check them.
        /// </summary>
        public virtual int CreateChannels(string channelNames)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateChannels", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.CreateChannels(channelNames);
            return ret;
        }
        
        /// <summary>
        /// dataSize is passed exactly as the caller gives it and is not derived from data, so the
        /// caller must supply a size that matches the data sent; dataType is forwarded unchanged.
        /// </summary>
        public virtual int SendChannelData(string channelName, string data, int dataSize, WFICALib.ICAVCDataType dataType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendChannelData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SendChannelData(channelName, data, dataSize, dataType);
            return ret;
        }
        
        /// <summary>
        /// GetChannelCount with GetChannelName, and GetGlobalChannelCount with
        /// GetGlobalChannelName, form two separate count-and-index pairs.
        /// </summary>
        public virtual int GetChannelCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetChannelCount();
            return ret;
        }
        
        /// <summary>
        /// channelIndex is forwarded with no bounds check against GetChannelCount.
        /// </summary>
        public virtual string GetChannelName(int channelIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetChannelName(channelIndex);
            return ret;
        }
        
        /// <summary>
        /// Maps a name to a number by asking the control; nothing is looked up locally.
        /// </summary>
        public virtual int GetChannelNumber(string channelName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetChannelNumber(channelName);
            return ret;
        }
        
        /// <summary>
        /// Counts the global channels, a separate list from the one GetChannelCount reports.
        /// </summary>
        public virtual int GetGlobalChannelCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetGlobalChannelCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetGlobalChannelCount();
            return ret;
        }
        
        /// <summary>
        /// channelIndex is forwarded unchanged, with no check against GetGlobalChannelCount.
        /// </summary>
        public virtual string GetGlobalChannelName(int channelIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetGlobalChannelName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetGlobalChannelName(channelIndex);
            return ret;
        }
    }
}
