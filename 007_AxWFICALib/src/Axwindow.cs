/*
 * Hosts a COM window object in Windows Forms. Its position, size, styles, caption, icon hashes,
 * identifiers and flags are exposed as read-only properties, along with four commands (BringToTop,
 * Move, Resize, Restore) and ten events. AttachInterfaces stores the object's IWindow interface in
 * ocx. CreateSink connects an AxwindowEventMulticaster to the _IWindowEvents connection point and
 * keeps the cookie for DetachSink. The internal RaiseOnOn methods fire the matching public events,
 * and the data classes at the end of the file carry each event's arguments. Every member that
 * reaches ocx throws InvalidActiveXStateException until the interface is attached.
 */
namespace AxWFICALib
{
	using System;
	using System.Runtime.InteropServices;

	using WFICALib;

	[System.ComponentModel.DesignTimeVisible( true )]
	[System.ComponentModel.DefaultEvent( "OnMove" )]
	[System.Windows.Forms.AxHost.Clsid( "{cbc0a3c6-7f47-4f70-b0fc-307688e5eab2}" )]
	public class Axwindow
		: System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces succeeds, and each property and method below tests it first.
		/// </summary>
		IWindow ocx;
		AxwindowEventMulticaster eventMulticaster;
		System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Events that carry arguments use the data classes below. OnActivate, OnDeactivate,
		/// OnMinimize and OnDestroy use plain EventArgs.
		/// </summary>
		public event _IWindowEvents_OnMoveEventHandler OnMove;
		public event _IWindowEvents_OnSizeEventHandler OnSize;
		public event EventHandler OnActivate;
		public event EventHandler OnDeactivate;
		public event EventHandler OnMinimize;
		public event _IWindowEvents_OnCaptionChangeEventHandler OnCaptionChange;
		public event _IWindowEvents_OnStyleChangeEventHandler OnStyleChange;
		public event _IWindowEvents_OnSmallIconChangeEventHandler OnSmallIconChange;
		public event _IWindowEvents_OnLargeIconChangeEventHandler OnLargeIconChange;
		public event EventHandler OnDestroy;

		/// <summary>
		/// The class id passed here matches the Clsid attribute, and AxHost uses it to create the
		/// COM object.
		/// </summary>
		public Axwindow()
			: base( "cbc0a3c6-7f47-4f70-b0fc-307688e5eab2" )
		{
		}

		[DispId(1)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int PositionX
		{
			// These properties have no setters. Position and size change only through Move and
			// Resize, and the getters then read back whatever the COM object reports.
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "PositionX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.PositionX;
			}
		}

