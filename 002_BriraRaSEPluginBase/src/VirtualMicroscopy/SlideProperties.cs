/*
 * Read-only description of one slide: name, URI, size, a Dpi stored as a Point, the number of
 * focal planes with their z range, and optional extra info. CaseProperties holds an array of
 * these, and SEPlugin caches the one from SlideOpen as CurrentSlide.
 */
using System;
using System.Drawing;

namespace BriraRa.SEPluginBase.VirtualMicroscopy
{
	using BriraRa.SEPluginBase.Interface;

	public class SlideProperties
	{
		private IInfoObject infos;
		private float zRange;
		private string name;
		private string uri;
		private int planes;
		private Size size;
		private Point dpi;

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

		public Size Size
		{
			get
			{
				return size;
			}
		}

		public Point Dpi
		{
			get
			{
				return dpi;
			}
		}

		public int FocalPlanes
		{
			get
			{
				return planes;
			}
		}

		public float ZRange
		{
			get
			{
				return zRange;
			}
		}
		
		public IInfoObject Infos
		{
			get
			{
				return infos;
			}
		}

		/// <summary>
		/// Without plane data, a slide counts as one focal plane with a zero z range.
		/// </summary>
		public SlideProperties( string name, string uri, Size size, Point dpi )
		{
			this.name = name;
			this.size = size;
			this.uri = uri;
			this.dpi = dpi;
			planes = 1;
			zRange = 0;
			infos = null;
		}

		/// <summary>
		/// Same as the longest constructor, with Infos left null.
		/// </summary>
		public SlideProperties( string name, string uri, Size size, Point dpi, int planes, float zRange )
		{
			this.planes = planes;
			this.zRange = zRange;
			this.name = name;
			this.size = size;
			this.uri = uri;
			this.dpi = dpi;
			this.infos = null;
		}

		public SlideProperties( string name, string uri, Size size, Point dpi, int planes, float zRange, IInfoObject infos )
		{
			this.planes = planes;
			this.zRange = zRange;
			this.infos = infos;
			this.name = name;
			this.size = size;
			this.uri = uri;
			this.dpi = dpi;
		}

	}
}
