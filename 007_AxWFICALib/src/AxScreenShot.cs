/*
 * Hosts a COM screen-shot control in Windows Forms and exposes its position, size, file name,
 * bitmap hash, Save and an OnUpdate event. AttachInterfaces stores the object's IScreenShot
 * interface in ocx, and CreateSink then connects an AxScreenShotEventMulticaster to its
 * _IScreenShotEvents connection point. When the COM side calls OnUpdate, the multicaster wraps the
 * hash and calls RaiseOnOnUpdate, which passes it to the managed subscribers. Every member that
 * uses ocx throws InvalidActiveXStateException until the interface is set.
 */
namespace AxWFICALib
{
	using System;
	using System.Runtime.InteropServices;

	using WFICALib;

	[System.ComponentModel.DesignTimeVisible( true )]
	[System.ComponentModel.DefaultEvent( "OnUpdate" )]
	[System.Windows.Forms.AxHost.Clsid( "{1f26df05-9e90-4156-b58b-44632b0dc461}" )]
	public class AxScreenShot
		: System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces succeeds, and every wrapper member tests it before calling
		/// through.
		/// </summary>
		IScreenShot ocx;
		/// <summary>
		/// The cookie records the connection made in CreateSink, and DetachSink uses it to undo
		/// that connection.
		/// </summary>
		AxScreenShotEventMulticaster eventMulticaster;
		System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		public event _IScreenShotEvents_OnUpdateEventHandler OnUpdate;

		public AxScreenShot()
			: base( "1f26df05-9e90-4156-b58b-44632b0dc461" )
		{
		}

		[DispId(1)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual int PositionX
		{
			// With no COM object attached, this throws InvalidActiveXStateException naming the
			// property and PropertyGet. Otherwise it reads straight from the COM object, with
			// nothing cached.
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "PositionX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.PositionX;
			}
			set
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "PositionX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet ); }
				if( null != ocx ) { ocx.PositionX = value; }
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
			set
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "PositionY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet ); }
				if( null != ocx ) { ocx.PositionY = value; }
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
				// object's Width, not the host control's.
				return ocx.Width;
			}
			set
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "CtlWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet ); }
				if( null != ocx ) { ocx.Width = value; }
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
			set
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "CtlHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet ); }
				if( null != ocx ) { ocx.Height = value; }
			}
		}

		[DispId(5)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual string Filename
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Filename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.Filename;
			}
			set
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Filename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet ); }
				if( null != ocx ) { ocx.Filename = value; }
			}
		}

		[DispId(6)]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public virtual string BitmapHash
		{
			get
			{
				if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "BitmapHash", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet ); }
				return ocx.BitmapHash;
			}
		}

		public virtual void Save()
		{
			if( null == ocx ) { throw new System.Windows.Forms.AxHost.InvalidActiveXStateException( "Save", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke ); }
			ocx.Save();
		}

		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxScreenShotEventMulticaster( this );
				// This needs ocx to be set already. Any exception is caught and dropped, and in
				// that case OnUpdate never fires.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie( ocx, eventMulticaster, typeof( _IScreenShotEvents ) );
			}
			catch( Exception )
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is null, and the exception that follows is caught
				// here.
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
				// If the cast fails, ocx stays null and every wrapper member throws.
				ocx = (IScreenShot)GetOcx();
			}
			catch( Exception )
			{
			}
		}

		internal void RaiseOnOnUpdate( object sender, _IScreenShotEvents_OnUpdateEvent e )
		{
			// Nothing happens when no handler is attached.
			if( null != OnUpdate ) { OnUpdate( sender, e ); }
		}
	}

	public class _IScreenShotEvents_OnUpdateEvent
	{
		public string bitmapHash;

		public _IScreenShotEvents_OnUpdateEvent( string bitmapHash )
		{
			this.bitmapHash = bitmapHash;
		}
	}

	/// <summary>
	/// ClassInterfaceType.None exposes only _IScreenShotEvents to COM.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.None )]
	public class AxScreenShotEventMulticaster : _IScreenShotEvents
	{
		AxScreenShot parent;

		public AxScreenShotEventMulticaster( AxScreenShot parent )
		{
			this.parent = parent;
		}

		/// <summary>
		/// The COM object calls this through the connection point. The parent is passed as sender,
		/// so handlers see the AxScreenShot rather than this sink.
		/// </summary>
		public virtual void OnUpdate( string bitmapHash )
		{
			_IScreenShotEvents_OnUpdateEvent e = new _IScreenShotEvents_OnUpdateEvent( bitmapHash );
			parent.RaiseOnOnUpdate( parent, e );
		}

	}
}
