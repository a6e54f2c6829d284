using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EMotionControlCS
{
    /// <summary>
    /// Off-screen bitmap with its Graphics, drawn into by the graphs and copied to the screen on
    /// Paint. The last bool of each draw call says whether the coordinates are in data units:
    /// true scales them by XScale/YScale inside the current translation, false draws in pixels.
    /// </summary>
    public class GDIBuffer : IDisposable
    {
        private Bitmap _bitmap;
        private Graphics _graphics;
        private SmoothingMode _smoothingMode = SmoothingMode.Default;

        /// <summary>
        /// Horizontal pixels per data unit, used by draw calls with scaled = true.
        /// </summary>
        public float XScale { get; set; } = 1.0f;

        /// <summary>
        /// Vertical pixels per data unit, used by draw calls with scaled = true.
        /// </summary>
        public float YScale { get; set; } = 1.0f;

        /// <summary>
        /// Smoothing of the drawing; kept when SetScreen re-creates the bitmap.
        /// </summary>
        public SmoothingMode SmoothingMode
        {
            get { return _smoothingMode; }
            set
            {
                _smoothingMode = value;
                _graphics.SmoothingMode = value;
            }
        }

        /// <summary>
        /// The image drawn so far.
        /// </summary>
        public Bitmap GetImages { get { return _bitmap; } }

        public GDIBuffer(int width, int height)
        {
            SetScreen(width, height);
        }

        /// <summary>
        /// Re-creates the bitmap when the size changes. A zero or negative size (a minimized or
        /// collapsed window) keeps a 1x1 bitmap.
        /// </summary>
        public void SetScreen(int width, int height)
        {
            width = Math.Max(width, 1);
            height = Math.Max(height, 1);
            if (_bitmap != null && _bitmap.Width == width && _bitmap.Height == height)
                return;

            Dispose();
            _bitmap = new Bitmap(width, height);
            _graphics = Graphics.FromImage(_bitmap);
            _graphics.SmoothingMode = _smoothingMode;
        }

        public void Clear(Color color)
        {
            _graphics.Clear(color);
        }

        /// <summary>
        /// Replaces the whole image by src, drawn at the top left corner in pixels.
        /// </summary>
        public void CopyBitmap(Image src)
        {
            GraphicsState state = _graphics.Save();
            _graphics.ResetTransform();
            _graphics.CompositingMode = CompositingMode.SourceCopy;
            _graphics.DrawImage(src, new Rectangle(0, 0, src.Width, src.Height));
            _graphics.Restore(state);
        }

        public void TranslateTransForm(float dx, float dy)
        {
            _graphics.TranslateTransform(dx, dy);
        }

        public void ResetTransForm()
        {
            _graphics.ResetTransform();
        }

        public void DrawLine(Pen pen, Point pt1, Point pt2, bool scaled)
        {
            DrawLine(pen, (PointF)pt1, (PointF)pt2, scaled);
        }

        public void DrawLine(Pen pen, PointF pt1, PointF pt2, bool scaled)
        {
            GraphicsState state = BeginDraw(scaled);
            // The graphs draw with one pen into both buffers. Mono's libgdiplus can skip setting
            // up a pen already used on another Graphics (it then draws with the previous pen's
            // colour and width); a fresh clone is always set up.
            using (Pen clone = (Pen)pen.Clone())
                _graphics.DrawLine(clone, pt1, pt2);
            _graphics.Restore(state);
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format, bool scaled)
        {
            GraphicsState state = BeginDraw(scaled);
            _graphics.DrawString(text, font, brush, rect, format);
            _graphics.Restore(state);
        }

        public void DrawEllipse(Pen pen, float x, float y, float width, float height, bool scaled)
        {
            GraphicsState state = BeginDraw(scaled);
            _graphics.DrawEllipse(pen, x, y, width, height);
            _graphics.Restore(state);
        }

        public void DrawFillEllipse(Brush brush, float x, float y, float width, float height, bool scaled)
        {
            GraphicsState state = BeginDraw(scaled);
            _graphics.FillEllipse(brush, x, y, width, height);
            _graphics.Restore(state);
        }

        /// <summary>
        /// Saves the Graphics state and, for data units, puts the scale inside the translation.
        /// </summary>
        private GraphicsState BeginDraw(bool scaled)
        {
            GraphicsState state = _graphics.Save();
            if (scaled)
                _graphics.ScaleTransform(XScale, YScale);
            return state;
        }

        public void Dispose()
        {
            _graphics?.Dispose();
            _bitmap?.Dispose();
        }
    }
}
