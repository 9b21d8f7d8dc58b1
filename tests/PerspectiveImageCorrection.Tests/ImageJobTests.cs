/*
 * Exercises the image workflow of Form1 end to end: loading by button and by drop, picking four
 * corners in the left box, the corrected image in the right box, the real-size fields, cropping
 * and saving, replacing a corner, resetting by right click, and rotating. Most tests load one 400
 * x 300 picture whose quadrangle corners carry distinct colours, so a pixel read near a corner of
 * the output shows where each source corner went. All colours are checked by exact ARGB match.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Emgu.CV;
using Xunit;

namespace PerspectiveImageCorrection.Tests
{
    public class ImageJobTests
    {
        /// <summary>
        /// Pure red, the colour the tests expect for the marks drawn over the left image at clicked
        /// points and along the line between them.
        /// </summary>
        static readonly Color Cross = Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Clockwise from top left; the tests click them in this order.
        /// </summary>
        static readonly Point[] Corners = { new Point(60, 40), new Point(330, 60), new Point(300, 250), new Point(40, 230) };
        /// <summary>
        /// One colour per corner, in the order of Corners.
        /// </summary>
        static readonly Color[] Marks = { Color.Magenta, Color.Lime, Color.Blue, Color.Yellow };

        /// <summary>
        /// A 400 x 300 grey picture with a white skewed quadrangle, a coloured disc on each corner, loaded.
        /// </summary>
        static string LoadQuad(FormDriver d)
        {
            // Each disc has radius 8, so a pixel two or three steps inside a corner of the output
            // still carries that corner's colour.
            string path = d.Picture("quad.png", 400, 300, g =>
            {
                g.FillPolygon(Brushes.White, Corners);
                for (int i = 0; i < 4; i++)
                {
                    g.FillEllipse(new SolidBrush(Marks[i]), Corners[i].X - 8, Corners[i].Y - 8, 16, 16);
                }
            });
            d.Drop(path);
            return path;
        }

        /// <summary>
        /// The points are box coordinates, which the tests use directly as image pixels.
        /// </summary>
        static void ClickCorners(FormDriver d)
        {
            foreach (Point p in Corners)
            {
                d.Click(d.Left, p.X, p.Y);
            }
        }

        [Fact]
        public void LoadButtonAndDropShowThePicture()
        {
            using (FormDriver d = new FormDriver())
            {
                string path = d.Picture("a.png", 40, 30, g => g.FillRectangle(Brushes.Red, 0, 0, 5, 5));
                // The load button opens a file dialog; FileDialog types the path into it and
                // confirms.
                FormDriver.FileDialog(() => d.Get<Button>("BtnLoad").PerformClick(), path);
                Assert.Equal("Image Width: 40 Image Height: 30", d.Text("SizeSrc"));
                // (2,2) lies inside the 5 x 5 red square at the origin.
                FormDriver.AssertPixel(Color.Red, d.Left.Image, 2, 2);

                // A second picture replaces the first; the empty draw leaves it all grey, so the
                // red pixel must be gone.
                d.Drop(d.Picture("b.png", 50, 20, g => { }));
                Assert.Equal("Image Width: 50 Image Height: 20", d.Text("SizeSrc"));
                FormDriver.AssertPixel(Color.Gray, d.Left.Image, 2, 2);
            }
        }

        [Fact]
        public void AFileThatIsNoImageIsNotLoaded()
        {
            using (FormDriver d = new FormDriver())
            {
                string path = Path.Combine(d.Dir, "notes.png");
                // A .png name over plain text: the extension alone does not make it loadable.
                File.WriteAllText(path, "no picture");
                Assert.Equal("Image not loadable!", FormDriver.Message(() => d.Drop(path)));
                Assert.Null(d.Left.Image);
            }
        }

        [Fact]
        public void FourCornersGiveTheCorrectedImage()
        {
            using (FormDriver d = new FormDriver())
            {
                // A click before any image is loaded is expected to change nothing.
                d.Click(d.Left, 10, 10);
                Assert.Null(d.Left.Image);
                LoadQuad(d);
                d.Click(d.Left, Corners[0].X, Corners[0].Y);
                d.Click(d.Left, Corners[1].X, Corners[1].Y);
                // After two corners and a mouse move, marks are expected at (72,40), 12 pixels
                // right of the first corner, and at (195,50), the midpoint ((60 + 330) / 2, (40 +
                // 60) / 2) of the first two corners.
                FormDriver.Raise(d.Left, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 200, 0));
                FormDriver.AssertPixel(Cross, d.Left.Image, 60 + 12, 40);
                FormDriver.AssertPixel(Cross, d.Left.Image, 195, 50);
                // Two corners are not enough for an output.
                Assert.Null(d.Right.Image);

                d.Click(d.Left, Corners[2].X, Corners[2].Y);
                d.Click(d.Left, Corners[3].X, Corners[3].Y);

                // the quadrangle now stands as the rectangle (60,40)-(300,250)
                IImage dst = d.Right.Image;
                // Each colour is checked 2 or 3 pixels inside its rectangle corner, within that
                // corner's disc: (62,42) near (60,40), (297,247) near (300,250).
                FormDriver.AssertPixel(Color.Magenta, dst, 62, 42);
                FormDriver.AssertPixel(Color.Lime, dst, 297, 42);
                FormDriver.AssertPixel(Color.Blue, dst, 297, 247);
                FormDriver.AssertPixel(Color.Yellow, dst, 62, 247);
                // The rectangle's centre lies inside the white quadrangle.
                FormDriver.AssertPixel(Color.White, dst, 180, 150);
                // The output keeps the source size.
                Assert.Equal("Image Width: 400 Image Height: 300", d.Text("SizeDst"));
                // X stays 1000 and Y follows the rectangle's aspect: 1000 * 210 / 240 = 875, where
                // 240 = 300 - 60 and 210 = 250 - 40; both are formatted with three decimals in the
                // current culture.
                Assert.Equal(1000f.ToString("F03"), d.Text("edSizeX"));
                Assert.Equal(875f.ToString("F03"), d.Text("edSizeY"));
            }
        }

        [Fact]
        public void WithoutAutoProcessTheProcessButtonCorrects()
        {
            using (FormDriver d = new FormDriver())
            {
                // Processing with no image loaded shows a message.
                Assert.Equal("No Source Image!", FormDriver.Message(() => d.Get<Button>("BtnProcess").PerformClick()));
                // Clicking autoProcessImage turns off the automatic correction the previous test
                // relied on, so the four clicks alone leave the right box empty.
                d.Get<ToolStripMenuItem>("autoProcessImage").PerformClick();
                LoadQuad(d);
                ClickCorners(d);
                Assert.Null(d.Right.Image);
                d.Get<Button>("BtnProcess").PerformClick();
                // (297,247) lies inside the blue disc, as in the automatic run.
                FormDriver.AssertPixel(Color.Blue, d.Right.Image, 297, 247);
            }
        }

        [Fact]
        public void ProcessSelectedFillsTheFrame()
        {
            using (FormDriver d = new FormDriver())
            {
                // With this item the selected quadrangle is expected to fill the whole output
                // frame rather than keep its place.
                d.Get<ToolStripMenuItem>("ProcessSelectedToolStripMenuItem").PerformClick();
                Assert.Equal("No Source Image!", FormDriver.Message(() => d.Get<Button>("BtnProcess").PerformClick()));
                LoadQuad(d);
                ClickCorners(d);
                IImage dst = d.Right.Image;
                // The corner colours appear 2 or 3 pixels inside the corners of the 400 x 300
                // output.
                FormDriver.AssertPixel(Color.Magenta, dst, 2, 2);
                FormDriver.AssertPixel(Color.Lime, dst, 397, 2);
                FormDriver.AssertPixel(Color.Blue, dst, 397, 297);
                FormDriver.AssertPixel(Color.Yellow, dst, 2, 297);
            }
        }

        [Fact]
        public void RealRectSizeStretchesAndIgnoresText()
        {
            using (FormDriver d = new FormDriver())
            {
                LoadQuad(d);
                ClickCorners(d);
                TextBox x = d.Get<TextBox>("edSizeX");
                TextBox y = d.Get<TextBox>("edSizeY");

                // Y keeps the width of 240 and derives the height: 120
                x.Text = "1000";
                // With 1000 by 500 the bottom edge lands at 40 + 120 = 160; the corner colours are
                // checked 3 pixels above it, at y 157.
                y.Text = "500";
                d.Press("edSizeY", Keys.Enter);
                FormDriver.AssertPixel(Color.Blue, d.Right.Image, 297, 157);
                FormDriver.AssertPixel(Color.Yellow, d.Right.Image, 62, 157);

                // X keeps the height of 210 and derives the width: 105
                y.Text = "2000";
                // The right edge lands at 60 + 105 = 165, checked at x 162; the height is again
                // the selection's 210, reaching 250, as y 247 shows.
                d.Get<Button>("XChange").PerformClick();
                FormDriver.AssertPixel(Color.Lime, d.Right.Image, 162, 42);
                FormDriver.AssertPixel(Color.Blue, d.Right.Image, 162, 247);

                // The current output is kept to prove that a non-number changes nothing.
                object before = d.Get<object>("dst_img");
                // Text that is no number: Enter in edSizeX and the YChange button are both
                // expected to leave dst_img as the same object.
                x.Text = "wide";
                d.Press("edSizeX", Keys.Enter);
                d.Get<Button>("YChange").PerformClick();
                Assert.Same(before, d.Get<object>("dst_img"));
            }
        }

        [Fact]
        public void CropAndSaveWriteTheRightPixels()
        {
            using (FormDriver d = new FormDriver())
            {
                // With no output, saving is expected to open no dialog of any kind, since Message
                // records every modal form.
                Assert.Null(FormDriver.Message(() => d.Get<Button>("BtnSave").PerformClick()));
                LoadQuad(d);
                ClickCorners(d);
                // Two clicks in the right box select (50,30) to (59,49), both ends included: 10 x
                // 20 pixels.
                d.Click(d.Right, 50, 30);
                d.Click(d.Right, 59, 49);
                Assert.EndsWith("Selected Rect Width: 10 Selected Rect Height: 20", d.Text("SizeDst"));

                string crop = Path.Combine(d.Dir, "crop.png");
                FormDriver.FileDialog(() => d.Get<Button>("BtnSave").PerformClick(), crop);
                using (Bitmap saved = new Bitmap(crop))
                using (Bitmap dst = d.Get<IImage>("dst_img").ToBitmap())
                {
                    Assert.Equal(new Size(10, 20), saved.Size);
                    // The crop's corners match the output's pixels at the two clicked points.
                    Assert.Equal(dst.GetPixel(50, 30).ToArgb(), saved.GetPixel(0, 0).ToArgb());
                    Assert.Equal(dst.GetPixel(59, 49).ToArgb(), saved.GetPixel(9, 19).ToArgb());
                    // Crop pixel (9,10) is output pixel (59,40), inside the magenta disc at
                    // (60,40).
                    Assert.Equal(Color.Magenta.ToArgb(), saved.GetPixel(9, 10).ToArgb());
                }

                // A right click in the output drops the selection, so the next save writes the
                // whole 400 x 300 image.
                d.Click(d.Right, 5, 5, MouseButtons.Right);
                string whole = Path.Combine(d.Dir, "whole.bmp");
                FormDriver.FileDialog(() => d.Get<Button>("BtnSave").PerformClick(), whole);
                using (Bitmap saved = new Bitmap(whole))
                {
                    // The .bmp extension is expected to choose the BMP format.
                    Assert.Equal(ImageFormat.Bmp.Guid, saved.RawFormat.Guid);
                    Assert.Equal(new Size(400, 300), saved.Size);
                    Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(297, 247).ToArgb());
                }

                // a rectangle picked bottom-right first crops the same pixels
                d.Click(d.Right, 59, 49);
                d.Click(d.Right, 50, 30);
                string back = Path.Combine(d.Dir, "back.png");
                FormDriver.FileDialog(() => d.Get<Button>("BtnSave").PerformClick(), back);
                using (Bitmap saved = new Bitmap(back))
                {
                    Assert.Equal(new Size(10, 20), saved.Size);
                    Assert.Equal(Color.Magenta.ToArgb(), saved.GetPixel(9, 10).ToArgb());
                }

                // An unknown extension is expected to give an error message and write no file.
                Assert.Equal("Error saving image!", FormDriver.FileDialog(() => d.Get<Button>("BtnSave").PerformClick(), Path.Combine(d.Dir, "bad.xyz")));
                Assert.False(File.Exists(Path.Combine(d.Dir, "bad.xyz")));
            }
        }

        [Fact]
        public void ACornerClickedAgainIsReplaced()
        {
            using (FormDriver d = new FormDriver())
            {
                LoadQuad(d);
                ClickCorners(d);

                // 9 pixels off the bottom-right corner frees it; the next click puts it anew
                d.Click(d.Left, 309, 241);
                // The rectangle becomes (60,40) to (300,280), 240 wide and 240 high, so Y equals X
                // at 1000; the new corner's mark is expected 12 pixels to its right.
                d.Click(d.Left, 300, 280);
                Assert.Equal(1000f.ToString("F03"), d.Text("edSizeY"));
                FormDriver.AssertPixel(Cross, d.Left.Image, 300 + 12, 280);

                // 10 pixels off is a fifth click elsewhere: the selection starts over from it
                d.Click(d.Left, 310, 280);
                // The first point of the new selection is marked 12 pixels below it, and the old
                // first-corner mark at (72,40) must be gone.
                FormDriver.AssertPixel(Cross, d.Left.Image, 310, 280 + 12);
                Assert.NotEqual(Cross.ToArgb(), d.Left.Image.ToBitmap().GetPixel(60 + 12, 40).ToArgb());
            }
        }

        [Fact]
        public void RightClickResetsTheSelectionToTheWholeImage()
        {
            using (FormDriver d = new FormDriver())
            {
                string path = LoadQuad(d);
                ClickCorners(d);
                // A right click in the left box resets the corners to the whole image, so
                // processing copies the source unchanged, checked at four points up to the far
                // corner (399,299).
                d.Click(d.Left, 100, 100, MouseButtons.Right);
                d.Get<Button>("BtnProcess").PerformClick();
                using (Bitmap src = new Bitmap(path))
                using (Bitmap dst = d.Get<IImage>("dst_img").ToBitmap())
                {
                    foreach (Point p in new[] { new Point(5, 5), new Point(60, 40), new Point(200, 150), new Point(399, 299) })
                    {
                        Assert.Equal(src.GetPixel(p.X, p.Y).ToArgb(), dst.GetPixel(p.X, p.Y).ToArgb());
                    }
                }
                // the whole image spans 399 x 299 pixel steps
                Assert.Equal((1000f * 299 / 399).ToString("F03"), d.Text("edSizeY"));
            }
        }

        [Fact]
        public void RotateTurnsTheSourceClockwise()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Drop(d.Picture("r.png", 40, 30, g => g.FillRectangle(Brushes.Red, 0, 0, 5, 5)));
                // One corner is clicked before rotating, to show that the rotation clears it.
                d.Click(d.Left, 10, 10);
                d.Get<Button>("BtnRotateSource").PerformClick();
                // 40 x 30 turned clockwise becomes 30 x 40.
                Assert.Equal("Image Width: 30 Image Height: 40", d.Text("SizeSrc"));
                // A clockwise turn maps (x,y) to (29 - y, x): the red square at x 0..4, y 0..4
                // moves to x 25..29, y 0..4, so (29,0) and (25,4) are red while (24,5) and (0,0)
                // stay grey.
                FormDriver.AssertPixel(Color.Red, d.Left.Image, 29, 0);
                FormDriver.AssertPixel(Color.Red, d.Left.Image, 25, 4);
                FormDriver.AssertPixel(Color.Gray, d.Left.Image, 24, 5);
                FormDriver.AssertPixel(Color.Gray, d.Left.Image, 0, 0);

                // the earlier corner is gone: four new clicks make a whole selection
                d.Click(d.Left, 5, 5);
                d.Click(d.Left, 25, 5);
                d.Click(d.Left, 25, 35);
                d.Click(d.Left, 5, 35);
                // A full selection after rotating gives an output of the rotated size.
                Assert.Equal("Image Width: 30 Image Height: 40", d.Text("SizeDst"));
            }
        }

        [Fact]
        public void CornersOnTheLeftEdgeCount()
        {
            using (FormDriver d = new FormDriver())
            {
                LoadQuad(d);
                // Two corners lie at x 0, the left edge of the image; the test expects them to
                // count like any other click.
                d.Click(d.Left, 0, 40);
                d.Click(d.Left, 330, 40);
                d.Click(d.Left, 330, 250);
                d.Click(d.Left, 0, 250);
                Assert.NotNull(d.Right.Image);
                // A crop starting at x 0 in the output counts as well: x 0..9 and y 10..19 give 10
                // x 10.
                d.Click(d.Right, 0, 10);
                d.Click(d.Right, 9, 19);
                Assert.EndsWith("Selected Rect Width: 10 Selected Rect Height: 10", d.Text("SizeDst"));
            }
        }
    }
}
