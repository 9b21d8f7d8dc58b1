// Stand-in for Emgu CV's Image<TColor, TDepth>: not the real library. It holds 8-bit blue-green-red
// pixels (the Image<Bgr, byte> that src/ uses) and does the pixel work in plain C#; System.Drawing
// reads and writes the files.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;
using Emgu.Util;

namespace Emgu.CV
{
    /// <summary>
    /// Holds an image as one byte array of blue, green and red triples, row after row, and does all
    /// pixel work on it in managed C#. Files come in through a GDI+ Bitmap that ReadBitmap copies
    /// out, and go out through ToBitmap, which Save uses; the text Draw also draws on a ToBitmap
    /// copy and reads the result back. The line, cross and rectangle Draw methods all go through
    /// DrawLine, and Rotate takes the nearest source pixel for each target pixel. The fill
    /// constructor and every Draw cast the colour argument to Bgr, so any other colour type throws,
    /// unlike Emgu CV, which accepts its other colour types.
    /// </summary>
    public class Image<TColor, TDepth> : UnmanagedObject, IImage where TColor : struct
    {
        private int width;
        private int height;
        /// <summary>
        /// Rows of blue, green and red bytes, 3 * Width bytes a row.
        /// </summary>
        internal byte[] Bytes;

        /// <summary>
        /// Loads a BMP, JPG, GIF or PNG file; throws for a file that is no image.
        /// </summary>
        public Image(string fileName)
        {
            using (Bitmap bmp = new Bitmap(fileName))
            {
                ReadBitmap(bmp);
            }
        }

        public Image(int width, int height, TColor value)
            : this(width, height)
        {
            Bgr c = (Bgr)(object)value;
            for (int i = 0; i < Bytes.Length; i += 3)
            {
                Bytes[i] = (byte)c.Blue;
                Bytes[i + 1] = (byte)c.Green;
                Bytes[i + 2] = (byte)c.Red;
            }
        }

        private Image(int width, int height)
        {
            this.width = width;
            this.height = height;
            Bytes = new byte[width * height * 3];
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public Size Size
        {
            get { return new Size(width, height); }
        }

        public Image<TColor, TDepth> Copy()
        {
            Image<TColor, TDepth> img = new Image<TColor, TDepth>(width, height);
            Buffer.BlockCopy(Bytes, 0, img.Bytes, 0, Bytes.Length);
            return img;
        }

        public Image<TColor, TDepth> Clone()
        {
            return Copy();
        }

        /// <summary>
        /// Copies columns X..X+Width-1 and rows Y..Y+Height-1; the rectangle must lie inside the image
        /// and have an area.
        /// </summary>
        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            if (roi.Width <= 0 || roi.Height <= 0 || roi.X < 0 || roi.Y < 0 || roi.Right > width || roi.Bottom > height)
            {
                throw new ArgumentOutOfRangeException("roi", "The rectangle is not inside the image.");
            }
            Image<TColor, TDepth> img = new Image<TColor, TDepth>(roi.Width, roi.Height);
            for (int y = 0; y < roi.Height; y++)
            {
                Buffer.BlockCopy(Bytes, ((roi.Y + y) * width + roi.X) * 3, img.Bytes, y * roi.Width * 3, roi.Width * 3);
            }
            return img;
        }

