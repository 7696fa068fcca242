/*
 * Carries the slide region a navigation refers to, which is null when built with the parameterless
 * constructor. SEPlugin passes it to OnNavigate, OnBeforeNavigate and OnAfterNavigate.
 */
using System;

namespace BriraRa.SEPluginBase.ComponentModel
{
	using BriraRa.SEPluginBase.VirtualMicroscopy;

	public class NavigationEventArgs : EventArgs
	{
		private SlideDetail detail;

		public SlideDetail Detail
		{
			get
			{
				return detail;
			}
		}

		public NavigationEventArgs()
		{
			this.detail = null;
		}

		public NavigationEventArgs( SlideDetail detail )
		{
			this.detail = detail;
		}

	}
}
