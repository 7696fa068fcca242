/*
 * Read-only snapshot of one view onto a slide: a location, the slide and screen sizes, and a focal
 * plane that defaults to 0. SEPlugin stores the instance from SlideActionMove as CurrentDetail.
 * The Pos, Slide and Scr shorthand getters only unpack these values.
 */
using System.Drawing;

namespace BriraRa.SEPluginBase.VirtualMicroscopy
{
	public class SlideDetail
	{
		private Point location;
		private Size screen;
		private float plane;
		private Size slide;

		public Point Location
		{
			get
			{
				return location;
			}
		}

		public Size Slide
		{
			get
			{
				return slide;
			}
		}

		public Size Screen
		{
			get
			{
				return screen;
			}
		}

		public float FocalPlane
		{
			get
			{
				return plane;
			}
		}

		public int PosX
		{
			get
			{
				return Location.X;
			}
		}

		public int PosY
		{
			get
			{
				return Location.Y;
			}
		}

		public int SlideW
		{
			get
			{
				return Slide.Width;
			}
		}

		public int SlideH
		{
			get
			{
				return Slide.Height;
			}
		}

		public int ScrW
		{
			get
			{
				return Screen.Width;
			}
		}

		public int ScrH
		{
			get
			{
				return Screen.Height;
			}
		}




		public SlideDetail( Point location, Size slide, Size screen )
		{
			this.location = location;
			this.screen = screen;
			this.slide = slide;
			this.plane = 0;
		}

		public SlideDetail( Point location, Size slide, Size screen, float plane )
		{
			this.location = location;
			this.screen = screen;
			this.slide = slide;
			this.plane = plane;
		}

		/// <summary>
		/// Formats six integers in braces, separated by semicolons, and leaves out the focal plane.
		/// For location (10, 20), slide 400x300 and screen 800x600 it gives {10; 20; 400; 300; 800;
		/// 600}.
		/// </summary>
		public string ToString()
		{
			return "{"  + PosX + "; " + PosY + "; " +  SlideW + "; " + SlideH + "; " + ScrW + "; " + ScrH  + "}";
		}
	}
}
