/*
 * Read-only set of display settings delivered with the SlideActionContext message, which SEPlugin
 * caches as SlidePresentationContext. It holds flip, rotation, a size, brightness, contrast and
 * three per-channel values. Each constructor sets only some of them and fills the rest with
 * SlideFlip.None, zero or Size.Empty.
 */
using System.Drawing;

namespace BriraRa.SEPluginBase.VirtualMicroscopy
{
	public class SlidePresentationContext
	{
		private SlideFlip flip;
		private float rotation;
		private int brightness;
		private int contrast;
		private int rChannel;
		private int gChannel;
		private int bChannel;
		private Size size;

		public float Rotation
		{
			get
			{
				return rotation;
			}
		}

		public SlideFlip Flip
		{
			get
			{
				return flip;
			}
		}

		public int Brightness
		{
			get
			{
				return brightness;
			}
		}

		public int Contrast
		{
			get
			{
				return contrast;
			}
		}

		public int RChannel
		{
			get
			{
				return rChannel;
			}
		}

		public int GChannel
		{
			get
			{
				return gChannel;
			}
		}

		public int BChannel
		{
			get
			{
				return bChannel;
			}
		}

		public Size Size
		{
			get
			{
				return size;
			}
		}

		/// <summary>
		/// Every field starts at its default: no flip, zero rotation and adjustments, and an empty
		/// size.
		/// </summary>
		public SlidePresentationContext()
		{
			flip = SlideFlip.None;
			size = Size.Empty;

			brightness = 0;
			rotation = 0;
			contrast = 0;
			rChannel = 0;
			gChannel = 0;
			bChannel = 0;
		}

		public SlidePresentationContext( SlideFlip flip )
		{
			this.flip = flip;
			size = Size.Empty;

			brightness = 0;
			rotation = 0;
			contrast = 0;
			rChannel = 0;
			gChannel = 0;
			bChannel = 0;
		}

		/// <summary>
		/// Rotation and size are set together; flip is None and every adjustment is zero.
		/// </summary>
		public SlidePresentationContext( float rotation, Size size )
		{
			this.rotation = rotation;
			this.size = size;
			this.flip = SlideFlip.None;
						
			brightness = 0;
			contrast = 0;
			rChannel = 0;
			gChannel = 0;
			bChannel = 0;
		}

		public SlidePresentationContext( SlideFlip flip, float rotation, Size size )
		{
			this.rotation = rotation;
			this.flip = flip;
			this.size = size;

			brightness = 0;
			contrast = 0;
			rChannel = 0;
			gChannel = 0;
			bChannel = 0;
		}

		/// <summary>
		/// Sets brightness and contrast only; geometry stays at no flip, zero rotation and
		/// Size.Empty.
		/// </summary>
		public SlidePresentationContext( int brightness, int contrast )
		{
			this.brightness = brightness;
			this.contrast = contrast;
			flip = SlideFlip.None;
			size = Size.Empty;
			rotation = 0;
			rChannel = 0;
			gChannel = 0;
			bChannel = 0;
		}

		/// <summary>
		/// Sets the per-channel values only. For example, (10, 0, -5) gives RChannel 10, GChannel 0
		/// and BChannel -5, with everything else at its default.
		/// </summary>
		public SlidePresentationContext( int rChannel, int gChannel, int bChannel )
		{
			this.rChannel = rChannel;
			this.gChannel = gChannel;
			this.bChannel = bChannel;
			flip = SlideFlip.None;
			size = Size.Empty;
			brightness = 0;
			contrast = 0;
			rotation = 0;
		}
		
		/// <summary>
		/// The only constructor that sets all eight values; the arguments go straight into the
		/// fields without range checks.
		/// </summary>
		public SlidePresentationContext( SlideFlip flip, float rotation, Size size, int brightness, int contrast, int rChannel, int gChannel, int bChannel )
		{
			this.brightness = brightness;
			this.rotation = rotation;
			this.contrast = contrast;
			this.rChannel = rChannel;
			this.gChannel = gChannel;
			this.bChannel = bChannel;
			this.flip = flip;
			this.size = size;
		}

	}
	
}
