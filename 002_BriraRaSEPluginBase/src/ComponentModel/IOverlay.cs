/*
 * Declares a drawing surface of fixed Size, with draw, fill, transform and clip overloads whose
 * signatures match those of System.Drawing.Graphics. In Graphics, transform and clip calls change
 * state that applies to every later draw and fill call. A caller therefore sets quality modes,
 * transforms and clips first, draws, and then resets them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BriraRa.SEPluginBase.ComponentModel
{
    public interface IOverlay
    {
        Size Size { get; }

        Color BackColor { get; set; }
        SmoothingMode SmoothingMode { get; set; }
        CompositingQuality CompositingQuality { get; set; }

        /// <summary>
        /// Clear takes no colour argument, unlike Graphics.Clear(Color); BackColor is the only
        /// colour state the interface exposes.
        /// </summary>
        void Clear();
        void Update();
        void Refresh();

        /// <summary>
        /// Angles are in degrees, and overloads without MatrixOrder use Prepend as in Graphics. For
        /// example, RotateTransform(90) then TranslateTransform(10, 0) moves drawing 10 units down
        /// the screen, not to the right.
        /// </summary>
        void RotateTransform(float angle, MatrixOrder order);
        void RotateTransform(float angle);
        void TranslateTransform(float dx, float dy, MatrixOrder order);
        void TranslateTransform(float dx, float dy);
        void ResetTransform();

        /// <summary>
        /// The CombineMode overloads merge the new area with the current clip, for example by
        /// Intersect, Union or Exclude. The overloads without a CombineMode replace the clip
        /// outright.
        /// </summary>
        void SetClip(GraphicsPath path, CombineMode combineMode);
        void SetClip(RectangleF rect, CombineMode combineMode);
        void SetClip(Rectangle rect, CombineMode combineMode);
        void SetClip(Region region, CombineMode combineMode);
        void SetClip(GraphicsPath path);
        void SetClip(RectangleF rect);
        void SetClip(Rectangle rect);
        /// <summary>
        /// These narrow the current clip. For example, a clip of (0,0,100,100) intersected with
        /// (50,50,100,100) leaves (50,50,50,50); ResetClip makes the clip unbounded again.
        /// </summary>
        void IntersectClip(RectangleF rect);
        void IntersectClip(Rectangle rect);
        void IntersectClip(Region region);
        void ExcludeClip(Rectangle rect);
        void ExcludeClip(Region region);
        void TranslateClip(float dx, float dy);
        void TranslateClip(int dx, int dy);
        void ResetClip();
        
        /// <summary>
        /// Arc and pie angles run clockwise from the x-axis because y points down. So startAngle 0
        /// with sweepAngle 90 traces the lower-right quarter.
        /// </summary>
        void DrawArc(Pen pen, RectangleF rect, float startAngle, float sweepAngle);
        void DrawArc(Pen pen, Rectangle rect, float startAngle, float sweepAngle);
        void DrawBezier(Pen pen, PointF p1, PointF p2, PointF p3, PointF p4);
        void DrawBezier(Pen pen, Point p1, Point p2, Point p3, Point p4);
        /// <summary>
        /// DrawBeziers needs 1 + 3n points: the first curve uses four points and each further curve
        /// three more, so 7 points give two curves.
        /// </summary>
        void DrawBeziers(Pen pen, PointF[] points);
        void DrawBeziers(Pen pen, Point[] points);
        /// <summary>
        /// Tension 0 draws straight segments; overloads without tension use 0.5, as in Graphics.
        /// </summary>
        void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fm);
        void DrawClosedCurve(Pen pen, Point[] points, float tension, FillMode fm);
        void DrawClosedCurve(Pen pen, PointF[] points);
        void DrawClosedCurve(Pen pen, Point[] points);
        /// <summary>
        /// offset indexes the first point and segments counts curve pieces. For example, offset 1
        /// with segments 2 draws through points 1, 2 and 3, which must all exist.
        /// </summary>
        void DrawCurve(Pen pen, Point[] points, int offset, int segments, float tension);
        void DrawCurve(Pen pen, PointF[] points, int offset, int segments, float tension);
        void DrawCurve(Pen pen, PointF[] points, int offset, int segments);
        void DrawCurve(Pen pen, PointF[] points, float tension);
        void DrawCurve(Pen pen, Point[] points, float tension);
        void DrawCurve(Pen pen, PointF[] points);
        void DrawCurve(Pen pen, Point[] points);
        void DrawEllipse(Pen pen, float x, float y, float width, float height);
        void DrawEllipse(Pen pen, int x, int y, int width, int height);
        void DrawEllipse(Pen pen, RectangleF rect);
        void DrawEllipse(Pen pen, Rectangle rect);
        void DrawImage(Image i, float x, float y, RectangleF src, GraphicsUnit gu);
        void DrawImage(Image image, float x, float y, float width, float height);
        void DrawImage(Image i, int x, int y, Rectangle src, GraphicsUnit gu);
        void DrawImage(Image image, int x, int y, int width, int height);
        /// <summary>
        /// destPoints holds three points: upper-left, upper-right and lower-left of the target
        /// parallelogram; the fourth corner is implied.
        /// </summary>
        void DrawImage(Image image, PointF[] destPoints);
        void DrawImage(Image image, Point[] destPoints);
        void DrawImage(Image image, float x, float y);
        void DrawImage(Image image, PointF location);
        void DrawImage(Image image, RectangleF rect);
        void DrawImage(Image image, Point location);
        void DrawImage(Image image, Rectangle rect);
        void DrawImage(Image image, int x, int y);
        void DrawImageUnscaledAndClipped(Image image, Rectangle rect);
        void DrawLine(Pen p, float x1, float y1, float x2, float y2);
        void DrawLine(Pen p, int x1, int y1, int x2, int y2);
        void DrawLine(Pen p, PointF p1, PointF p2);
        void DrawLine(Pen p, Point p1, Point p2);
        void DrawLines(Pen pen, PointF[] points);
        void DrawLines(Pen pen, Point[] points);
        void DrawPath(Pen pen, GraphicsPath path);
        void DrawPie(Pen pen, RectangleF rect, float startAngle, float sweepAngle);
        void DrawPie(Pen pen, Rectangle rect, float startAngle, float sweepAngle);
        void DrawPolygon(Pen pen, PointF[] points);
        void DrawPolygon(Pen pen, Point[] points);
        void DrawRectangle(Pen pen, float x, float y, float width, float height);
        void DrawRectangle(Pen pen, int x, int y, int width, int height);
        void DrawRectangle(Pen pen, RectangleF rect);
        void DrawRectangle(Pen pen, Rectangle rect);
        void DrawRectangles(Pen pen, RectangleF[] rects);
        void DrawRectangles(Pen pen, Rectangle[] rects);
        /// <summary>
        /// Only the RectangleF overload gives the text a box to wrap inside; the point overloads
        /// draw from x, y without one.
        /// </summary>
        void DrawString(string s, Font font, Brush brush, RectangleF layout);
        void DrawString(string s, Font font, Brush brush, float x, float y);
        void DrawString(string s, Font font, Brush brush, PointF location);
        
        /// <summary>
        /// FillMode chooses even-odd (Alternate) or Winding filling for self-crossing outlines.
        /// Here FillMode comes before tension, whereas DrawClosedCurve takes tension first.
        /// </summary>
        void FillClosedCurve(Brush b, PointF[] points, FillMode fm, float tension);
        void FillClosedCurve(Brush b, Point[] points, FillMode fm, float tension);
        void FillClosedCurve(Brush b, PointF[] points, FillMode mode);
        void FillClosedCurve(Brush b, Point[] points, FillMode mode);
        void FillClosedCurve(Brush b, PointF[] points);
        void FillClosedCurve(Brush b, Point[] points);
        void FillEllipse(Brush brush, float x, float y, float width, float height);
        void FillEllipse(Brush brush, int x, int y, int width, int height);
        void FillEllipse(Brush brush, RectangleF rect);
        void FillEllipse(Brush brush, Rectangle rect);
        void FillPath(Brush brush, GraphicsPath path);
        void FillPie(Brush b, RectangleF rect, float startAngle, float sweepAngle);
        void FillPie(Brush b, Rectangle rect, float startAngle, float sweepAngle);
        void FillPolygon(Brush brush, PointF[] points, FillMode mode);
        void FillPolygon(Brush brush, Point[] points, FillMode mode);
        void FillPolygon(Brush brush, PointF[] points);
        void FillPolygon(Brush brush, Point[] points);
        void FillRectangle(Brush b, float x, float y, float width, float height);
        void FillRectangle(Brush b, int x, int y, int width, int height);
        void FillRectangle(Brush b, RectangleF rect);
        void FillRectangle(Brush b, Rectangle rect);
        void FillRectangles(Brush brush, RectangleF[] rects);
        void FillRectangles(Brush brush, Rectangle[] rects);
        void FillRegion(Brush brush, Region region);
    }
}
