using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Vision
{
    /// <summary>
    /// An image of a given size in pixels with its overlays.
    /// </summary>
    public class VisionImage
    {
        public int Width { get; private set; }

        public int Height { get; private set; }

        public OverlayCollection Overlays { get; } = new OverlayCollection();

        internal event EventHandler Changed;

        internal event EventHandler Resized;

        public VisionImage()
        {
            Overlays.Default.Changed += (sender, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public void SetSize(int width, int height)
        {
            Width = width;
            Height = height;
            Resized?.Invoke(this, EventArgs.Empty);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shows an image and its overlays, zoomed and centred in the control.
    /// </summary>
    public class ImageViewer : System.Windows.Forms.Control
    {
        public enum ViewerTools
        {
            Pan,
        }

        private double zoom = 1;
        private bool zoomToFit;

        public ImageViewer()
        {
            DoubleBuffered = true;
            Image.Changed += (sender, e) => Invalidate();
            Image.Resized += (sender, e) =>
            {
                if (OverlayAutoDel)
                {
                    Image.Overlays.Default.Clear();
                }
            };
        }

        public VisionImage Image { get; } = new VisionImage();

        /// <summary>Mouse tool chosen by the caller; the viewer keeps it but has no mouse tools.</summary>
        public ViewerTools ActiveTool { get; set; }

        /// <summary>Whether zooming out stops at the fitted zoom.</summary>
        public bool LimitMinZoom { get; set; }

        /// <summary>Whether the overlays are dropped when the image size is set.</summary>
        public bool OverlayAutoDel { get; set; }

        /// <summary>Whether size and zoom are shown in a corner.</summary>
        public bool ShowImageInfo { get; set; }

        /// <summary>Screen pixels per image pixel. Setting it ends ZoomToFit.</summary>
        public double Zoom
        {
            get { return zoomToFit ? ZoomToFitZoom : zoom; }
            set
            {
                zoom = LimitMinZoom ? Math.Max(value, ZoomToFitZoom) : value;
                zoomToFit = false;
                Invalidate();
            }
        }

        /// <summary>Whether the zoom follows the control size so the whole image shows.</summary>
        public bool ZoomToFit
        {
            get { return zoomToFit; }
            set
            {
                zoomToFit = value;
                Invalidate();
            }
        }

        /// <summary>The zoom at which the whole image fits the control.</summary>
        public double ZoomToFitZoom
        {
            get
            {
                if (Image.Width <= 0 || Image.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                {
                    return 1;
                }
                return Math.Min((double)ClientSize.Width / Image.Width, (double)ClientSize.Height / Image.Height);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            float scale = (float)Zoom;
            g.TranslateTransform((ClientSize.Width - Image.Width * scale) / 2, (ClientSize.Height - Image.Height * scale) / 2);
            g.ScaleTransform(scale, scale);
            g.FillRectangle(Brushes.Black, 0, 0, Image.Width, Image.Height);
            Image.Overlays.Default.Draw(g);
            if (ShowImageInfo)
            {
                g.ResetTransform();
                g.DrawString(Image.Width + " x " + Image.Height + "  " + Math.Round(Zoom * 100) + "%", Font, Brushes.White, 2, 2);
            }
        }
    }
}
