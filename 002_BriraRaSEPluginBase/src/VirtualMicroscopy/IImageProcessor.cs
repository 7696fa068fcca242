/*
 * Declares an image source with size, resolution and focal planes, from which callers request a
 * Rectangle area at an output Size, optionally for one plane; SlideFlip lists mirror directions.
 */
using System;

using System.Drawing;

namespace BriraRa.SEPluginBase.VirtualMicroscopy
{
    public interface IImageProcessor
    {
        string Name { get; }
        string Uri { get; }
        Size Size { get; }
        Point Dpi { get; }

        int FocalPlanes { get; }
        float ZRange { get; }

        Bitmap GetImagePart(Rectangle area, Size output);
        Bitmap GetImagePart(Rectangle area, Size output, float plane);
    }

    public enum SlideFlip
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
