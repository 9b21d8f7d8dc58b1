// Stand-in for Emgu CV's ImageBox control (Emgu.CV.UI): not the real library. A PictureBox that shows
// an IImage scaled by ZoomScale, with the image pixel (HorizontalScrollBar.Value,
// VerticalScrollBar.Value) at its top-left corner; the wheel zooms in PanAndZoom mode and a right
// click opens a zoom menu in RightClickMenu mode.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    public class ImageBox : PictureBox
    {
        public enum FunctionalModeOption
        {
            Minimum,
            RightClickMenu,
            PanAndZoom
        }

        private IImage image;
        private Bitmap bitmap;
        private double zoomScale = 1;
        private readonly HScrollBar hScrollBar = new HScrollBar();
        private readonly VScrollBar vScrollBar = new VScrollBar();
        private readonly ContextMenuStrip zoomMenu = new ContextMenuStrip();
        private Point menuLocation;

        public ImageBox()
        {
            SetStyle(ControlStyles.Selectable, true);
            hScrollBar.Dock = DockStyle.Bottom;
            vScrollBar.Dock = DockStyle.Right;
            hScrollBar.Visible = false;
            vScrollBar.Visible = false;
            hScrollBar.ValueChanged += delegate { Invalidate(); };
            vScrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(hScrollBar);
            Controls.Add(vScrollBar);
            zoomMenu.Items.Add("Zoom In", null, delegate { Zoom(2, menuLocation); });
            zoomMenu.Items.Add("Zoom Out", null, delegate { Zoom(0.5, menuLocation); });
            zoomMenu.Items.Add("Un-zoom", null, delegate { Zoom(1 / zoomScale, menuLocation); });
        }

        public FunctionalModeOption FunctionalMode { get; set; }

        /// <summary>
        /// The image shown; setting it keeps the zoom and the scroll position.
        /// </summary>
        public new IImage Image
        {
            get { return image; }
            set
            {
                image = value;
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
                bitmap = value == null ? null : value.ToBitmap();
                UpdateScrollBars();
                Invalidate();
            }
        }

        public IImage DisplayedImage
        {
            get { return image; }
        }

        public double ZoomScale
        {
            get { return zoomScale; }
        }

        public HScrollBar HorizontalScrollBar
        {
            get { return hScrollBar; }
        }

        public VScrollBar VerticalScrollBar
        {
            get { return vScrollBar; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (bitmap == null) return;
            pe.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            pe.Graphics.ScaleTransform((float)zoomScale, (float)zoomScale);
            pe.Graphics.TranslateTransform(-hScrollBar.Value, -vScrollBar.Value);
            pe.Graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // the wheel goes to the focused control
            if (FunctionalMode == FunctionalModeOption.PanAndZoom) Focus();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (FunctionalMode == FunctionalModeOption.PanAndZoom && e.Delta != 0)
            {
                Zoom(e.Delta > 0 ? 2 : 0.5, e.Location);
            }
            base.OnMouseWheel(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (FunctionalMode == FunctionalModeOption.RightClickMenu && e.Button == MouseButtons.Right)
            {
                menuLocation = e.Location;
                zoomMenu.Show(this, e.Location);
            }
            base.OnMouseUp(e);
        }

        protected override void OnResize(EventArgs e)
        {
            UpdateScrollBars();
            base.OnResize(e);
        }

        /// <summary>
        /// Multiplies the zoom by factor, keeping the image pixel under anchor where it is.
        /// </summary>
        private void Zoom(double factor, Point anchor)
        {
            double x = anchor.X / zoomScale + hScrollBar.Value;
            double y = anchor.Y / zoomScale + vScrollBar.Value;
            zoomScale *= factor;
            UpdateScrollBars();
            ScrollTo(hScrollBar, x - anchor.X / zoomScale);
            ScrollTo(vScrollBar, y - anchor.Y / zoomScale);
            Invalidate();
        }

        /// <summary>
        /// A scroll bar shows, with its range in image pixels, while the scaled image is larger than
        /// the box on its axis.
        /// </summary>
        private void UpdateScrollBars()
        {
            Size size = image == null ? Size.Empty : image.Size;
            bool needH = size.Width * zoomScale > ClientSize.Width;
            bool needV = size.Height * zoomScale > ClientSize.Height;
            SetRange(hScrollBar, needH, size.Width, (ClientSize.Width - (needV ? vScrollBar.Width : 0)) / zoomScale);
            SetRange(vScrollBar, needV, size.Height, (ClientSize.Height - (needH ? hScrollBar.Height : 0)) / zoomScale);
        }

        private static void SetRange(ScrollBar bar, bool visible, int length, double view)
        {
            bar.Visible = visible;
            bar.Maximum = Math.Max(0, length - 1);
            bar.LargeChange = Math.Max(1, (int)view);
            ScrollTo(bar, visible ? bar.Value : 0);
        }

        private static void ScrollTo(ScrollBar bar, double value)
        {
            bar.Value = (int)Math.Max(0, Math.Min(value, bar.Maximum - bar.LargeChange + 1));
        }
    }
}
