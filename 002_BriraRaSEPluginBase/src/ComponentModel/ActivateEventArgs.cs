/*
 * Carries what a plugin receives when the host activates it: the host description, an overlay and
 * optional extra info. SEPlugin.ProcessMessage casts the Activate message's LParam to this type
 * and passes it to OnActivate.
 */
using System;

using BriraRa.SEPluginBase;
using BriraRa.SEPluginBase.Interface;

namespace BriraRa.SEPluginBase.ComponentModel
{
	public class ActivateEventArgs : EventArgs
	{
		HostProperties hp;
		IInfoObject infos;
		IOverlay overlay;

		public HostProperties HostProperties
		{
			get
			{
				return hp;
			}
		}

		public IOverlay Overlay
		{
			get
			{
				return overlay;
			}
		}

		public IInfoObject Infos
		{
			get
			{
				return infos;
			}
		}

		public ActivateEventArgs( HostProperties hp, IOverlay overlay )
		{
			this.overlay = overlay;
			this.hp = hp;
			infos = null;
		}

		public ActivateEventArgs( HostProperties hp, IOverlay overlay, IInfoObject infos )
		{
			this.overlay = overlay;
			this.infos = infos;
			this.hp = hp;
		}

	}
}
