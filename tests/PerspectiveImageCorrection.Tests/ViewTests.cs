/*
 * Drives the main form through FormDriver: one test drops a generated picture on the left
 * ImageBox, zooms it with a raised wheel event, scrolls it, clicks it, and checks the reported
 * source pixel and the red pixels in the image. The other test clicks the View menu items and
 * checks each box's FunctionalMode and check marks.
 */
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV.UI;
using Xunit;

namespace PerspectiveImageCorrection.Tests
{
    public class ViewTests
    {
        [Fact]
        public void AClickOnAZoomedAndScrolledBoxLandsOnThePixelUnderTheMouse()
        {
            using (FormDriver d = new FormDriver())
            {
                // At 1000x800 with an empty drawing delegate, the picture is big enough to make
                // both scroll bars appear.
                d.Drop(d.Picture("big.png", 1000, 800, g => { }));
                ImageBox box = d.Left;
                Assert.True(box.HorizontalScrollBar.Visible);
                Assert.True(box.VerticalScrollBar.Visible);

                // the wheel doubles the zoom and keeps pixel (100,100) under the mouse
                FormDriver.Raise(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120));
                Assert.Equal(2, box.ZoomScale);
                d.Click(box, 100, 100);
                Assert.Equal("MousePosition: {X=100,Y=100}", d.Text("MousePosSrc"));

                // The expected point is scroll offset plus mouse offset divided by zoom: 300 +
                // 40/2 = 320, and 50 + 60/2 = 80. The vertical offset of 50 is left by the wheel
                // zoom, since the first click gave 50 + 100/2 = 100.
                box.HorizontalScrollBar.Value = 300;
                d.Click(box, 40, 60);
                Assert.Equal("MousePosition: {X=320,Y=80}", d.Text("MousePosSrc"));
                FormDriver.AssertPixel(Color.Red, box.Image, 320, 80);
                // The click leaves red both at the point itself and 12 pixels to its right.
                FormDriver.AssertPixel(Color.Red, box.Image, 320 + 12, 80);
            }
        }

        [Fact]
        public void ViewMenusSetTheBoxModes()
        {
            using (FormDriver d = new FormDriver())
            {
                ToolStripMenuItem leftPan = d.Get<ToolStripMenuItem>("panZoomToolStripMenuItem");
                ToolStripMenuItem leftMenu = d.Get<ToolStripMenuItem>("rightClickMenuToolStripMenuItem");
                leftMenu.PerformClick();
                Assert.Equal(ImageBox.FunctionalModeOption.RightClickMenu, d.Left.FunctionalMode);
                Assert.True(leftMenu.Checked);
                Assert.False(leftPan.Checked);
                // Clicking the checked item again unchecks it and drops the box to Minimum rather
                // than to PanAndZoom.
                leftMenu.PerformClick();
                Assert.Equal(ImageBox.FunctionalModeOption.Minimum, d.Left.FunctionalMode);
                Assert.False(leftMenu.Checked);
                leftPan.PerformClick();
                Assert.Equal(ImageBox.FunctionalModeOption.PanAndZoom, d.Left.FunctionalMode);
                Assert.True(leftPan.Checked);

                // The right box's items carry the same names with a trailing 1.
                ToolStripMenuItem rightPan = d.Get<ToolStripMenuItem>("panZoomToolStripMenuItem1");
                ToolStripMenuItem rightMenu = d.Get<ToolStripMenuItem>("rightClickMenuToolStripMenuItem1");
                rightMenu.PerformClick();
                Assert.Equal(ImageBox.FunctionalModeOption.RightClickMenu, d.Right.FunctionalMode);
                Assert.True(rightMenu.Checked);
                Assert.False(rightPan.Checked);
                rightPan.PerformClick();
                Assert.Equal(ImageBox.FunctionalModeOption.PanAndZoom, d.Right.FunctionalMode);
                Assert.True(rightPan.Checked);
                Assert.False(rightMenu.Checked);

                // outside Pan & Zoom the wheel does not zoom
                d.Drop(d.Picture("big.png", 1000, 800, g => { }));
                // leftPan is still checked from the earlier click, so this click turns Pan & Zoom
                // off.
                leftPan.PerformClick();
                FormDriver.Raise(d.Left, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120));
                Assert.Equal(1, d.Left.ZoomScale);
            }
        }
    }
}