		[DispId(2)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int PositionY
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "PositionY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.PositionY;
			}
		}

		[DispId(3)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int CtlWidth
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "CtlWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				// Control already defines Width, so this is named CtlWidth. It returns the COM
				// window's Width, not this host control's.
				return ocx.Width;
			}
		}

		[DispId(4)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int CtlHeight
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "CtlHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.Height;
			}
		}

		[DispId(5)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int Style
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				// The COM object's int value is returned as is, with no flags decoded here.
				return ocx.Style;
			}
		}

		[DispId(6)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int ExtendedStyle
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "ExtendedStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.ExtendedStyle;
			}
		}

		[DispId(7)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual string Caption
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Caption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.Caption;
			}
		}

		[DispId(8)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual string SmallIconHash
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "SmallIconHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.SmallIconHash;
			}
		}

		[DispId(9)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual string LargeIconHash
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "LargeIconHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.LargeIconHash;
			}
		}

		[DispId(10)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual bool CtlDisposed
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "CtlDisposed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				// Component already defines a Disposed event, so this is named CtlDisposed. It
				// reports the COM object's Disposed value, not whether this AxHost has been
				// disposed.
				return ocx.Disposed;
			}
		}

		[DispId(11)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int WindowFlags
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "WindowFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.WindowFlags;
			}
		}

		[DispId(12)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int WindowID
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "WindowID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.WindowID;
			}
		}

		[DispId(13)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int ParentID
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "ParentID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.ParentID;
			}
		}

		public virtual void BringToTop()
		{
			// Each method throws with the MethodInvoke kind when ocx is null and otherwise
			// forwards its arguments unchanged.
			if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "BringToTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke ); }
			ocx.BringToTop();
		}

		public virtual void Move( int xPos, int yPos )
		{
			if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Move", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke ); }
			// No range check is made here, so any coordinates reach IWindow.Move exactly as given.
			ocx.Move( xPos, yPos );
		}

		public virtual void Resize( int width, int height )
		{
			if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Resize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke ); }
			// Width and height are passed through unchecked, so values such as negative or zero
			// sizes reach the COM side exactly as given.
			ocx.Resize( width, height );
		}

		public virtual void Restore()
		{
			if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Restore", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke ); }
			ocx.Restore();
		}

		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxwindowEventMulticaster( this );
				// This needs ocx set by AttachInterfaces first. If building the sink or connecting
				// it throws, the exception is caught, and none of the ten events arrives through
				// this connection.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie( ocx, eventMulticaster, typeof( _IWindowEvents ) );
			}
			catch( Exception )
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// This undoes the CreateSink connection. Exceptions are swallowed, including the
				// one from a null cookie when CreateSink failed, so teardown continues.
				cookie.Disconnect();
			}
			catch( Exception )
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// A failed cast leaves ocx null, after which every wrapper member throws
				// InvalidActiveXStateException.
				ocx = (IWindow)GetOcx();
			}
			catch( Exception )
			{
			}
		}

		internal void RaiseOnOnMove( object sender, _IWindowEvents_OnMoveEvent e )
		{
			// Each raiser checks for subscribers first, so firing with none attached does nothing.
			// Sender and data pass through unchanged.
			if( null != OnMove ) { OnMove( sender, e ); }
		}

		internal void RaiseOnOnSize( object sender, _IWindowEvents_OnSizeEvent e )
		{
			if( null != OnSize ) { OnSize( sender, e ); }
		}

		internal void RaiseOnOnActivate( object sender, EventArgs e )
		{
			if( null != OnActivate ) { OnActivate( sender, e ); }
		}

		internal void RaiseOnOnDeactivate( object sender, EventArgs e )
		{
			if( null != OnDeactivate ) { OnDeactivate( sender, e ); }
		}

		internal void RaiseOnOnMinimize( object sender, EventArgs e )
		{
			if( null != OnMinimize ) { OnMinimize( sender, e ); }
		}

		internal void RaiseOnOnCaptionChange( object sender, _IWindowEvents_OnCaptionChangeEvent e )
		{
			if( null != OnCaptionChange ) { OnCaptionChange( sender, e ); }
		}

		internal void RaiseOnOnStyleChange( object sender, _IWindowEvents_OnStyleChangeEvent e )
		{
			if( null != OnStyleChange ) { OnStyleChange( sender, e ); }
		}

		internal void RaiseOnOnSmallIconChange( object sender, _IWindowEvents_OnSmallIconChangeEvent e )
		{
			if( null != OnSmallIconChange ) { OnSmallIconChange( sender, e ); }
		}

		internal void RaiseOnOnLargeIconChange( object sender, _IWindowEvents_OnLargeIconChangeEvent e )
		{
			if( null != OnLargeIconChange ) { OnLargeIconChange( sender, e ); }
		}

		internal void RaiseOnOnDestroy( object sender, EventArgs e )
		{
			if( null != OnDestroy ) { OnDestroy( sender, e ); }
		}
	}

	/// <summary>
	/// Data for OnMove: the xPos and yPos given to the constructor, held in public fields.
	/// </summary>
	public class _IWindowEvents_OnMoveEvent
	{
		public int xPos;
		public int yPos;

		public _IWindowEvents_OnMoveEvent( int xPos, int yPos )
		{
			this.xPos = xPos;
			this.yPos = yPos;
		}
	}

	/// <summary>
	/// Data for OnSize: the width and height from the constructor, stored unchanged.
	/// </summary>
	public class _IWindowEvents_OnSizeEvent
	{
		public int width;
		public int height;

		public _IWindowEvents_OnSizeEvent( int width, int height )
		{
			this.width = width;
			this.height = height;
		}
	}

	public class _IWindowEvents_OnCaptionChangeEvent
	{
		public string caption;

		public _IWindowEvents_OnCaptionChangeEvent( string caption )
		{
			this.caption = caption;
		}
	}

	/// <summary>
	/// Data for OnStyleChange: style and extended style as raw ints, with neither one decoded.
	/// </summary>
	public class _IWindowEvents_OnStyleChangeEvent
	{
		public int style;
		public int extendedStyle;

		public _IWindowEvents_OnStyleChangeEvent( int style, int extendedStyle )
		{
			this.style = style;
			this.extendedStyle = extendedStyle;
		}
	}

	/// <summary>
	/// Data for OnSmallIconChange: the hash string from the constructor. The large-icon class below
	/// has the same shape.
	/// </summary>
	public class _IWindowEvents_OnSmallIconChangeEvent
	{
		public string smallIconHash;

		public _IWindowEvents_OnSmallIconChangeEvent( string smallIconHash )
		{
			this.smallIconHash = smallIconHash;
		}
	}

	public class _IWindowEvents_OnLargeIconChangeEvent
	{
		public string largeIconHash;

		public _IWindowEvents_OnLargeIconChangeEvent( string largeIconHash )
		{
			this.largeIconHash = largeIconHash;
		}
	}
}
