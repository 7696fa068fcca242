// Example of the plug-in base: a small plug-in derived from SEPlugin, and a program that does the
// host's part, sending it host messages and printing the requests that come back.
using System;
using System.Drawing;
using BriraRa.SEPluginBase;
using BriraRa.SEPluginBase.ComponentModel;
using BriraRa.SEPluginBase.Interface;
using BriraRa.SEPluginBase.VirtualMicroscopy;

namespace ExampleHost
{
	/// <summary>
	/// A sample plug-in plus a Main that plays the host. Main hands the plug-in its request
	/// callback first, then sends Prepare, Size, CaseOpen and Text, each wrapped in a PluginMessage
	/// through ProcessMessage, and reads every reply from Result.
	/// </summary>
	class SlideCounter : SEPlugin
	{
		protected override PluginProperties Prepare( HostProperties p )
		{
			Text = "Ready in " + p.Name;
			return new PluginProperties( "Slide counter", "Examples", "BriraRa" );
		}

		protected override void OnCaseOpened( EventArgs e )
		{
			// With the case Main sends, this yields "Case A: 2 slides".
			Text = CurrentCase.Name + ": " + CurrentCase.Slides.Length + " slides";
		}
	}

	static class Program
	{
		static void Main()
		{
			ISEPlugin plugin = new SlideCounter();
			// The callback travels in lparam.
			Send( plugin, HostMessages.SendMessage, new PluginMessageEventHandler( OnRequest ), null );

			PluginProperties properties = (PluginProperties)Send( plugin, HostMessages.Prepare, new HostProperties( "Example host" ), null );
			Console.WriteLine( "Prepared: " + properties.Name + " (" + properties.Group + ", " + properties.Manufacturer + ")" );

			// The new size travels in hparam, while lparam carries empty event arguments.
			Send( plugin, HostMessages.Size, EventArgs.Empty, new Size( 800, 600 ) );
			SlideProperties[] slides = {
				new SlideProperties( "Slide 1", "case-a/slide1.svs", new Size( 40000, 30000 ), new Point( 96, 96 ) ),
				new SlideProperties( "Slide 2", "case-a/slide2.svs", new Size( 42000, 31000 ), new Point( 96, 96 ) )
			};
			Send( plugin, HostMessages.CaseOpen, EventArgs.Empty, new CaseProperties( "Case A", "case-a", slides ) );

			Console.WriteLine( "Text: " + Send( plugin, HostMessages.Text, null, null ) );
		}

		/// <summary>
		/// The message is passed by ref so that the plug-in's Result is visible here afterwards.
		/// </summary>
		static object Send( ISEPlugin plugin, HostMessages message, object lparam, object hparam )
		{
			PluginMessage msg = new PluginMessage( (int)message, lparam, hparam );
			plugin.ProcessMessage( ref msg );
			return msg.Result;
		}

		// The host's callback: prints each request that the plug-in sends.
		static void OnRequest( object sender, ref PluginMessage msg )
		{
			// X4 pads the code to four hex digits; for example, 0x300 prints as 0300.
			Console.WriteLine( "Request " + (PluginMessages)msg.Message + " (0x" + msg.Message.ToString( "X4" ) + "): " + msg.LParam );
		}
	}
}