        /// <summary>
        /// Writes the file in the format that its extension names.
        /// </summary>
        public void Save(string fileName)
        {
            ImageFormat format;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".jpg":
                case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".gif": format = ImageFormat.Gif; break;
                case ".png": format = ImageFormat.Png; break;
                case ".tif":
                case ".tiff": format = ImageFormat.Tiff; break;
                default: throw new NotSupportedException("No image format for " + fileName);
            }
            using (Bitmap bmp = ToBitmap())
            using (Bitmap rgb = bmp.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format24bppRgb))
            {
                rgb.Save(fileName, format);
            }
        }

        /// <summary>
        /// Turns the image clockwise by angle degrees about its centre (nearest neighbour). With crop
        /// false the canvas grows to hold the whole turned image; uncovered pixels get the background.
        /// </summary>
        public Image<TColor, TDepth> Rotate(double angle, TColor background, bool crop)
        {
            double rad = angle * Math.PI / 180;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);
            int w = width;
            int h = height;
            if (!crop)
            {
                w = (int)Math.Round(Math.Abs(width * cos) + Math.Abs(height * sin));
                h = (int)Math.Round(Math.Abs(width * sin) + Math.Abs(height * cos));
            }
            Image<TColor, TDepth> img = new Image<TColor, TDepth>(w, h, background);
            double scx = (width - 1) / 2.0;
            double scy = (height - 1) / 2.0;
            double dcx = (w - 1) / 2.0;
            double dcy = (h - 1) / 2.0;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // the source point that the clockwise turn brings onto (x, y)
                    int sx = (int)Math.Floor(cos * (x - dcx) + sin * (y - dcy) + scx + 0.5);
                    int sy = (int)Math.Floor(-sin * (x - dcx) + cos * (y - dcy) + scy + 0.5);
                    if (sx >= 0 && sx < width && sy >= 0 && sy < height)
                    {
                        Buffer.BlockCopy(Bytes, (sy * width + sx) * 3, img.Bytes, (y * w + x) * 3, 3);
                    }
                }
            }
            return img;
        }

        public void Draw(LineSegment2D line, TColor color, int thickness)
        {
            DrawLine(line.P1, line.P2, (Bgr)(object)color, thickness);
        }

        public void Draw(Cross2DF cross, TColor color, int thickness)
        {
            Bgr c = (Bgr)(object)color;
            PointF p = cross.Center;
            float w = cross.Size.Width / 2;
            float h = cross.Size.Height / 2;
            DrawLine(Point.Round(new PointF(p.X - w, p.Y)), Point.Round(new PointF(p.X + w, p.Y)), c, thickness);
            DrawLine(Point.Round(new PointF(p.X, p.Y - h)), Point.Round(new PointF(p.X, p.Y + h)), c, thickness);
        }

        /// <summary>
        /// The outline over columns X..X+Width-1 and rows Y..Y+Height-1.
        /// </summary>
        public void Draw(Rectangle rect, TColor color, int thickness)
        {
            // A thickness below 1 draws nothing here, since DrawLine's square loops then run zero
            // times, unlike Emgu CV, which fills the rectangle.
            Bgr c = (Bgr)(object)color;
            Point tl = rect.Location;
            Point br = new Point(rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
            DrawLine(tl, new Point(br.X, tl.Y), c, thickness);
            DrawLine(new Point(br.X, tl.Y), br, c, thickness);
            DrawLine(br, new Point(tl.X, br.Y), c, thickness);
            DrawLine(new Point(tl.X, br.Y), tl, c, thickness);
        }

        /// <summary>
        /// Draws the text with its baseline at bottomLeft; the vertical scale 1 gives letters about 22 pixels high.
        /// </summary>
        public void Draw(string message, ref MCvFont font, Point bottomLeft, TColor color)
        {
            // FontFace and HScale are ignored and a GDI+ serif font is drawn instead, unlike Emgu
            // CV, whose text uses the font's Hershey face and both scales.
            Bgr c = (Bgr)(object)color;
            using (Bitmap bmp = ToBitmap())
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(FontFamily.GenericSerif, (float)(22 * font.VScale), GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(Color.FromArgb((int)c.Red, (int)c.Green, (int)c.Blue)))
            {
                float ascent = f.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);
                g.DrawString(message, f, brush, bottomLeft.X, bottomLeft.Y - ascent);
                g.Flush();
                ReadBitmap(bmp);
            }
        }

        /// <summary>
        /// A 32-bit opaque copy (libgdiplus draws 24-bit bitmaps badly in a window).
        /// </summary>
        public Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] row = new byte[width * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0, i = y * width * 3; x < width; x++, i += 3)
                {
                    row[x * 4] = Bytes[i];
                    row[x * 4 + 1] = Bytes[i + 1];
                    row[x * 4 + 2] = Bytes[i + 2];
                    row[x * 4 + 3] = 255;
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        private void ReadBitmap(Bitmap bmp)
        {
            width = bmp.Width;
            height = bmp.Height;
            Bytes = new byte[width * height * 3];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] row = new byte[width * 4];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                for (int x = 0, i = y * width * 3; x < width; x++, i += 3)
                {
                    Bytes[i] = row[x * 4];
                    Bytes[i + 1] = row[x * 4 + 1];
                    Bytes[i + 2] = row[x * 4 + 2];
                }
            }
            bmp.UnlockBits(data);
        }

        /// <summary>
        /// Bresenham's line, each point a square of thickness pixels, clipped at the borders.
        /// </summary>
        private void DrawLine(Point p1, Point p2, Bgr c, int thickness)
        {
            int dx = Math.Abs(p2.X - p1.X);
            int dy = -Math.Abs(p2.Y - p1.Y);
            int stepX = p1.X < p2.X ? 1 : -1;
            int stepY = p1.Y < p2.Y ? 1 : -1;
            int err = dx + dy;
            int x = p1.X;
            int y = p1.Y;
            int half = (thickness - 1) / 2;
            while (true)
            {
                for (int py = y - half; py < y - half + thickness; py++)
                {
                    for (int px = x - half; px < x - half + thickness; px++)
                    {
                        if (px >= 0 && px < width && py >= 0 && py < height)
                        {
                            int i = (py * width + px) * 3;
                            Bytes[i] = (byte)c.Blue;
                            Bytes[i + 1] = (byte)c.Green;
                            Bytes[i + 2] = (byte)c.Red;
                        }
                    }
                }
                if (x == p2.X && y == p2.Y) break;
                int e2 = 2 * err;
                if (e2 >= dy)
                {
                    err += dy;
                    x += stepX;
                }
                if (e2 <= dx)
                {
                    err += dx;
                    y += stepY;
                }
            }
        }
    }
}
