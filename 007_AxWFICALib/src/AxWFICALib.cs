/*
 * Wraps COM ActiveX objects from the WFICALib type library as Windows Forms AxHost controls, and
 * defines the event-argument classes and delegates their events use. Every forwarding member
 * checks the private ocx field, which only AttachInterfaces assigns. If ocx is null, the member
 * throws InvalidActiveXStateException; otherwise it passes its arguments to the COM object and
 * returns the result unchanged. Events travel from the COM connection point into a multicaster
 * class that implements the event interface. The multicaster builds an args object and calls the
 * parent control's internal Raise method, which invokes the public event. CreateSink registers
 * that multicaster through a ConnectionPointCookie, and DetachSink disconnects it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AxWFICALib
{
	// ***************************************************************************
	// Module: AxWFICALib
	// File: AxWFICALib.cs
	// ***************************************************************************

	public partial class AxICAClient : AxHost
	{
		/// <summary>
		/// Forwards channelName to the COM method and returns its int unchanged. Like every wrapper
		/// here, it first tests ocx, which stays null until AttachInterfaces succeeds. A call made
		/// before then throws InvalidActiveXStateException carrying the member name and
		/// MethodInvoke, rather than a NullReferenceException from inside the call.
		/// </summary>
		public virtual int GetGlobalChannelNumber(string channelName)
		{
			if ((ocx == null))
			{
				// The string must match the member it sits in, because the exception reports it as
				// the member that was invoked too early. Copying a wrapper without updating this
				// name would point the report at the wrong method.
				throw new AxHost.InvalidActiveXStateException("GetGlobalChannelNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// channelName is not checked here. A null or unknown name reaches the COM method as
			// given, and whatever int comes back, including any error value, goes straight to the
			// caller.
			int retVal = this.ocx.GetGlobalChannelNumber(channelName);
			return retVal;
		}
		
		/// <summary>
		/// GetMaxChannelCount, GetMaxChannelWrite and GetMaxChannelRead take no arguments and only
		/// relay the control's values. Nothing is cached, so each call goes into the COM object
		/// again.
		/// </summary>
		public virtual int GetMaxChannelCount()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetMaxChannelCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetMaxChannelCount();
			return retVal;
		}
		
		public virtual int GetMaxChannelWrite()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetMaxChannelWrite", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetMaxChannelWrite();
			return retVal;
		}
		
		public virtual int GetMaxChannelRead()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetMaxChannelRead", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetMaxChannelRead();
			return retVal;
		}
		
		/// <summary>
		/// flags is sent as a raw int with no masking or range check. GetChannelFlags reads back
		/// through the same channelName key, and both return the COM int unchanged.
		/// </summary>
		public virtual int SetChannelFlags(string channelName, int flags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("SetChannelFlags", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.SetChannelFlags(channelName, flags);
			return retVal;
		}
		
		public virtual int GetChannelFlags(string channelName)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetChannelFlags", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetChannelFlags(channelName);
			return retVal;
		}
		
		/// <summary>
		/// The size comes from the COM control at the moment of the call. Nothing ties it to a
		/// later GetChannelData call, so the two values can describe different moments.
		/// </summary>
		public virtual int GetChannelDataSize(string channelName)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetChannelDataSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetChannelDataSize(channelName);
			return retVal;
		}
		
		/// <summary>
		/// Returns the COM enum value as is. The result has the same WFICALib.ICAVCDataType type
		/// that GetChannelData takes as its dataType argument.
		/// </summary>
		public virtual WFICALib.ICAVCDataType GetChannelDataType(string channelName)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetChannelDataType", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			WFICALib.ICAVCDataType retVal = this.ocx.GetChannelDataType(channelName);
			return retVal;
		}
		
		/// <summary>
		/// Both arguments are forwarded unchanged. The returned string comes straight from the COM
		/// method, so a null or empty result is whatever the control produced.
		/// </summary>
		public virtual string GetChannelData(string channelName, WFICALib.ICAVCDataType dataType)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetChannelData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetChannelData(channelName, dataType);
			return retVal;
		}
		
		/// <summary>
		/// EnumerateServers, EnumerateApplications and EnumerateFarms each return the COM method's
		/// int without interpreting it. This wrapper neither stores nor tracks the value.
		/// </summary>
		public virtual int EnumerateServers()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnumerateServers", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnumerateServers();
			return retVal;
		}
		
		public virtual int EnumerateApplications()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnumerateApplications", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnumerateApplications();
			return retVal;
		}

		public virtual int EnumerateFarms()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnumerateFarms", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnumerateFarms();
			return retVal;
		}

		/// <summary>
		/// hndEnum is forwarded untouched. The class keeps no record of open enumerations, so
		/// pairing each one with CloseEnumHandle is up to the caller.
		/// </summary>
		public virtual int GetEnumNameCount(int hndEnum)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetEnumNameCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetEnumNameCount(hndEnum);
			return retVal;
		}
		
		/// <summary>
		/// hndIndex is not compared with GetEnumNameCount here. Any index, whether negative or too
		/// large, goes to the COM method, and its result or error is what the caller sees.
		/// </summary>
		public virtual string GetEnumNameByIndex(int hndEnum, int hndIndex)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetEnumNameByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetEnumNameByIndex(hndEnum, hndIndex);
			return retVal;
		}
		
		/// <summary>
		/// Forwards hndEnum only. Nothing in this class stops the same value being closed twice or
		/// passed to GetEnumNameByIndex afterwards; all handle bookkeeping sits inside the COM
		/// control.
		/// </summary>
		public virtual int CloseEnumHandle(int hndEnum)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("CloseEnumHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.CloseEnumHandle(hndEnum);
			return retVal;
		}
		
		/// <summary>
		/// The geometry getters for width, height and X and Y position each take a
		/// WFICALib.ICAWindowType selector and a wndFlags int, and pass both straight through. They
		/// do not read or update the Size or Location of this AxHost.
		/// </summary>
		public virtual int GetWindowWidth(WFICALib.ICAWindowType wndType, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetWindowWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetWindowWidth(wndType, wndFlags);
			return retVal;
		}
		
		public virtual int GetWindowHeight(WFICALib.ICAWindowType wndType, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetWindowHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetWindowHeight(wndType, wndFlags);
			return retVal;
		}

		/// <summary>
		/// The COM call gets width and then height before wndFlags, in exactly this order. Swapping
		/// them at a call site compiles without complaint and sizes the wrong dimension.
		/// </summary>
		public virtual int SetWindowSize(WFICALib.ICAWindowType wndType, int width, int height, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("SetWindowSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.SetWindowSize(wndType, width, height, wndFlags);
			return retVal;
		}
		
		public virtual int GetWindowXPosition(WFICALib.ICAWindowType wndType, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetWindowXPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetWindowXPosition(wndType, wndFlags);
			return retVal;
		}
		
		public virtual int GetWindowYPosition(WFICALib.ICAWindowType wndType, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetWindowYPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetWindowYPosition(wndType, wndFlags);
			return retVal;
		}
		
		/// <summary>
		/// xPos and yPos are forwarded without clamping to any screen or session bounds. The int
		/// result is the COM return value.
		/// </summary>
		public virtual int SetWindowPosition(WFICALib.ICAWindowType wndType, int xPos, int yPos, int wndFlags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("SetWindowPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.SetWindowPosition(wndType, xPos, yPos, wndFlags);
			return retVal;
		}
		
		/// <summary>
		/// DisplayWindow and HideWindow pick their target with wndType. The docking, stacking,
		/// minimize, maximize, restore, title-bar, sizing-border, full-screen and focus wrappers
		/// that follow take no selector at all.
		/// </summary>
		public virtual int DisplayWindow(WFICALib.ICAWindowType wndType)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DisplayWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DisplayWindow(wndType);
			return retVal;
		}
		
		public virtual int HideWindow(WFICALib.ICAWindowType wndType)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("HideWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.HideWindow(wndType);
			return retVal;
		}
		
		/// <summary>
		/// UndockWindow and DockWindow only forward the request. IsWindowDocked reads the state
		/// back from the control, and this class keeps no docked flag of its own.
		/// </summary>
		public virtual int UndockWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("UndockWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.UndockWindow();
			return retVal;
		}
		
		public virtual int DockWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DockWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DockWindow();
			return retVal;
		}
		
		public virtual int PlaceWindowOnTop()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("PlaceWindowOnTop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.PlaceWindowOnTop();
			return retVal;
		}
		
		public virtual int PlaceWindowOnBottom()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("PlaceWindowOnBottom", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.PlaceWindowOnBottom();
			return retVal;
		}
		
		/// <summary>
		/// MinimizeWindow, MaximizeWindow and RestoreWindow each make one COM call and return its
		/// int. No state is recorded on the .NET side, so the control's own reports are the only
		/// record of the window state.
		/// </summary>
		public virtual int MinimizeWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("MinimizeWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.MinimizeWindow();
			return retVal;
		}
		
		public virtual int MaximizeWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("MaximizeWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.MaximizeWindow();
			return retVal;
		}
		
		public virtual int RestoreWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("RestoreWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.RestoreWindow();
			return retVal;
		}
		
		/// <summary>
		/// The title-bar and sizing-border wrappers come in show/hide and enable/disable pairs with
		/// no query wrapper. The wrapper does not track which one was called last.
		/// </summary>
		public virtual int ShowTitleBar()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("ShowTitleBar", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.ShowTitleBar();
			return retVal;
		}
		
		public virtual int HideTitleBar()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("HideTitleBar", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.HideTitleBar();
			return retVal;
		}
		
		public virtual int EnableSizingBorder()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnableSizingBorder", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnableSizingBorder();
			return retVal;
		}
		
		public virtual int DisableSizingBorder()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DisableSizingBorder", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DisableSizingBorder();
			return retVal;
		}
		
		public virtual int FullScreenWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("FullScreenWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.FullScreenWindow();
			return retVal;
		}
		
		public virtual int FocusWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("FocusWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.FocusWindow();
			return retVal;
		}
		
		/// <summary>
		/// Returns the COM bool from the moment of the call. The value is not cached between calls.
		/// </summary>
		public virtual bool IsWindowDocked()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsWindowDocked", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsWindowDocked();
			return retVal;
		}
		
		/// <summary>
		/// Session width, height and colour depth are read separately from the GetScreen values
		/// below. Each getter is its own COM call, so width and height read one after the other are
		/// not guaranteed to be one snapshot.
		/// </summary>
		public virtual int GetSessionWidth()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetSessionWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetSessionWidth();
			return retVal;
		}
		
		public virtual int GetSessionHeight()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetSessionHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetSessionHeight();
			return retVal;
		}
		
		public virtual int GetSessionColorDepth()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetSessionColorDepth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetSessionColorDepth();
			return retVal;
		}
		
		public virtual int GetScreenWidth()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetScreenWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetScreenWidth();
			return retVal;
		}
		
		public virtual int GetScreenHeight()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetScreenHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetScreenHeight();
			return retVal;
		}
		
		public virtual int GetScreenColorDepth()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetScreenColorDepth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetScreenColorDepth();
			return retVal;
		}
		
		/// <summary>
		/// The arguments are ordered position first, then size: xPos, yPos, width, height, flags.
		/// That differs from SetWindowSize, and all five ints are forwarded in exactly this order.
		/// </summary>
		public virtual int NewWindow(int xPos, int yPos, int width, int height, int flags)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("NewWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.NewWindow(xPos, yPos, width, height, flags);
			return retVal;
		}
		
		/// <summary>
		/// Takes no arguments and only forwards the request. This class holds no reference to a
		/// created window that could be cleared here.
		/// </summary>
		public virtual int DeleteWindow()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DeleteWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DeleteWindow();
			return retVal;
		}

		/// <summary>
		/// GetErrorMessage and GetClientErrorMessage each turn an int code into the control's
		/// string. No lookup happens on the .NET side, so an unknown code yields whatever the COM
		/// method returns.
		/// </summary>
		public virtual string GetErrorMessage(int errCode)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetErrorMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetErrorMessage(errCode);
			return retVal;
		}
		
		public virtual string GetClientErrorMessage(int errCode)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetClientErrorMessage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetClientErrorMessage(errCode);
			return retVal;
		}
		
		/// <summary>
		/// Keyboard and mouse input each have an enable, a disable and a query wrapper. The query
		/// returns the control's bool, which is the way to confirm that an enable or disable call
		/// changed the state.
		/// </summary>
		public virtual int EnableKeyboardInput()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnableKeyboardInput", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnableKeyboardInput();
			return retVal;
		}
		
		public virtual int DisableKeyboardInput()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DisableKeyboardInput", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DisableKeyboardInput();
			return retVal;
		}
		
		public virtual bool IsKeyboardInputEnabled()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsKeyboardInputEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsKeyboardInputEnabled();
			return retVal;
		}
		
		public virtual int EnableMouseInput()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("EnableMouseInput", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.EnableMouseInput();
			return retVal;
		}
		
		public virtual int DisableMouseInput()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DisableMouseInput", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DisableMouseInput();
			return retVal;
		}
		
		public virtual bool IsMouseInputEnabled()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsMouseInputEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsMouseInputEnabled();
			return retVal;
		}

		/// <summary>
		/// The control's string is returned as is; null or empty is not replaced with a default.
		/// </summary>
		public virtual string GetClientNetworkName()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetClientNetworkName", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetClientNetworkName();
			return retVal;
		}
		
		/// <summary>
		/// The count and GetClientAddress(index) are separate COM calls. The index is forwarded
		/// without a bounds check against the count.
		/// </summary>
		public virtual int GetClientAddressCount()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetClientAddressCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetClientAddressCount();
			return retVal;
		}
		
		public virtual string GetClientAddress(int index)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetClientAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retVal = this.ocx.GetClientAddress(index);
			return retVal;
		}
		
		/// <summary>
		/// The session wrappers key on a pSessionId string and forward it unchanged. AttachSession
		/// and DetachSession return the COM int, while the IsSession queries further down return
		/// its bool.
		/// </summary>
		public virtual int AttachSession(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("AttachSession", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.AttachSession(pSessionId);
			return retVal;
		}
		
		public virtual int DetachSession(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("DetachSession", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.DetachSession(pSessionId);
			return retVal;
		}
		
		public virtual int GetCachedSessionCount()
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetCachedSessionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.GetCachedSessionCount();
			return retVal;
		}
		
		/// <summary>
		/// IsSessionAttached, IsSessionDetached and IsSessionRunning are three independent COM
		/// calls. The wrapper does not check that their answers agree with one another.
		/// </summary>
		public virtual bool IsSessionAttached(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsSessionAttached", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsSessionAttached(pSessionId);
			return retVal;
		}
		
		public virtual bool IsSessionDetached(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsSessionDetached", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsSessionDetached(pSessionId);
			return retVal;
		}
		
		public virtual bool IsSessionRunning(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("IsSessionRunning", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool retVal = this.ocx.IsSessionRunning(pSessionId);
			return retVal;
		}
		
		/// <summary>
		/// The id goes straight to the control. This class holds no session id field of its own, so
		/// reading it back depends on the COM side.
		/// </summary>
		public virtual int SetSessionId(string pSessionId)
		{
			if ((ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("SetSessionId", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int retVal = this.ocx.SetSessionId(pSessionId);
			return retVal;
		}

		/// <summary>
		/// Builds the multicaster and registers it through a ConnectionPointCookie on ocx for
		/// WFICALib._IICAClientEvents, so control events reach the Raise methods below. This relies
		/// on ocx being set already. Any exception is caught and dropped, which leaves the
		/// forwarding methods usable but no event sink registered.
		/// </summary>
		protected override void CreateSink()
		{
			// eventMulticaster is assigned before the cookie is created. If the connection fails,
			// the multicaster exists while cookie keeps its earlier value.
			try
			{
				// Create the Listener Object as the EventSink
				this.eventMulticaster = new AxICAClientEventMulticaster(this);
				// hook up the underlying ActiveX control's connection points
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WFICALib._IICAClientEvents));
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Disconnects the cookie from CreateSink. If no cookie was ever created, the call on null
		/// throws, and the empty catch keeps that exception from leaving DetachSink.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Casts the object from GetOcx to WFICALib.IICAClient and stores it in ocx, the field
		/// every wrapper tests. If GetOcx or the cast throws, the exception is dropped and ocx
		/// keeps its earlier value. While ocx is still null, later calls throw
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				this.ocx = ((WFICALib.IICAClient)(this.GetOcx()));
			}
			catch (Exception)
			{
			}
		}

		// *********************************************************************
		//  The following event methods are safe to delegate to client code
		//  since we don't expose COM object references from the contained control.
		//  For events which have arguments of types that are wrapped
		//  (e.g. IFontDisp to Font) you may need to use
		//  GetOcx to get a reference to the actual COM object.
		//
		// *********************************************************************
		
		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnReadyStateChange(object sender, _IICAClientEvents_OnReadyStateChangeEvent e)
		{
			// Each Raise method tests its public event for subscribers and invokes it with the
			// sender and args exactly as received. With no handler attached, the notification is
			// discarded.
			if ((this.OnOnReadyStateChange != null))
			{
				this.OnOnReadyStateChange(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnClick(object sender, _IICAClientEvents_OnClickEvent e)
		{
			// The click args hold the mouse button, position and key mask. The same object goes to
			// every subscriber of the event.
			if ((this.OnOnClick != null))
			{
				this.OnOnClick(sender, e); // send to client
			}
		}


		/// <summary>
		/// From here on, the connection-stage events carry plain EventArgs. Handlers can tell which
		/// stage occurred only from which event fired, since the args hold no data.
		/// </summary>
		internal void RaiseOnOnConnect(object sender, EventArgs e)
		{
			if ((this.OnOnConnect != null))
			{
				this.OnOnConnect(sender, e); // send to client
			}
		}

		internal void RaiseOnOnConnectFailed(object sender, EventArgs e)
		{
			if ((this.OnOnConnectFailed != null))
			{
				this.OnOnConnectFailed(sender, e); // send to client
			}
		}

		internal void RaiseOnOnLogon(object sender, EventArgs e)
		{
			if ((this.OnOnLogon != null))
			{
				this.OnOnLogon(sender, e); // send to client
			}
		}

		internal void RaiseOnOnLogonFailed(object sender, EventArgs e)
		{
			if ((this.OnOnLogonFailed != null))
			{
				this.OnOnLogonFailed(sender, e); // send to client
			}
		}

		internal void RaiseOnOnDisconnect(object sender, EventArgs e)
		{
			if ((this.OnOnDisconnect != null))
			{
				this.OnOnDisconnect(sender, e); // send to client
			}
		}

		internal void RaiseOnOnPublishedApp(object sender, EventArgs e)
		{
			if ((this.OnOnPublishedApp != null))
			{
				this.OnOnPublishedApp(sender, e); // send to client
			}
		}

		internal void RaiseOnOnPublishedAppFailed(object sender, EventArgs e)
		{
			if ((this.OnOnPublishedAppFailed != null))
			{
				this.OnOnPublishedAppFailed(sender, e); // send to client
			}
		}

		/// <summary>
		/// The ICAFile success and failure notifications are separate events with empty args. A
		/// handler that needs details must query the control through the wrappers above.
		/// </summary>
		internal void RaiseOnOnICAFile(object sender, EventArgs e)
		{
			if ((this.OnOnICAFile != null))
			{
				this.OnOnICAFile(sender, e); // send to client
			}
		}


		internal void RaiseOnOnICAFileFailed(object sender, EventArgs e)
		{
			if ((this.OnOnICAFileFailed != null))
			{
				this.OnOnICAFileFailed(sender, e); // send to client
			}
		}


		internal void RaiseOnOnInitializing(object sender, EventArgs e)
		{
			if ((this.OnOnInitializing != null))
			{
				this.OnOnInitializing(sender, e); // send to client
			}
		}

		internal void RaiseOnOnConnecting(object sender, EventArgs e)
		{
			if ((this.OnOnConnecting != null))
			{
				this.OnOnConnecting(sender, e); // send to client
			}
		}

		internal void RaiseOnOnInitialProp(object sender, EventArgs e)
		{
			if ((this.OnOnInitialProp != null))
			{
				this.OnOnInitialProp(sender, e); // send to client
			}
		}

		internal void RaiseOnOnDisconnectFailed(object sender, EventArgs e)
		{
			if ((this.OnOnDisconnectFailed != null))
			{
				this.OnOnDisconnectFailed(sender, e); // send to client
			}
		}

		internal void RaiseOnOnLogoffFailed(object sender, EventArgs e)
		{
			if ((this.OnOnLogoffFailed != null))
			{
				this.OnOnLogoffFailed(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnChannelDataReceived(object sender, _IICAClientEvents_OnChannelDataReceivedEvent e)
		{
			// The args carry only the channel name. Reading the data is a separate step, for
			// instance a GetChannelData call with that name from inside the handler.
			if ((this.OnOnChannelDataReceived != null))
			{
				this.OnOnChannelDataReceived(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowSized(object sender, _IICAClientEvents_OnWindowSizedEvent e)
		{
			// The sized, moved, created, destroyed, hidden and displayed events use their own args
			// types. The docked, undocked, minimized, maximized, restored and full-screen ones
			// below use plain EventArgs.
			if ((this.OnOnWindowSized != null))
			{
				this.OnOnWindowSized(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowMoved(object sender, _IICAClientEvents_OnWindowMovedEvent e)
		{
			if ((this.OnOnWindowMoved != null))
			{
				this.OnOnWindowMoved(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowCreated(object sender, _IICAClientEvents_OnWindowCreatedEvent e)
		{
			if ((this.OnOnWindowCreated != null))
			{
				this.OnOnWindowCreated(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowDestroyed(object sender, _IICAClientEvents_OnWindowDestroyedEvent e)
		{
			if ((this.OnOnWindowDestroyed != null))
			{
				this.OnOnWindowDestroyed(sender, e); // send to client
			}
		}
		/// <summary>
		/// No payload comes with this event. A handler can call IsWindowDocked to read the current
		/// state from the control.
		/// </summary>
		internal void RaiseOnOnWindowDocked(object sender, EventArgs e)
		{
			if ((this.OnOnWindowDocked != null))
			{
				this.OnOnWindowDocked(sender, e); // send to client
			}
		}

		internal void RaiseOnOnWindowUndocked(object sender, EventArgs e)
		{
			if ((this.OnOnWindowUndocked != null))
			{
				this.OnOnWindowUndocked(sender, e); // send to client
			}
		}

		internal void RaiseOnOnWindowMinimized(object sender, EventArgs e)
		{
			if ((this.OnOnWindowMinimized != null))
			{
				this.OnOnWindowMinimized(sender, e); // send to client
			}
		}

		internal void RaiseOnOnWindowMaximized(object sender, EventArgs e)
		{
			if ((this.OnOnWindowMaximized != null))
			{
				this.OnOnWindowMaximized(sender, e); // send to client
			}
		}

		internal void RaiseOnOnWindowRestored(object sender, EventArgs e)
		{
			if ((this.OnOnWindowRestored != null))
			{
				this.OnOnWindowRestored(sender, e); // send to client
			}
		}

		internal void RaiseOnOnWindowFullscreened(object sender, EventArgs e)
		{
			if ((this.OnOnWindowFullscreened != null))
			{
				this.OnOnWindowFullscreened(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowHidden(object sender, _IICAClientEvents_OnWindowHiddenEvent e)
		{
			if ((this.OnOnWindowHidden != null))
			{
				this.OnOnWindowHidden(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnWindowDisplayed(object sender, _IICAClientEvents_OnWindowDisplayedEvent e)
		{
			if ((this.OnOnWindowDisplayed != null))
			{
				this.OnOnWindowDisplayed(sender, e); // send to client
			}
		}
		/// <summary>
		/// Plain EventArgs has no Cancel property, so a handler cannot refuse the close request
		/// through these args.
		/// </summary>
		internal void RaiseOnOnWindowCloseRequest(object sender, EventArgs e)
		{
			if ((this.OnOnWindowCloseRequest != null))
			{
				this.OnOnWindowCloseRequest(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnDisconnectSessions(object sender, _IICAClientEvents_OnDisconnectSessionsEvent e)
		{
			// The disconnect and logoff session results each come as a success and failure pair,
			// with dedicated args types passed through unchanged.
			if ((this.OnOnDisconnectSessions != null))
			{
				this.OnOnDisconnectSessions(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnDisconnectSessionsFailed(object sender, _IICAClientEvents_OnDisconnectSessionsFailedEvent e)
		{
			if ((this.OnOnDisconnectSessionsFailed != null))
			{
				this.OnOnDisconnectSessionsFailed(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnLogoffSessions(object sender, _IICAClientEvents_OnLogoffSessionsEvent e)
		{
			if ((this.OnOnLogoffSessions != null))
			{
				this.OnOnLogoffSessions(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnLogoffSessionsFailed(object sender, _IICAClientEvents_OnLogoffSessionsFailedEvent e)
		{
			if ((this.OnOnLogoffSessionsFailed != null))
			{
				this.OnOnLogoffSessionsFailed(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnSessionSwitch(object sender, _IICAClientEvents_OnSessionSwitchEvent e)
		{
			if ((this.OnOnSessionSwitch != null))
			{
				this.OnOnSessionSwitch(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnSessionEventPending(object sender, _IICAClientEvents_OnSessionEventPendingEvent e)
		{
			if ((this.OnOnSessionEventPending != null))
			{
				this.OnOnSessionEventPending(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnSessionAttach(object sender, _IICAClientEvents_OnSessionAttachEvent e)
		{
			if ((this.OnOnSessionAttach != null))
			{
				this.OnOnSessionAttach(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnSessionDetach(object sender, _IICAClientEvents_OnSessionDetachEvent e)
		{
			if ((this.OnOnSessionDetach != null))
			{
				this.OnOnSessionDetach(sender, e); // send to client
			}
		}
		/// <summary>
		/// The CGP and ACR notifications pass only EventArgs. Their names are kept exactly as the
		/// control's event interface defines them.
		/// </summary>
		internal void RaiseOnOnCGPWarn(object sender, EventArgs e)
		{
			if ((this.OnOnCGPWarn != null))
			{
				this.OnOnCGPWarn(sender, e); // send to client
			}
		}

		internal void RaiseOnOnCGPUnwarn(object sender, EventArgs e)
		{
			if ((this.OnOnCGPUnwarn != null))
			{
				this.OnOnCGPUnwarn(sender, e); // send to client
			}
		}

		internal void RaiseOnOnCGPDisconnect(object sender, EventArgs e)
		{
			if ((this.OnOnCGPDisconnect != null))
			{
				this.OnOnCGPDisconnect(sender, e); // send to client
			}
		}

		internal void RaiseOnOnCGPReconnect(object sender, EventArgs e)
		{
			if ((this.OnOnCGPReconnect != null))
			{
				this.OnOnCGPReconnect(sender, e); // send to client
			}
		}

		internal void RaiseOnOnACRReconnected(object sender, EventArgs e)
		{
			if ((this.OnOnACRReconnected != null))
			{
				this.OnOnACRReconnected(sender, e); // send to client
			}
		}

		internal void RaiseOnOnACRReconnectFailed(object sender, EventArgs e)
		{
			if ((this.OnOnACRReconnectFailed != null))
			{
				this.OnOnACRReconnectFailed(sender, e); // send to client
			}
		}

		internal void RaiseOnOnNewDesktopInfo(object sender, EventArgs e)
		{
			if ((this.OnOnNewDesktopInfo != null))
			{
				this.OnOnNewDesktopInfo(sender, e); // send to client
			}
		}

		internal void RaiseOnOnACRReconnecting(object sender, EventArgs e)
		{
			if ((this.OnOnACRReconnecting != null))
			{
				this.OnOnACRReconnecting(sender, e); // send to client
			}
		}

		// **************** Safe event RaisingMethod() ***********

		internal void RaiseOnOnLeaseLaunchEvent(object sender, _IICAClientEvents_OnLeaseLaunchEventEvent e)
		{
			// The lease-launch event carries its own args type, while the matching failure event
			// below carries plain EventArgs.
			if ((this.OnOnLeaseLaunchEvent != null))
			{
				this.OnOnLeaseLaunchEvent(sender, e); // send to client
			}
		}

		internal void RaiseOnOnLeaseLaunchFailed(object sender, EventArgs e)
		{
			if ((this.OnOnLeaseLaunchFailed != null))
			{
				this.OnOnLeaseLaunchFailed(sender, e); // send to client
			}
		}
	}

	/// <summary>
	/// Holds the ready-state int exactly as the control reported it, in a public mutable field. It
	/// is not mapped to named states.
	/// </summary>
	public class _IICAClientEvents_OnReadyStateChangeEvent
	{
		public int lReadyState;
		public _IICAClientEvents_OnReadyStateChangeEvent(int lReadyState)
		{
			this.lReadyState = lReadyState;
		}
	}

	/// <summary>
	/// The four public fields are copied from the constructor and stay writable. A handler that
	/// changes one affects every later handler of the same event, because all of them share this
	/// single instance.
	/// </summary>
	public class _IICAClientEvents_OnClickEvent
	{
		public int mouseButton;
		public int posX;
		public int posY;
		public int keyMask;
		public _IICAClientEvents_OnClickEvent(int mouseButton, int posX, int posY, int keyMask)
		{
			this.mouseButton = mouseButton;
			this.posX = posX;
			this.posY = posY;
			this.keyMask = keyMask;
		}
	}

	/// <summary>
	/// Only the channel name is stored, with no copy of the data, so the args object stays small
	/// whatever the payload size.
	/// </summary>
	public class _IICAClientEvents_OnChannelDataReceivedEvent
	{
		public string channelName;
		public _IICAClientEvents_OnChannelDataReceivedEvent(string channelName)
		{
			this.channelName = channelName;
		}
	}
}

namespace AxWFICALib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;



    /// <summary>
    /// The window-level delegates follow the (object sender, args) shape that the Raise methods on
    /// the parent control invoke.
    /// </summary>
    public delegate void _IWindowEvents_OnMoveEventHandler(object sender, _IWindowEvents_OnMoveEvent e);



    public delegate void _IWindowEvents_OnSizeEventHandler(object sender, _IWindowEvents_OnSizeEvent e);











    public delegate void _IWindowEvents_OnCaptionChangeEventHandler(object sender, _IWindowEvents_OnCaptionChangeEvent e);



    public delegate void _IWindowEvents_OnStyleChangeEventHandler(object sender, _IWindowEvents_OnStyleChangeEvent e);



    public delegate void _IWindowEvents_OnSmallIconChangeEventHandler(object sender, _IWindowEvents_OnSmallIconChangeEvent e);



    public delegate void _IWindowEvents_OnLargeIconChangeEventHandler(object sender, _IWindowEvents_OnLargeIconChangeEvent e);




    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so the connection point
    /// sees only the implemented _IWindowEvents. Each callback wraps its arguments in a new args
    /// object and calls the matching Raise method on parent, passing parent as the sender.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxwindowEventMulticaster : WFICALib._IWindowEvents
    {

        /// <summary>
        /// Set once in the constructor. If it were null, the first event callback would throw
        /// NullReferenceException.
        /// </summary>
        private Axwindow parent;

        public AxwindowEventMulticaster(Axwindow parent)
        {
            this.parent = parent;
        }



        public virtual void OnMove(int xPos, int yPos)
        {
            // A new args object is built for every callback, so one notification's handlers never
            // see the args of another notification.
            _IWindowEvents_OnMoveEvent e = new _IWindowEvents_OnMoveEvent(xPos, yPos);
            parent.RaiseOnOnMove(parent, e);
        }

        public virtual void OnSize(int width, int height)
        {
            _IWindowEvents_OnSizeEvent e = new _IWindowEvents_OnSizeEvent(width, height);
            parent.RaiseOnOnSize(parent, e);
        }

        public virtual void OnActivate()
        {
            // Events without data get a freshly created EventArgs, which is passed on like the
            // typed args.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnDeactivate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }

        public virtual void OnMinimize()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnMinimize(parent, e);
        }

        public virtual void OnCaptionChange(string caption)
        {
            _IWindowEvents_OnCaptionChangeEvent e = new _IWindowEvents_OnCaptionChangeEvent(caption);
            parent.RaiseOnOnCaptionChange(parent, e);
        }

        public virtual void OnStyleChange(int style, int extendedStyle)
        {
            _IWindowEvents_OnStyleChangeEvent e = new _IWindowEvents_OnStyleChangeEvent(style, extendedStyle);
            parent.RaiseOnOnStyleChange(parent, e);
        }

        public virtual void OnSmallIconChange(string smallIconHash)
        {
            // The hash strings are passed on as received. No icon is loaded or decoded here.
            _IWindowEvents_OnSmallIconChangeEvent e = new _IWindowEvents_OnSmallIconChangeEvent(smallIconHash);
            parent.RaiseOnOnSmallIconChange(parent, e);
        }

        public virtual void OnLargeIconChange(string largeIconHash)
        {
            _IWindowEvents_OnLargeIconChangeEvent e = new _IWindowEvents_OnLargeIconChangeEvent(largeIconHash);
            parent.RaiseOnOnLargeIconChange(parent, e);
        }

        public virtual void OnDestroy()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
    }

    /// <summary>
    /// The GUID in ClsidAttribute is the same one passed to the base constructor; the two must stay
    /// identical. OnWindowCreate is named as the designer's default event.
    /// </summary>
    [DefaultEvent("OnWindowCreate"), System.Windows.Forms.AxHost.ClsidAttribute("{1da5fbd9-3ed4-4617-9a95-334789a2b52a}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSession : System.Windows.Forms.AxHost
    {

        /// <summary>
        /// Holds the ISession interface that AttachInterfaces casts from GetOcx. It stays null
        /// until that cast succeeds, and every member below tests it.
        /// </summary>
        private WFICALib.ISession ocx;

        /// <summary>
        /// Created in CreateSink and handed to the cookie, so it receives the _ISessionEvents
        /// callbacks.
        /// </summary>
        private AxSessionEventMulticaster eventMulticaster;

        /// <summary>
        /// Created by CreateSink and disconnected by DetachSink. It stays null if the connection
        /// was never made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Hands the CLSID string to AxHost, which uses it to create the ActiveX object. The
        /// constructor body does nothing more.
        /// </summary>
        public AxSession() : 
                base("1da5fbd9-3ed4-4617-9a95-334789a2b52a")
        {

        }

        /// <summary>
        /// These read-only properties are Hidden from serialization and not browsable, so the
        /// designer neither lists them nor writes them into generated code. Each getter throws with
        /// PropertyGet while ocx is null.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.Windows TopLevelWindows
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopLevelWindows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the raw COM WFICALib.Windows object. It is not wrapped in an AxWindows
                // control.
                return ocx.TopLevelWindows;
            }
        }

        [BrowsableAttribute(false)]
        [DispIdAttribute(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual WFICALib.Mouse Mouse
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mouse", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mouse;
            }
        }

        [DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.Keyboard Keyboard
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Keyboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Keyboard;
            }
        }

        [BrowsableAttribute(false)]
        [DispIdAttribute(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual WFICALib.window ForegroundWindow
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForegroundWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ForegroundWindow;
            }
        }

        /// <summary>
        /// This is the only property here with a setter. The two accessors report PropertyGet or
        /// PropertySet in their exceptions, so the failing direction is visible. Unlike the
        /// read-only properties, it does not carry BrowsableAttribute(false).
        /// </summary>
        [DispIdAttribute(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ReplayMode
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplayMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReplayMode;
            }
            set
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplayMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // value is assigned straight to the COM property. There is no change notification
                // or local copy, so reading it back queries the control again.
                ocx.ReplayMode = value;
            }
        }



        /// <summary>
        /// These events are fired only by the Raise methods below, which the session multicaster
        /// calls.
        /// </summary>
        public event _ISessionEvents_OnWindowCreateEventHandler OnWindowCreate;

        public event _ISessionEvents_OnWindowDestroyEventHandler OnWindowDestroy;

        public event _ISessionEvents_OnPingAckEventHandler OnPingAck;

        public event _ISessionEvents_OnWindowForegroundEventHandler OnWindowForeground;



        /// <summary>
        /// Returns the COM ScreenShot object without wrapping it.
        /// </summary>
        public virtual WFICALib.ScreenShot CreateFullScreenShot()
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateFullScreenShot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ScreenShot ret = ocx.CreateFullScreenShot();
            return ret;
        }

        /// <summary>
        /// The rectangle is forwarded exactly as given, with no clamping to session size and no
        /// check for zero or negative width and height.
        /// </summary>
        public virtual WFICALib.ScreenShot CreateScreenShot(int x, int y, int width, int height)
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateScreenShot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ScreenShot ret = ocx.CreateScreenShot(x, y, width, height);
            return ret;
        }

        /// <summary>
        /// Returns nothing. The OnPingAck args carry a pingInfo string and a roundTripTime, and a
        /// caller can compare that string with the one sent here.
        /// </summary>
        public virtual void SendPingRequest(string pingInfo)
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendPingRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SendPingRequest(pingInfo);
        }



        /// <summary>
        /// Registers an AxSessionEventMulticaster for _ISessionEvents on ocx. The bare catch drops
        /// every exception, so a failed connection leaves the session without events and gives no
        /// error.
        /// </summary>
        protected override void CreateSink()
        {

            try
            {
                eventMulticaster = new AxSessionEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(WFICALib._ISessionEvents));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disconnects the cookie from CreateSink. A missing cookie or a failed disconnect is
        /// absorbed by the bare catch.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Casts GetOcx to WFICALib.ISession. If the cast fails, ocx keeps its earlier value, and
        /// every property and method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((WFICALib.ISession)(this.GetOcx()));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each Raise method tests its event for subscribers before invoking it. The multicaster
        /// passes this AxSession as the sender.
        /// </summary>
        internal void RaiseOnOnWindowCreate(object sender, _ISessionEvents_OnWindowCreateEvent e)
        {
            if (OnWindowCreate != null)
            {
                OnWindowCreate(sender, e);
            }
        }

        internal void RaiseOnOnWindowDestroy(object sender, _ISessionEvents_OnWindowDestroyEvent e)
        {
            if (OnWindowDestroy != null)
            {
                OnWindowDestroy(sender, e);
            }
        }

        internal void RaiseOnOnPingAck(object sender, _ISessionEvents_OnPingAckEvent e)
        {
            if (OnPingAck != null)
            {
                OnPingAck(sender, e);
            }
        }

        internal void RaiseOnOnWindowForeground(object sender, _ISessionEvents_OnWindowForegroundEvent e)
        {
            if (OnWindowForeground != null)
            {
                OnWindowForeground(sender, e);
            }
        }
    }

    /// <summary>
    /// Carries the COM window object itself, not an AxHost wrapper, in a public field.
    /// </summary>
    public class _ISessionEvents_OnWindowCreateEvent
    {

        public WFICALib.window window;

        public _ISessionEvents_OnWindowCreateEvent(WFICALib.window window)
        {
            this.window = window;
        }
    }

    public delegate void _ISessionEvents_OnWindowCreateEventHandler(object sender, _ISessionEvents_OnWindowCreateEvent e);



    public class _ISessionEvents_OnWindowDestroyEvent
    {

        public WFICALib.window window;

        public _ISessionEvents_OnWindowDestroyEvent(WFICALib.window window)
        {
            this.window = window;
        }
    }

    public delegate void _ISessionEvents_OnWindowDestroyEventHandler(object sender, _ISessionEvents_OnWindowDestroyEvent e);



    /// <summary>
    /// Pairs the pingInfo string with the roundTripTime int, both copied from the constructor into
    /// public fields.
    /// </summary>
    public class _ISessionEvents_OnPingAckEvent
    {

        public string pingInfo;

        public int roundTripTime;

        public _ISessionEvents_OnPingAckEvent(string pingInfo, int roundTripTime)
        {
            this.pingInfo = pingInfo;
            this.roundTripTime = roundTripTime;
        }
    }

    public delegate void _ISessionEvents_OnPingAckEventHandler(object sender, _ISessionEvents_OnPingAckEvent e);



    /// <summary>
    /// Identifies the window by an int windowID, while the create and destroy args carry the COM
    /// window object.
    /// </summary>
    public class _ISessionEvents_OnWindowForegroundEvent
    {

        public int windowID;

        public _ISessionEvents_OnWindowForegroundEvent(int windowID)
        {
            this.windowID = windowID;
        }
    }

    public delegate void _ISessionEvents_OnWindowForegroundEventHandler(object sender, _ISessionEvents_OnWindowForegroundEvent e);







    /// <summary>
    /// Same pattern as the window multicaster: COM sees only _ISessionEvents, and each callback
    /// builds args and calls the matching Raise method on parent, passing parent as the sender.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSessionEventMulticaster : WFICALib._ISessionEvents
    {

        private AxSession parent;

        public AxSessionEventMulticaster(AxSession parent)
        {
            this.parent = parent;
        }



        public virtual void OnWindowCreate(WFICALib.window window)
        {
            _ISessionEvents_OnWindowCreateEvent e = new _ISessionEvents_OnWindowCreateEvent(window);
            // parent is passed both as the receiver and as the sender, so handlers get the
            // AxSession rather than the multicaster.
            parent.RaiseOnOnWindowCreate(parent, e);
        }

        public virtual void OnWindowDestroy(WFICALib.window window)
        {
            _ISessionEvents_OnWindowDestroyEvent e = new _ISessionEvents_OnWindowDestroyEvent(window);
            parent.RaiseOnOnWindowDestroy(parent, e);
        }

        public virtual void OnPingAck(string pingInfo, int roundTripTime)
        {
            _ISessionEvents_OnPingAckEvent e = new _ISessionEvents_OnPingAckEvent(pingInfo, roundTripTime);
            parent.RaiseOnOnPingAck(parent, e);
        }

        public virtual void OnWindowForeground(int windowID)
        {
            _ISessionEvents_OnWindowForegroundEvent e = new _ISessionEvents_OnWindowForegroundEvent(windowID);
            parent.RaiseOnOnWindowForeground(parent, e);
        }
    }

    /// <summary>
    /// DefaultProperty names Item, which is the indexer below; its DispId 0 makes it the COM
    /// default member. Implementing IEnumerable lets foreach run over the collection through
    /// GetEnumerator.
    /// </summary>
    [DefaultProperty("Item")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{30dbf909-6147-46c8-b02c-96b460712ed3}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxWindows : System.Windows.Forms.AxHost, System.Collections.IEnumerable
    {

        /// <summary>
        /// Holds the IWindows interface assigned by AttachInterfaces. It is null until then.
        /// </summary>
        private WFICALib.IWindows ocx;

        public AxWindows() : 
                base("30dbf909-6147-46c8-b02c-96b460712ed3")
        {
        }

        /// <summary>
        /// n is forwarded without a bounds check against Count. Whether the COM collection counts
        /// from zero or one is decided by the control, not here.
        /// </summary>
        [DispIdAttribute(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.window this[int n]
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Item", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx[n];
            }
        }

        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Count
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Count", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Count;
            }
        }



        /// <summary>
        /// Returns the COM enumerator directly. Before ocx is attached, a foreach over this control
        /// throws InvalidActiveXStateException as soon as the loop starts.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEnumerator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Collections.IEnumerator ret = ocx.GetEnumerator();
            return ret;
        }



        /// <summary>
        /// AxWindows overrides only AttachInterfaces, so it registers no event sink. If the cast
        /// fails, ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((WFICALib.IWindows)(this.GetOcx()));
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// These delegates match the args types that AxICAClient's Raise methods receive and pass on.
    /// </summary>
    public delegate void _IICAClientEvents_OnChannelDataReceivedEventHandler(object sender, _IICAClientEvents_OnChannelDataReceivedEvent e);



    public delegate void _IICAClientEvents_OnClickEventHandler(object sender, _IICAClientEvents_OnClickEvent e);



    public delegate void _IICAClientEvents_OnDisconnectSessionsEventHandler(object sender, _IICAClientEvents_OnDisconnectSessionsEvent e);



    public delegate void _IICAClientEvents_OnDisconnectSessionsFailedEventHandler(object sender, _IICAClientEvents_OnDisconnectSessionsFailedEvent e);



    public delegate void _IICAClientEvents_OnLeaseLaunchEventEventHandler(object sender, _IICAClientEvents_OnLeaseLaunchEventEvent e);



    public delegate void _IICAClientEvents_OnLogoffSessionsEventHandler(object sender, _IICAClientEvents_OnLogoffSessionsEvent e);



    public delegate void _IICAClientEvents_OnLogoffSessionsFailedEventHandler(object sender, _IICAClientEvents_OnLogoffSessionsFailedEvent e);



    public delegate void _IICAClientEvents_OnReadyStateChangeEventHandler(object sender, _IICAClientEvents_OnReadyStateChangeEvent e);







    public delegate void _IICAClientEvents_OnSessionAttachEventHandler(object sender, _IICAClientEvents_OnSessionAttachEvent e);



    public delegate void _IICAClientEvents_OnSessionDetachEventHandler(object sender, _IICAClientEvents_OnSessionDetachEvent e);



    public delegate void _IICAClientEvents_OnSessionEventPendingEventHandler(object sender, _IICAClientEvents_OnSessionEventPendingEvent e);



    public delegate void _IICAClientEvents_OnSessionSwitchEventHandler(object sender, _IICAClientEvents_OnSessionSwitchEvent e);



    public delegate void _IICAClientEvents_OnWindowCreatedEventHandler(object sender, _IICAClientEvents_OnWindowCreatedEvent e);



    public delegate void _IICAClientEvents_OnWindowDestroyedEventHandler(object sender, _IICAClientEvents_OnWindowDestroyedEvent e);



    public delegate void _IICAClientEvents_OnWindowDisplayedEventHandler(object sender, _IICAClientEvents_OnWindowDisplayedEvent e);



    public delegate void _IICAClientEvents_OnWindowHiddenEventHandler(object sender, _IICAClientEvents_OnWindowHiddenEvent e);



    public delegate void _IICAClientEvents_OnWindowMovedEventHandler(object sender, _IICAClientEvents_OnWindowMovedEvent e);



    public delegate void _IICAClientEvents_OnWindowSizedEventHandler(object sender, _IICAClientEvents_OnWindowSizedEvent e);



    /// <summary>
    /// The keyboard, mouse and screenshot delegates use the same (object sender, args) shape as the
    /// other handlers in this namespace.
    /// </summary>
    public delegate void _IKeyboardEvents_OnKeyDownEventHandler(object sender, _IKeyboardEvents_OnKeyDownEvent e);



    public delegate void _IKeyboardEvents_OnKeyUpEventHandler(object sender, _IKeyboardEvents_OnKeyUpEvent e);



    public delegate void _IMouseEvents_OnMouseDownEventHandler(object sender, _IMouseEvents_OnMouseDownEvent e);



    public delegate void _IMouseEvents_OnMouseUpEventHandler(object sender, _IMouseEvents_OnMouseUpEvent e);



    public delegate void _IMouseEvents_OnMoveEventHandler(object sender, _IMouseEvents_OnMoveEvent e);



    public delegate void _IScreenShotEvents_OnUpdateEventHandler(object sender, _IScreenShotEvents_OnUpdateEvent e);
}
