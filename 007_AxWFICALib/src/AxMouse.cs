/*
 * Wraps a mouse ActiveX control for Windows Forms. SendMouseDown, SendMouseUp and SendMouseMove
 * pass a button id, modifiers and a position straight to the COM object. Move, button-down,
 * button-up and double-click callbacks from the control go the other way. They arrive at
 * AxMouseEventMulticaster, are packed into argument objects, and reach subscribers through
 * AxMouse's internal Raise methods. AttachInterfaces stores the COM object in ocx, CreateSink uses
 * it to register the multicaster at the control's connection point, and DetachSink removes it.
 * Each event's handler list is held in a private delegate field that its accessors replace without
 * locks.
 */
namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds button state, modifier state and position from a move callback, copied unchanged. The
    /// values are not checked or converted anywhere in this wrapper.
    /// </summary>
    public class _IMouseEvents_OnMoveEvent 
    {
        public int buttonState;
        public int modifierState;
        public int xPos;
        public int yPos;

        public _IMouseEvents_OnMoveEvent(int buttonState, int modifierState, int xPos, int yPos)
        {
            this.buttonState = buttonState;
            this.modifierState = modifierState;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Has the same four fields as the move arguments, but is a distinct type paired with
    /// OnMouseDown handlers.
    /// </summary>
    public class _IMouseEvents_OnMouseDownEvent 
    {
        public int buttonState;
        public int modifierState;
        public int xPos;
        public int yPos;

        public _IMouseEvents_OnMouseDownEvent(int buttonState, int modifierState, int xPos, int yPos)
        {
            this.buttonState = buttonState;
            this.modifierState = modifierState;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// Has the same four fields again and is paired with OnMouseUp handlers.
    /// </summary>
    public class _IMouseEvents_OnMouseUpEvent 
    {
        public int buttonState;
        public int modifierState;
        public int xPos;
        public int yPos;

        public _IMouseEvents_OnMouseUpEvent(int buttonState, int modifierState, int xPos, int yPos)
        {
            this.buttonState = buttonState;
            this.modifierState = modifierState;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    /// <summary>
    /// OnMove is the designer's default event. The class id given to the base constructor must
    /// match the one in ClsidAttribute.
    /// </summary>
    [DefaultEvent("OnMove")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{901591f7-7aca-477a-9119-c75198e74f72}")]
    public class AxMouse : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds. Each Send method checks it first and throws while
        /// it is null.
        /// </summary>
        private WFICALib.IMouse ocx;
        private AxMouseEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only when CreateSink registers the sink; DetachSink calls Disconnect on it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// There is one delegate field per event, and null means no subscribers. The accessors
        /// replace the whole delegate rather than changing it, so a Raise call works on whichever
        /// list it read.
        /// </summary>
        private _IMouseEvents_OnMoveEventHandler onMoveHandler;
        private _IMouseEvents_OnMouseDownEventHandler onMouseDownHandler;
        private _IMouseEvents_OnMouseUpEventHandler onMouseUpHandler;
        /// <summary>
        /// Plain EventHandler, because the double-click callback brings no values.
        /// </summary>
        private EventHandler onDoubleClickHandler;
    
        public AxMouse() :
            base("901591f7-7aca-477a-9119-c75198e74f72")
        {
        }
    
        public event _IMouseEvents_OnMoveEventHandler OnMove
        {
            add
            {
                _IMouseEvents_OnMoveEventHandler evt;
                _IMouseEvents_OnMoveEventHandler e;

                e = onMoveHandler;
                // This is a lock-free add. It builds a combined list from a snapshot and stores it
                // only if onMoveHandler still holds that snapshot. If another thread changed the
                // field first, CompareExchange returns the newer list and the loop repeats with
                // it. Example: the field holds A while threads add B and C; one thread stores A+B,
                // the other gets A+B back, rebuilds A+B+C and succeeds next pass.
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMoveEventHandler updated = (_IMouseEvents_OnMoveEventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMoveHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                _IMouseEvents_OnMoveEventHandler evt;
                _IMouseEvents_OnMoveEventHandler e;

                e = onMoveHandler;
                // Remove follows the same retry loop. Delegate.Remove drops the last matching
                // occurrence and returns the list unchanged when value is not in it.
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMoveEventHandler updated = (_IMouseEvents_OnMoveEventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMoveHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        public event _IMouseEvents_OnMouseDownEventHandler OnMouseDown
        {
            add
            {
                _IMouseEvents_OnMouseDownEventHandler evt;
                _IMouseEvents_OnMouseDownEventHandler e;

                e = onMouseDownHandler;
                // Same retry loop as OnMove, applied to onMouseDownHandler; only the field being
                // swapped differs.
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMouseDownEventHandler updated = (_IMouseEvents_OnMouseDownEventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMouseDownHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                _IMouseEvents_OnMouseDownEventHandler evt;
                _IMouseEvents_OnMouseDownEventHandler e;

                e = onMouseDownHandler;
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMouseDownEventHandler updated = (_IMouseEvents_OnMouseDownEventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMouseDownHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        public event _IMouseEvents_OnMouseUpEventHandler OnMouseUp
        {
            add
            {
                _IMouseEvents_OnMouseUpEventHandler evt;
                _IMouseEvents_OnMouseUpEventHandler e;

                e = onMouseUpHandler;
                // Same pattern for onMouseUpHandler. Combine with a null snapshot returns value
                // itself, so the first subscriber becomes the whole list.
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMouseUpEventHandler updated = (_IMouseEvents_OnMouseUpEventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMouseUpHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                _IMouseEvents_OnMouseUpEventHandler evt;
                _IMouseEvents_OnMouseUpEventHandler e;

                e = onMouseUpHandler;
                do 
                {
                    evt = e;
                    _IMouseEvents_OnMouseUpEventHandler updated = (_IMouseEvents_OnMouseUpEventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onMouseUpHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        public event EventHandler OnDoubleClick
        {
            add
            {
                EventHandler evt;
                EventHandler e;

                e = onDoubleClickHandler;
                // Same pattern for onDoubleClickHandler. Adding the same handler twice stores it
                // twice, so it then runs twice per double-click.
                do 
                {
                    evt = e;
                    EventHandler updated = (EventHandler) System.Delegate.Combine(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onDoubleClickHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }

            remove
            {
                EventHandler evt;
                EventHandler e;

                e = onDoubleClickHandler;
                // Removing the only handler leaves the field null, which RaiseOnOnDoubleClick
                // treats as no subscribers.
                do 
                {
                    evt = e;
                    EventHandler updated = (EventHandler) System.Delegate.Remove(evt, value);
                    e = System.Threading.Interlocked.CompareExchange(ref onDoubleClickHandler, updated, evt);
                }
                while(!ReferenceEquals(e, evt));
            }
        }
    
        /// <summary>
        /// Sends a mouse down event to the remote server.  This is used to invoke a mouse down event
        /// regardless of whether or not the mouse is actually inside the ActiveX control.
        /// </summary>
        public virtual void SendMouseDown(int buttonId, int modifiers, int xPos, int yPos)
        {
            // ocx is null before the control is created or when the cast in AttachInterfaces
            // failed. The call then throws InvalidActiveXStateException naming this method instead
            // of reaching the COM object.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendMouseDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The arguments go to the COM object exactly as given; no range or button checks are
            // made here.
            ocx.SendMouseDown(buttonId, modifiers, xPos, yPos);
        }
    
        /// <summary>
        /// Sends a mouse up event to the remote server.  This is used to invoke a mouse up event
        /// regardless of whether or not the mouse is actually inside the ActiveX control.
        /// </summary>
        public virtual void SendMouseUp(int buttonId, int modifiers, int xPos, int yPos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendMouseUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SendMouseUp(buttonId, modifiers, xPos, yPos);
        }
    
        /// <summary>
        /// Sends a mouse move event to the remote server.  This is used to invoke a mouse move event
        /// regardless of whether or not the mouse is actually inside the ActiveX control.
        /// </summary>
        public virtual void SendMouseMove(int buttonId, int modifiers, int xPos, int yPos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendMouseMove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This sends movement to the control and raises no local event itself; only a callback
            // from the control through the multicaster reaches OnMove handlers.
            ocx.SendMouseMove(buttonId, modifiers, xPos, yPos);
        }
    
        protected override void CreateSink()
        {
            try 
            {
                eventMulticaster = new AxMouseEventMulticaster(this);
                // Registers the multicaster for _IMouseEvents on ocx, so this depends on
                // AttachInterfaces having set ocx. If registration throws, cookie is not assigned
                // and no mouse events reach the handlers.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(WFICALib._IMouseEvents));
            }
            catch (System.Exception)
            {
            }
        }
    
        protected override void DetachSink()
        {
            try 
            {
                // Unregisters the sink so the control stops calling the multicaster. Any exception
                // here is swallowed.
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
                // If the object from GetOcx does not implement IMouse, the cast throws, the catch
                // swallows it, and ocx stays null.
                ocx = (WFICALib.IMouse) this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
    
        internal void RaiseOnOnMove(object sender, _IMouseEvents_OnMoveEvent e)
        {
            // Called only by the multicaster. With no subscribers the event is dropped.
            if (onMoveHandler != null) onMoveHandler(sender, e);
        }
    
        internal void RaiseOnOnMouseDown(object sender, _IMouseEvents_OnMouseDownEvent e)
        {
            if (onMouseDownHandler != null) onMouseDownHandler(sender, e);
        }
    
        internal void RaiseOnOnMouseUp(object sender, _IMouseEvents_OnMouseUpEvent e)
        {
            if (onMouseUpHandler != null) onMouseUpHandler(sender, e);
        }
    
        internal void RaiseOnOnDoubleClick(object sender, EventArgs e)
        {
            // Receives the EventArgs the multicaster creates for each double-click.
            if (onDoubleClickHandler != null) onDoubleClickHandler(sender, e);
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the control reaches
    /// this object only through _IMouseEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMouseEventMulticaster : WFICALib._IMouseEvents
    {
        private AxMouse parent;

        public AxMouseEventMulticaster(AxMouse parent)
        {
            this.parent = parent;
        }
    
        /// <summary>
        /// This event is fired when the mouse moves over the surface of the control.  This is crucial in conveying any mouse
        /// motions over the control's surface.
        /// </summary>
        public virtual void OnMove(int buttonState, int modifierState, int xPos, int yPos)
        {
            // Packs the four callback values into a new argument object for each call. It forwards
            // them with the AxMouse control as sender, not this sink.
            _IMouseEvents_OnMoveEvent e = new _IMouseEvents_OnMoveEvent(buttonState, modifierState, xPos, yPos);
            parent.RaiseOnOnMove(parent, e);
        }
    
        /// <summary>
        /// This event is fired when the user's mouse is over the surface of the ActiveX control and a mouse button is pressed
        /// down.
        /// </summary>
        public virtual void OnMouseDown(int buttonState, int modifierState, int xPos, int yPos)
        {
            _IMouseEvents_OnMouseDownEvent e = new _IMouseEvents_OnMouseDownEvent(buttonState, modifierState, xPos, yPos);
            parent.RaiseOnOnMouseDown(parent, e);
        }
    
        /// <summary>
        /// This event is fired when the user's mouse is over the surface of the ActiveX control and a specific mouse button is
        /// released.
        /// </summary>
        public virtual void OnMouseUp(int buttonState, int modifierState, int xPos, int yPos)
        {
            _IMouseEvents_OnMouseUpEvent e = new _IMouseEvents_OnMouseUpEvent(buttonState, modifierState, xPos, yPos);
            parent.RaiseOnOnMouseUp(parent, e);
        }
    
        /// <summary>
        /// This event is fired when the user's mouse double-clicks the control.
        /// </summary>
        public virtual void OnDoubleClick()
        {
            // A new EventArgs is made on every call even though it carries no data.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDoubleClick(parent, e);
        }
    }
}
