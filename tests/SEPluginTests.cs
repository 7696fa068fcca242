/*
 * Drives an SEPlugin subclass through ProcessMessage as the host would, by integer message codes
 * taken from HostMessages. TestPlugin copies what it sees inside each handler into public fields
 * and exposes the protected request methods. This lets the tests check the order of storing and
 * notifying, and the answers routed back through a host callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraRa.SEPluginBase;
using BriraRa.SEPluginBase.ComponentModel;
using BriraRa.SEPluginBase.Interface;
using BriraRa.SEPluginBase.VirtualMicroscopy;
using Xunit;

namespace Tests
{
	public class SEPluginTests
	{
		class TestPlugin : SEPlugin
		{
			/// <summary>
			/// Each field holds what the matching handler read, so a test can tell whether the new
			/// value was stored before the handler ran.
			/// </summary>
			public Size SizeInHandler;
			public CaseProperties CaseInOpenHandler;
			public CaseProperties CaseInCloseHandler;

			protected override PluginProperties Prepare( HostProperties p )
			{
				return new PluginProperties( "Plug-in of " + p.Name, "Tests", "BriraRa" );
			}

			protected override void OnSizeChanged( EventArgs e )
			{
				SizeInHandler = Size;
			}

			protected override void OnCaseOpened( EventArgs e )
			{
				CaseInOpenHandler = CurrentCase;
			}

			protected override void OnCaseClosed( EventArgs e )
			{
				CaseInCloseHandler = CurrentCase;
			}

			public void SetText( string text )
			{
				Text = text;
			}

			public bool Escalate( Keys keys )
			{
				return EscalateCmdKey( keys );
			}

			public object Request( PluginMessages message )
			{
				return SendMessage( message );
			}
		}

		/// <summary>
		/// The message goes by ref, so the plug-in's answer comes back in Result.
		/// </summary>
		static object Send( ISEPlugin plugin, HostMessages message, object lparam, object hparam )
		{
			PluginMessage msg = new PluginMessage( (int)message, lparam, hparam );
			plugin.ProcessMessage( ref msg );
			return msg.Result;
		}

		[Fact]
		public void PrepareAnswersWithThePluginProperties()
		{
			object result = Send( new TestPlugin(), HostMessages.Prepare, new HostProperties( "Host" ), null );

			PluginProperties properties = Assert.IsType<PluginProperties>( result );
			Assert.Equal( "Plug-in of Host", properties.Name );
			Assert.Equal( "Tests", properties.Group );
		}

		[Fact]
		public void StateMessagesStoreTheirValueBeforeTheHandlerRuns()
		{
			TestPlugin plugin = new TestPlugin();
			CaseProperties opened = new CaseProperties( "Case", "case", new SlideProperties[0] );

			// EventArgs.Empty goes in the lparam and the new value in the hparam.
			Send( plugin, HostMessages.Size, EventArgs.Empty, new Size( 800, 600 ) );
			Send( plugin, HostMessages.CaseOpen, EventArgs.Empty, opened );
			Assert.Equal( new Size( 800, 600 ), plugin.SizeInHandler );
			Assert.Same( opened, plugin.CaseInOpenHandler );

			// The field is preset to a non-null case, so the null asserted below can only come
			// from the handler reading CurrentCase after it was cleared.
			plugin.CaseInCloseHandler = opened;
			Send( plugin, HostMessages.CaseClose, EventArgs.Empty, null );
			Assert.Null( plugin.CaseInCloseHandler );
		}

		[Fact]
		public void RequestsGoThroughTheCallbackAndReturnTheHostsAnswer()
		{
			TestPlugin plugin = new TestPlugin();
			List<PluginMessage> requests = new List<PluginMessage>();
			object answer = true;
			// Every request is recorded, and each one gets whatever answer holds at the time of
			// the call.
			PluginMessageEventHandler host = delegate( object sender, ref PluginMessage msg )
			{
				requests.Add( msg );
				msg.Result = answer;
			};
			// Registering the callback sends no request itself: the first recorded request is the
			// one from SetText.
			Send( plugin, HostMessages.SendMessage, host, null );

			plugin.SetText( "3 slides" );
			Assert.Equal( (int)PluginMessages.TextChanged, requests[0].Message );
			Assert.Equal( "3 slides", requests[0].LParam );
			// Reading the text back through the Text message adds no request, so the key
			// escalation below is the second entry.
			Assert.Equal( "3 slides", Send( plugin, HostMessages.Text, null, null ) );

			Assert.True( plugin.Escalate( Keys.Control | Keys.Z ) );
			Assert.Equal( (int)PluginMessages.CmdKey, requests[1].Message );
			Assert.Equal( Keys.Control | Keys.Z, requests[1].LParam );
			// A non-boolean answer makes EscalateCmdKey return false.
			answer = "yes";
			Assert.False( plugin.Escalate( Keys.Control | Keys.Z ) );
		}

		[Fact]
		public void RequestsReturnNullBeforeACallbackIsRegistered()
		{
			Assert.Null( new TestPlugin().Request( PluginMessages.Refresh ) );
		}

		[Fact]
		public void AMessageWithAPayloadOfTheWrongTypeThrows()
		{
			// The Size payload is cast, so a string fails rather than being ignored.
			Assert.Throws<InvalidCastException>( () => Send( new TestPlugin(), HostMessages.Size, EventArgs.Empty, "800x600" ) );
		}
	}
}
