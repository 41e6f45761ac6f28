/*
 * Wraps a keyboard ActiveX control for Windows Forms in two directions. SendKeyDown and SendKeyUp
 * forward key ids to the COM object. Callbacks from the control arrive at
 * AxKeyboardEventMulticaster, which packs them into argument objects and passes them to
 * AxKeyboard's Raise methods. CreateSink registers the multicaster using the ocx that
 * AttachInterfaces stored, and DetachSink undoes that registration.
 */
namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Carries the key id and modifier state of a key-up callback unchanged to OnKeyUp handlers;
    /// the key-down class below has the same two fields.
    /// </summary>
    public class _IKeyboardEvents_OnKeyUpEvent 
    {
        public int keyId;
        public int modifierState;

        public _IKeyboardEvents_OnKeyUpEvent(int keyId, int modifierState)
        {
            this.keyId = keyId;
            this.modifierState = modifierState;
        }
    }

    public class _IKeyboardEvents_OnKeyDownEvent 
    {
        public int keyId;
        public int modifierState;

        public _IKeyboardEvents_OnKeyDownEvent(int keyId, int modifierState)
        {
            this.keyId = keyId;
            this.modifierState = modifierState;
        }
    }
    
    /// <summary>
    /// DefaultEvent makes the designer choose OnKeyUp when it generates a handler. The class id
    /// passed to the base constructor must match the one in ClsidAttribute.
    /// </summary>
    [DefaultEvent("OnKeyUp")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{b5d6ed13-edaa-4c2c-b2e2-26fd9bc1c710}")]
    public class AxKeyboard : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; SendKeyDown and SendKeyUp throw while it is null.
        /// </summary>
        private WFICALib.IKeyboard ocx;
        private AxKeyboardEventMulticaster eventMulticaster;
        /// <summary>
        /// Returned by the connection point registration in CreateSink; DetachSink calls Disconnect
        /// on it to stop callbacks.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        private _IKeyboardEvents_OnKeyUpEventHandler onKeyUpHandler;
        private _IKeyboardEvents_OnKeyDownEventHandler onKeyDownHandler;
    
        public AxKeyboard() :
            base("b5d6ed13-edaa-4c2c-b2e2-26fd9bc1c710")
        {
        }
    
        public event _IKeyboardEvents_OnKeyUpEventHandler OnKeyUp
        {
            add
            {
                _IKeyboardEvents_OnKeyUpEventHandler evt;
                _IKeyboardEvents_OnKeyUpEventHandler e;

                e = onKeyUpHandler;
                // This is a lock-free add. It combines a snapshot with value and publishes the
                // result only if the field still holds that snapshot; otherwise CompareExchange
                // returns the newer list and the loop retries. Example: the field holds A and two
                // threads add B and C; one stores A+B, and the other gets A+B back, rebuilds A+B+C
                // and succeeds on its second pass.
                do 
                {
                    evt = e;
                    _IKeyboardEvents_OnKeyUpEventHandler updated = (_IKeyboardEvents_OnKeyUpEventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onKeyUpHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                _IKeyboardEvents_OnKeyUpEventHandler evt;
                _IKeyboardEvents_OnKeyUpEventHandler e;

                e = onKeyUpHandler;
                // Remove uses the same retry loop. Delegate.Remove drops the last matching
                // occurrence, leaves the list unchanged if value is absent, and yields null once
                // the last handler is gone.
                do 
                {
                    evt = e;
                    _IKeyboardEvents_OnKeyUpEventHandler updated = (_IKeyboardEvents_OnKeyUpEventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onKeyUpHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        public event _IKeyboardEvents_OnKeyDownEventHandler OnKeyDown
        {
            add
            {
                _IKeyboardEvents_OnKeyDownEventHandler evt;
                _IKeyboardEvents_OnKeyDownEventHandler e;

                e = onKeyDownHandler;
                do 
                {
                    evt = e;
                    _IKeyboardEvents_OnKeyDownEventHandler updated = (_IKeyboardEvents_OnKeyDownEventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onKeyDownHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                _IKeyboardEvents_OnKeyDownEventHandler evt;
                _IKeyboardEvents_OnKeyDownEventHandler e;

                e = onKeyDownHandler;
                do 
                {
                    evt = e;
                    _IKeyboardEvents_OnKeyDownEventHandler updated = (_IKeyboardEvents_OnKeyDownEventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onKeyDownHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        /// <summary>
        /// Sends a key down event to the remote server.  This is used to invoke a key down event
        /// regardless of whether or not the keyboard is actually inside the ActiveX control.
        /// </summary>
        public virtual void SendKeyDown(int keyId)
        {
            // ocx is null before the control exists or if the cast in AttachInterfaces failed, so
            // the call throws instead of reaching the COM object.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendKeyDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SendKeyDown(keyId);
        }
    
        /// <summary>
        /// Sends a key up event to the remote server.  This is used to invoke a key up event
        /// regardless of whether or not the keyboard is actually inside the ActiveX control.
        /// </summary>
        public virtual void SendKeyUp(int keyId)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendKeyUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SendKeyUp(keyId);
        }
    
        protected override void CreateSink()
        {
            try 
            {
                eventMulticaster = new AxKeyboardEventMulticaster(this);
                // Registers the multicaster for _IKeyboardEvents on ocx, so this needs ocx already
                // set. If registration throws, cookie is not assigned and no key events reach the
                // handlers.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(WFICALib._IKeyboardEvents));
            }
            catch (System.Exception)
            {
            }
        }
    
        protected override void DetachSink()
        {
            try 
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
    
        protected override void AttachInterfaces()
        {
            try 
            {
                // If the object from GetOcx does not implement IKeyboard, the cast throws, the
                // catch swallows it, and ocx stays null.
                ocx = (WFICALib.IKeyboard) this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
    
        internal void RaiseOnOnKeyUp(object sender, _IKeyboardEvents_OnKeyUpEvent e)
        {
            if (onKeyUpHandler != null) onKeyUpHandler(sender, e);
        }
    
        internal void RaiseOnOnKeyDown(object sender, _IKeyboardEvents_OnKeyDownEvent e)
        {
            if (onKeyDownHandler != null) onKeyDownHandler(sender, e);
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the control sees
    /// this object only through _IKeyboardEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxKeyboardEventMulticaster : WFICALib._IKeyboardEvents
    {
        private AxKeyboard parent;

        public AxKeyboardEventMulticaster(AxKeyboard parent)
        {
            this.parent = parent;
        }
    
        /// <summary>
        /// The sender passed on is the AxKeyboard control, not this sink, so handlers see which
        /// control raised the key event.
        /// </summary>
        public virtual void OnKeyUp(int keyId, int modifierState)
        {
            _IKeyboardEvents_OnKeyUpEvent e = new _IKeyboardEvents_OnKeyUpEvent(keyId, modifierState);
            parent.RaiseOnOnKeyUp(parent, e);
        }
    
        public virtual void OnKeyDown(int keyId, int modifierState)
        {
            _IKeyboardEvents_OnKeyDownEvent e = new _IKeyboardEvents_OnKeyDownEvent(keyId, modifierState);
            parent.RaiseOnOnKeyDown(parent, e);
        }
    }
}
