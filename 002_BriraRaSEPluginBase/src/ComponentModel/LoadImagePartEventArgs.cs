/*
 * Pairs a slide region with the bitmap that belongs to it. SEPlugin casts the LoadImagePart
 * message's LParam to this type and hands it to OnLoadImagePart.
 */
using System;
using System.Drawing;

namespace BriraRa.SEPluginBase.ComponentModel
{

	using BriraRa.SEPluginBase.VirtualMicroscopy;

	public class LoadImagePartEventArgs : EventArgs
	{
		private SlideDetail detail;
        private Bitmap bitmap;

		public SlideDetail Detail
		{
			get
			{
				return detail;
			}
		}

        public Bitmap Bitmap
		{
			get
			{
                return bitmap;
			}
		}

        public LoadImagePartEventArgs( SlideDetail detail, Bitmap bitmap )
		{
			this.detail = detail;
            this.bitmap = bitmap;
		}

	}
}
