/*
 * Base class that turns the host's numbered messages into virtual callbacks and wraps outgoing
 * requests as messages. The host drives it through ProcessMessage. Prepare returns the plugin's
 * description, and the SendMessage host message supplies the delegate used for every call back.
 * Later messages update cached state (size, label color, case, slide, presentation context,
 * current detail) before invoking the matching On method. Outgoing helpers such as Refresh, ZoomTo
 * or LoadImagePart all go through one SendMessage overload, which returns null until that delegate
 * has arrived.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BriraRa.SEPluginBase.Interface;
using BriraRa.SEPluginBase.ComponentModel;
using BriraRa.SEPluginBase.VirtualMicroscopy;


namespace BriraRa.SEPluginBase
{
	public abstract class SEPlugin : ISEPlugin
	{
		/// <summary>
		/// Cached host state. Each field is replaced only by its own message in ProcessMessage and
		/// is read by subclasses through the protected getters; case and slide become null when
		/// closed.
		/// </summary>
		private SlidePresentationContext slidePresentationContext;
		private SlideProperties currentSlide;
		private CaseProperties currentCase;
		private SlideDetail currentDetail;

		private Color labelColor;
		private string text;
		private Size size;

		/// <summary>
		/// Callback into the host, set by the SendMessage host message. It is null until then, and
		/// while it is null outgoing messages are not delivered.
		/// </summary>
		private PluginMessageEventHandler sendMessage;

		protected string Text
		{
			get
			{
				return text;
			}
			// Stores the value first and then notifies, so OnTextChanged and the TextChanged
			// message it sends both see the new text. An override of OnTextChanged that does not
			// call the base stops that message.
			set
			{
				text = value;
				OnTextChanged( new EventArgs() );
			}
		}

		protected Size Size
		{
			get
			{
				return size;
			}
		}

		protected Color LabelColor
		{
			get
			{
				return labelColor;
			}
		}

		protected CaseProperties CurrentCase
		{
			get
			{
				return currentCase;
			}
		}

		protected SlideProperties CurrentSlide
		{
			get
			{
				return currentSlide;
			}
		}

		protected SlideDetail CurrentDetail
		{
			get
			{
				return currentDetail;
			}
		}

		protected SlidePresentationContext SlidePresentationContext
		{
			get
			{
				return slidePresentationContext;
			}
		}

		public SEPlugin()
		{
		}

		/// <summary>
		/// Dispatches on the numeric code. Event args arrive in LParam, a new state value arrives
		/// in HParam, and replies go into Result. The casts are unchecked, so a parameter of the
		/// wrong type makes the cast throw, and a code with no case leaves msg untouched.
		/// </summary>
		public virtual void ProcessMessage( ref PluginMessage msg )
		{
			switch( msg.Message )
			{
				#region HostMessages
				case (int)HostMessages.Prepare:
					// Boxes the plugin's description into Result for the host to read.
					msg.Result = Prepare( (HostProperties)msg.LParam );
					break;
				case (int)HostMessages.Release:
					OnRelease( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SendMessage:
					// Must arrive before any outgoing call can reach the host; until then
					// SendMessage returns null.
					sendMessage = (PluginMessageEventHandler)msg.LParam;
					break;
				case (int)HostMessages.Size:
					// The field is updated before the callback, so an override reading Size sees
					// the new value; the state-carrying cases below keep the same order.
					size = (Size)msg.HParam;
					OnSizeChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.LabelColor:
					labelColor = (Color)msg.HParam;
					OnLabelColorChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.Activate:
					OnActivate( (ActivateEventArgs)msg.LParam );
					break;
				case (int)HostMessages.Deactivate:
					OnDeactivate( (CancelEventArgs)msg.LParam );
					break;
				case (int)HostMessages.Text:
					msg.Result = Text;
					break;
				case (int)HostMessages.CaseOpen:
					// Two callbacks fire in a fixed order, opened and then changed, both with the
					// same LParam; the slide cases below follow the same pattern.
					currentCase = (CaseProperties)msg.HParam;
					OnCaseOpened( (EventArgs)msg.LParam );
					OnCurrentCaseChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.CaseClose:
					// Cleared before the callbacks, so CurrentCase is already null inside
					// OnCaseClosed and OnCurrentCaseChanged.
					currentCase = null;
					OnCaseClosed( (EventArgs)msg.LParam );
					OnCurrentCaseChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideOpen:
					currentSlide = (SlideProperties)msg.HParam;
					OnSlideOpened( (EventArgs)msg.LParam );
					OnCurrentSlideChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideClose:
					currentSlide = null;
					OnSlideClosed( (EventArgs)msg.LParam );
					OnCurrentSlideChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.OpenConnectedFile:
					OnOpenConnectedFile( (OpenConnectedFileEventArgs)msg.LParam );
					break;
				case (int)HostMessages.LoadImagePart:
					OnLoadImagePart( (LoadImagePartEventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionBegin:
					// SlideActionBegin is delivered as OnResumeNavigation, and SlideActionPause
					// further down as OnSuspendNavigation.
					OnResumeNavigation( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionContext:
					slidePresentationContext = (SlidePresentationContext)msg.HParam;
					OnSlidePresentationContextChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionFocus:
					// Recognised and ignored; Result stays as the sender set it.
					break;
				case (int)HostMessages.SlideActionMove:
					currentDetail = (SlideDetail)msg.HParam;
					OnCurrentDetailChanged( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionNavigate:
					OnNavigate( (NavigationEventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionNavigated:
					OnNavigated( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionNavigating:
					// Navigating maps to OnBeforeNavigate and NavigationCanceled maps to
					// OnAfterNavigate, and both receive NavigationEventArgs.
					OnBeforeNavigate( (NavigationEventArgs)msg.LParam );
					break;
				case (int)HostMessages.SlideActionNavigationCanceled:
					OnAfterNavigate( (NavigationEventArgs)msg.LParam );
					break;
				case (int)HostMessages.CmdKey:
					// Result receives the override's bool, which is false unless ProcessCmdKey is
					// overridden; PreviewMouseDown below answers the same way.
					msg.Result = ProcessCmdKey( (Keys)msg.LParam );
					break;
				case (int)HostMessages.SlideActionPause:
					OnSuspendNavigation( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.KeyUp:
					OnKeyUp( (KeyEventArgs)msg.LParam );
					break;
				case (int)HostMessages.KeyDown:
					OnKeyDown( (KeyEventArgs)msg.LParam );
					break;
				case (int)HostMessages.KeyPress:
					OnKeyPress( (KeyPressEventArgs)msg.LParam );
					break;
				case (int)HostMessages.PreviewMouseDown:
					msg.Result = PreviewMouseDown( (MouseEventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseLeave:
					OnMouseLeave( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseEnter:
					OnMouseEnter( (EventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseUp:
					OnMouseUp( (MouseEventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseDown:
					OnMouseDown( (MouseEventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseWheel:
					OnMouseWheel( (MouseEventArgs)msg.LParam );
					break;
				case (int)HostMessages.MouseMove:
					OnMouseMove( (MouseEventArgs)msg.LParam );
					break;
				#endregion
			}
		}

		protected object SendMessage( int message, object lparam, object hparam )
		{
			// Builds a fresh message and passes it by ref, so the host's write to Result is
			// visible here; with no delegate registered the result is null. For example,
			// ZoomTo(2f) boxes 2f into LParam, leaves HParam null and returns whatever the host
			// stored.
			PluginMessage msg = new PluginMessage( message );
			msg.LParam = lparam;
			msg.HParam = hparam;

			if ( sendMessage != null )
				sendMessage( this, ref msg );
			return msg.Result;
		}

		/// <summary>
		/// The other overloads only convert the enum to int or fill the missing parameters with
		/// null.
		/// </summary>
		protected object SendMessage( PluginMessages message, object lparam, object hparam )
		{
			return SendMessage( (int)message, lparam, hparam );
		}

		protected object SendMessage( int message, object lparam )
		{
			return SendMessage( message, lparam, null );
		}

		protected object SendMessage( PluginMessages message, object lparam )
		{
			return SendMessage( (int)message, lparam, null );
		}

		protected object SendMessage( int message )
		{
			return SendMessage( message, null, null );
		}

		protected object SendMessage( PluginMessages message )
		{
			return SendMessage( (int)message, null, null );
		}

		protected virtual bool EscalateCmdKey( Keys keys )
		{
			// Passes the key on to the host. Any reply that is not a bool counts as false,
			// including the null returned when no host delegate is set.
			object b = SendMessage( PluginMessages.CmdKey, keys );
			if ( ( b is bool ) )
			{
				return (bool)b;
			}
			return false;
		}

		protected void Refresh()
		{
			SendMessage( PluginMessages.Refresh );
		}

		protected virtual void OnTextChanged( EventArgs e )
		{
			SendMessage( PluginMessages.TextChanged, Text );
		}

		protected bool Activate()
		{
			// Unboxes the host's reply directly, so it expects the host to answer Activate with a
			// bool.
			return (Boolean)SendMessage( PluginMessages.Activate );
		}

		protected void Deactivate()
		{
			SendMessage( PluginMessages.Deactivate );
		}

		protected void DisplayOverview()
		{
			SendMessage( PluginMessages.Display );
		}

		protected void Display( Rectangle area )
		{
			SendMessage( PluginMessages.Display, area );
		}

		/// <summary>
		/// Sends scale in LParam and middle in HParam, using the same Display code that the
		/// rectangle and no-argument versions use.
		/// </summary>
		protected void Display( float scale, Point middle )
		{
			SendMessage( PluginMessages.Display, scale, middle );
		}

		protected void ZoomIn()
		{
			SendMessage( PluginMessages.ZoomIn );
		}

		protected void ZoomOut()
		{
			SendMessage( PluginMessages.ZoomOut );
		}

		protected void ZoomTo( float scale )
		{
			SendMessage( PluginMessages.ZoomTo, scale );
		}

		protected void Move( float dx, float dy )
		{
			SendMessage( PluginMessages.Move, dx, dy );
		}

		protected void SuspendNavigation()
		{
			SendMessage( PluginMessages.SuspendNavigation );
		}

		protected void ResumeNavigation()
		{
			SendMessage( PluginMessages.ResumeNavigation );
		}

		protected IImageProcessor GetImageProcessor( string uri )
		{
			// The host's reply is cast without a type check; a null reply comes back as null.
			return (IImageProcessor)SendMessage( PluginMessages.ImageProcessor, uri );
		}

		protected Bitmap LoadImagePart( Rectangle area, Size size )
		{
			// area goes in LParam and size in HParam; the result is null when no host delegate is
			// set.
			return (Bitmap)SendMessage( PluginMessages.LoadImagePart, area, size );
		}

		protected virtual void OnRelease( EventArgs e )
		{
		}

		protected virtual void OnDeactivate( CancelEventArgs e )
		{
		}

		protected virtual void OnActivate( ActivateEventArgs e )
		{
		}

		protected virtual void OnCurrentSlideChanged( EventArgs e )
		{
		}

		protected virtual void OnCurrentCaseChanged( EventArgs e )
		{
		}

		protected virtual void OnSlideOpened( EventArgs e )
		{
		}

		protected virtual void OnSlideClosed( EventArgs e )
		{
		}

		protected virtual void OnCaseOpened( EventArgs e )
		{
		}

		protected virtual void OnCaseClosed( EventArgs e )
		{
		}

		protected virtual void OnOpenConnectedFile( OpenConnectedFileEventArgs e )
		{
		}

		protected virtual void OnLabelColorChanged( EventArgs e )
		{
		}

		protected virtual void OnSizeChanged( EventArgs e )
		{
		}

		protected virtual void OnBeforeNavigate( NavigationEventArgs e )
		{
		}

		protected virtual void OnAfterNavigate( NavigationEventArgs e )
		{
		}

		protected virtual void OnCurrentDetailChanged( EventArgs e )
		{
		}

		protected virtual void OnNavigate( NavigationEventArgs e )
		{
		}

		protected virtual void OnSuspendNavigation( EventArgs e )
		{
		}

		protected virtual void OnResumeNavigation( EventArgs e )
		{
		}

		protected virtual void OnNavigated( EventArgs e )
		{
		}

		protected virtual void OnSlidePresentationContextChanged( EventArgs e )
		{
		}

		protected virtual void OnLoadImagePart( LoadImagePartEventArgs e )
		{
		}

		protected virtual bool PreviewMouseDown( MouseEventArgs e )
		{
			return false;
		}

		protected virtual void OnMouseWheel( MouseEventArgs e )
		{
		}

		protected virtual void OnMouseMove( MouseEventArgs e )
		{
		}

		protected virtual void OnMouseDown( MouseEventArgs e )
		{
		}

		protected virtual void OnMouseUp( MouseEventArgs e )
		{
		}

		protected virtual void OnMouseEnter( EventArgs e )
		{
		}

		protected virtual void OnMouseLeave( EventArgs e )
		{
		}

		protected virtual bool ProcessCmdKey( Keys keys )
		{
			return false;
		}

		protected virtual void OnKeyPress( KeyPressEventArgs e )
		{
		}

		protected virtual void OnKeyDown( KeyEventArgs e )
		{
		}

		protected virtual void OnKeyUp( KeyEventArgs e )
		{
		}

		/// <summary>
		/// The only member a subclass must implement. It is called for each Prepare message, and
		/// its return value becomes that message's Result.
		/// </summary>
		protected abstract PluginProperties Prepare( HostProperties p );
	}
}
