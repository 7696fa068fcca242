/*
 * Read-only description of an opened case: name, URI, its slides and optional extra info. SEPlugin
 * stores the instance from the CaseOpen message as CurrentCase. Slides returns the same array the
 * constructor received, so element changes are shared by every holder.
 */
using System;

namespace BriraRa.SEPluginBase.VirtualMicroscopy
{
	using BriraRa.SEPluginBase.Interface;

	public class CaseProperties
	{
		private SlideProperties[] slides;
		private IInfoObject infos;
		private string name;
		private string uri;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string Uri
		{
			get
			{
				return uri;
			}
		}

		public SlideProperties[] Slides
		{
			get
			{
				return slides;
			}
		}
		
		public IInfoObject Infos
		{
			get
			{
				return infos;
			}
		}

		public CaseProperties( string name, string uri, SlideProperties[] slides )
		{
			this.slides = slides;
			this.name = name;
			this.uri = uri;
			infos = null;
		}

		public CaseProperties( string name, string uri, SlideProperties[] slides, IInfoObject infos )
		{
			this.slides = slides;
			this.infos = infos;
			this.name = name;
			this.uri = uri;
		}

	}
}
