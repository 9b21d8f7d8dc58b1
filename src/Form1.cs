/*
 * Corrects perspective distortion in a photo. The user loads a source image through the dialog,
 * the load button or a file drop, then left-clicks four corners on the left view, clockwise from
 * the top left. ProcessImage maps that quadrangle onto an axis-aligned rectangle with an OpenCV
 * perspective transform and shows the result on the right. The X/Y entries can restretch the
 * result to real-world proportions, and two clicks on the right view choose a crop rectangle for
 * saving. The handlers share state: the source and result images, their overlay copies, the point
 * arrays (-1 marks an empty slot) and the "all points set" flags. The mouse handlers do nothing
 * until an image is loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Emgu.Util;

namespace PerspectiveImageCorrection
{
    public partial class Form1 : Form
    { 
        // defines for source image
        Image<Bgr, byte> src_img;
        /// <summary>
        /// Working copy of the source that crosses and guide lines are drawn on, so src_img itself
        /// stays unmarked.
        /// </summary>
        Image<Bgr, byte> show_src_img;
        /// <summary>
        /// Selected source corners. The 1024x768 defaults are replaced by ResetImages on load, and
        /// by the four clicked points once all four are set.
        /// </summary>
        ConvexQuad quadSrc=new ConvexQuad(new PointF(0, 0), new PointF(1023,0), new PointF(0,767), new PointF(1023,767));

        // defines for destination (corrected) image
        Image<Bgr, byte> dst_img;
        /// <summary>
        /// Copy of the corrected image that receives the crop-selection overlay, so dst_img stays
        /// clean for saving.
        /// </summary>
        Image<Bgr, byte> show_dst_img;
        /// <summary>
        /// Destination corners. They are reset to the full image frame together with quadSrc;
        /// ProcessImage builds its own destination quadrangle rather than reading this one.
        /// </summary>
        ConvexQuad quadDst = new ConvexQuad(new PointF(100, 100), new PointF(1023, 0), new PointF(0, 767), new PointF(1023, 767));

        /// <summary>
        /// Last clicked position on the left view, in image pixel coordinates.
        /// </summary>
        System.Drawing.Point SrcLocation;
        /// <summary>
        /// Crop rectangle in corrected-image pixels. The save handler uses it only while
        /// AllDstCrosses is true.
        /// </summary>
        System.Drawing.Rectangle DstRect = new System.Drawing.Rectangle();

        /// <summary>
        /// Set only when all four slots of SrcCrossPointList hold points; a later click then either
        /// picks one point up or starts a new selection.
        /// </summary>
        bool AllSrcCrosses = false;      // true if we have 4 selected points
        /// <summary>
        /// Clicked source corners in click order, slot 0 = top left, 1 = top right, 2 = bottom
        /// right, 3 = bottom left; a slot whose X is -1 is empty.
        /// </summary>
        System.Drawing.Point[] SrcCrossPointList = new System.Drawing.Point[4];
        /// <summary>
        /// Passed to Cross2DF as both the width and the height of the cross marker.
        /// </summary>
        int crosswidth = 30;            // width of cross cursor
        /// <summary>
        /// Side length used for the square drawn around each marker; DrawCursorCross halves it with
        /// integer division.
        /// </summary>
        int crossrectwidth = 20;        // width of rectangle around cross cursor

        /// <summary>
        /// Last clicked position on the right view, in corrected-image pixels.
        /// </summary>
        System.Drawing.Point DstLocation;
        bool AllDstCrosses = false;      // true if we have 2 selected points
        /// <summary>
        /// The two opposite corners of the crop rectangle, in click order, using the same -1
        /// sentinel as the source list.
        /// </summary>
        System.Drawing.Point[] DstCrossPointList = new System.Drawing.Point[2];

        /// <summary>
        /// Created in Form1_Load and bound to LoadFile, so the drop handler can queue the load
        /// through BeginInvoke.
        /// </summary>
        DelegateOpenFile m_DelegateOpenFile;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handler of a button that the designer sets invisible: opens a native HighGUI window and
        /// shows a 400x200 blue image with green text in it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            string win1 = "Test Window"; //The name of the window
            CvInvoke.cvNamedWindow(win1); //Create the window using the specific name

            using (Image<Bgr, Byte> img = new Image<Bgr, byte>(400, 200, new Bgr(255, 0, 0)))
            {
                MCvFont f = new MCvFont(FONT.CV_FONT_HERSHEY_COMPLEX, 1.0, 1.0);
                img.Draw("Hello, world", ref f, new System.Drawing.Point(10, 80), new Bgr(0, 255, 0));

                CvInvoke.cvShowImage(win1, img.Ptr); //Show the image
                // A wait time of zero waits without limit, so the UI thread is blocked until a key
                // is pressed in the native window.
                CvInvoke.cvWaitKey(0);  //Wait for the key pressing event
                CvInvoke.cvDestroyWindow(win1); //Destroy the window if key is pressed
            }
        }

        /// <param name="quadSrc">The 4 point polygon of source image to be corrected</param>
        /// <param name="quadDst">The 4 point polygon of the destination image</param>
        /// <param name="MapMatrix">3x3 matrix for perspective transformation</param>

        private void CalcMapMatrix(ConvexQuad quadSrc, ConvexQuad quadDst, out Matrix<float> MapMatrix)
        {
            // Assigned first so that the caller receives null rather than an unassigned matrix
            // when anything below throws; the exception itself is swallowed.
            MapMatrix = null;

            try
            {
                // Filled by cvGetPerspectiveTransform with the 3x3 homography that maps the source
                // quadrangle onto the destination quadrangle.
                MapMatrix = new Matrix<float>(3, 3);

                //The cvWarpPerspective need src points and dst points in higher precision

                PointF[] src = new PointF[4];
                PointF[] dst = new PointF[4];

                // Both arrays must list corners in the same order (top left, top right, bottom
                // left, bottom right), because the transform pairs src[k] with dst[k].
                src[0].X = quadSrc.TopLeft.X;
                src[0].Y = quadSrc.TopLeft.Y;

                src[1].X = quadSrc.TopRight.X;
                src[1].Y = quadSrc.TopRight.Y;

                src[2].X = quadSrc.BottomLeft.X;
                src[2].Y = quadSrc.BottomLeft.Y;

                src[3].X = quadSrc.BottomRight.X;
                src[3].Y = quadSrc.BottomRight.Y;

                dst[0].X = quadDst.TopLeft.X;
                dst[0].Y = quadDst.TopLeft.Y;

                dst[1].X = quadDst.TopRight.X;
                dst[1].Y = quadDst.TopRight.Y;

                dst[2].X = quadDst.BottomLeft.X;
                dst[2].Y = quadDst.BottomLeft.Y;

                dst[3].X = quadDst.BottomRight.X;
                dst[3].Y = quadDst.BottomRight.Y;

                IntPtr mat = CvInvoke.cvCreateMat(3, 3, MAT_DEPTH.CV_32F);

                // Solves for the homography that carries each of the four source points exactly
                // onto its destination point. Only one such matrix exists when no three points of
                // either set lie on a line.
                CvInvoke.cvGetPerspectiveTransform(src, dst, MapMatrix);
                CvInvoke.cvReleaseMat(ref mat);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes an initial real-world size pair into the X/Y boxes. X is fixed at 1000 and Y is
        /// derived from the rectangle's width-to-height ratio, so the pair starts out matching the
        /// corrected image. For a 400 x 300 rectangle the ratio is 1.333, and the boxes show
        /// 1000.000 and 750.000.
        /// </summary>
        private void ShowAspect(ConvexQuad Rect)
        {
            float w = Rect.TopRight.X - Rect.TopLeft.X;
            float h = Rect.BottomLeft.Y - Rect.TopLeft.Y;
            float AspectYX = w / h;
            float SizeX = 1000;
            // A rectangle of zero height gives an infinite ratio here, and SizeY then becomes 0.
            float SizeY = SizeX / AspectYX;
            edSizeX.Text = SizeX.ToString("F03");
            edSizeY.Text = SizeY.ToString("F03");

        }

        /// <summary>
        /// Builds the destination rectangle, computes the homography and warps the source into
        /// dst_img. CalcAspect refills the size boxes. UseAspect 0 keeps the rectangle as built, 1
        /// keeps its width and sets height = width * Aspect, and 2 keeps its height and sets width
        /// = height / Aspect. Aspect is SizeY / SizeX from the boxes.
        /// </summary>
        private void ProcessImage(bool CalcAspect, int UseAspect, float Aspect)
        {
            try
            {
                // The mouse handlers return early on a null source, but the process button and
                // menu can reach this method before any load.
                if (src_img == null)
                {
                    MessageBox.Show(this, "No Source Image!", this.Text);
                    return;
                };

                // calculate seleced source quadrangle points
                ConvexQuad quadSrcWork = new ConvexQuad(new PointF(), new PointF(), new PointF(), new PointF());
                // Copied field by field so that the aspect steps below never change the stored
                // selection.
                quadSrcWork.TopLeft = quadSrc.TopLeft;
                quadSrcWork.TopRight = quadSrc.TopRight;
                quadSrcWork.BottomLeft = quadSrc.BottomLeft;
                quadSrcWork.BottomRight = quadSrc.BottomRight;

                // calculate destination quadrangle 
                ConvexQuad quadDstWork = new ConvexQuad(new PointF(), new PointF(), new PointF(), new PointF());

                // With "Process Selected" checked, the selected quadrangle is stretched over the
                // whole image frame. Otherwise it is mapped onto an upright rectangle anchored at
                // the clicked top-left and bottom-right corners.
                if (ProcessSelectedToolStripMenuItem.Checked)
                {
                    quadDstWork.TopLeft.X = 0;
                    quadDstWork.TopLeft.Y = 0;
                    quadDstWork.TopRight.X = src_img.Width - 1;
                    quadDstWork.TopRight.Y = 0;
                    quadDstWork.BottomLeft.X = 0;
                    quadDstWork.BottomLeft.Y = src_img.Height - 1;
                    quadDstWork.BottomRight.X = src_img.Width - 1;
                    quadDstWork.BottomRight.Y = src_img.Height - 1;
                }
                else // make width and height equal to the selected source quadrangle
                {
                    quadDstWork.TopLeft.X = quadSrcWork.TopLeft.X;
                    quadDstWork.TopLeft.Y = quadSrcWork.TopLeft.Y;

                    quadDstWork.BottomRight.X = quadSrcWork.BottomRight.X;
                    quadDstWork.BottomRight.Y = quadSrcWork.BottomRight.Y;

                    // Example: a top left of (100,50) and a bottom right of (500,350) give x = 400
                    // and y = 300, so the top right becomes (500,50) and the bottom left
                    // (100,350).
                    int y = (int)(quadDstWork.BottomRight.Y - quadDstWork.TopLeft.Y);
                    int x = (int)(quadDstWork.BottomRight.X - quadDstWork.TopLeft.X);

                    quadDstWork.TopRight.X = quadDstWork.TopLeft.X + x;
                    quadDstWork.TopRight.Y = quadDstWork.TopLeft.Y;

                    quadDstWork.BottomLeft.X = quadDstWork.TopLeft.X;
                    quadDstWork.BottomLeft.Y = quadDstWork.TopLeft.Y + y;
                };
                // Only the plain process path asks for this. The stretch handlers pass false so
                // the user's typed values are not overwritten.
                if (CalcAspect)
                {
                    ShowAspect(quadDstWork);
                };

                int width;
                int height;
                // if customer want to change x-aspect
                if (UseAspect == 1)
                {
                    // The top left is reset to the clicked corner; the width then comes from
                    // whichever bottom right the branch above chose. Example: a width of 400 with
                    // Aspect = 500/1000 = 0.5 gives a height of 200.
                    quadDstWork.TopLeft.X = quadSrcWork.TopLeft.X;
                    quadDstWork.TopLeft.Y = quadSrcWork.TopLeft.Y;

                    width = (int)(quadDstWork.BottomRight.X - quadDstWork.TopLeft.X);
                    height = (int)(width * Aspect);

                    quadDstWork.TopRight.X = quadDstWork.TopLeft.X + width;
                    quadDstWork.TopRight.Y = quadDstWork.TopLeft.Y;

                    quadDstWork.BottomLeft.X = quadDstWork.TopLeft.X;
                    quadDstWork.BottomLeft.Y = quadDstWork.TopLeft.Y + height;

                    quadDstWork.BottomRight.X = quadDstWork.TopLeft.X + width;
                    quadDstWork.BottomRight.Y = quadDstWork.TopLeft.Y + height;
                }

                // if customer want to change y-aspect
                if (UseAspect == 2)
                {
                    // Keeps the height and derives the width. A height of 300 with Aspect 0.5
                    // gives width = 300 / 0.5 = 600. Casting to int truncates any fraction.
                    quadDstWork.TopLeft.X = quadSrcWork.TopLeft.X;
                    quadDstWork.TopLeft.Y = quadSrcWork.TopLeft.Y;

                    height = (int)(quadDstWork.BottomRight.Y - quadDstWork.TopLeft.Y);
                    width = (int)(height / Aspect);

                    quadDstWork.TopRight.X = quadDstWork.TopLeft.X + width;
                    quadDstWork.TopRight.Y = quadDstWork.TopLeft.Y;

                    quadDstWork.BottomLeft.X = quadDstWork.TopLeft.X;
                    quadDstWork.BottomLeft.Y = quadDstWork.TopLeft.Y + height;

                    quadDstWork.BottomRight.X = quadDstWork.TopLeft.X + width;
                    quadDstWork.BottomRight.Y = quadDstWork.TopLeft.Y + height;
                }
                Matrix<float> PerspectMapMat;
                // If the matrix cannot be computed, PerspectMapMat stays null, the warp below
                // throws, and the catch shows the exception text.
                CalcMapMatrix(quadSrcWork, quadDstWork, out PerspectMapMat);

                // calculate corrected destination image

                dst_img = src_img.Clone();

                // Cleared to black first so that no source pixels remain in the areas the warp
                // does not write.
                CvInvoke.cvZero(dst_img);


                // Nearest-neighbour interpolation copies whole source pixels and blends no
                // colours.
                CvInvoke.cvWarpPerspective(src_img, dst_img, PerspectMapMat, (int)INTER.CV_INTER_NN, new MCvScalar(255, 0, 255));

                // show size of destination image
                SizeDst.Text = "Image Width: " + dst_img.Width.ToString() + " Image Height: " + dst_img.Height.ToString();

                show_dst_img = dst_img.Copy();

                // A new corrected image makes any earlier crop selection meaningless, so both crop
                // slots are emptied.
                for (int i = 0; i < 2; i++)
                {
                    DstCrossPointList[i].X = -1;
                    DstCrossPointList[i].Y = -1;
                };
                AllDstCrosses = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), this.Text);
            }
            // Kept in its own block so the right view is refreshed even after the first block
            // failed; it then shows whatever dst_img holds.
            try
            {
                CVimageBoxRight.Image = dst_img;
            }
            catch (Exception)
            {
            };
        }

        // select points of source image

        private void CVimageBox1_MouseClick(object sender, MouseEventArgs e)  // of source image
        {
            // Corner picking for the source view: a left click adds, picks up or restarts points,
            // and a right click clears them.
            if (src_img == null) return;
            if (e.Button == MouseButtons.Left)
            {
                SrcLocation = GetMousePositionInImage(e, CVimageBoxLeft);

                // if Location corresponds already existing one, eliminate this point
                bool del = false;
                // A click strictly within 10 pixels of a set point on both axes (offsets up to 9)
                // frees that slot, and no new point is stored. The next click fills that slot,
                // because it is the first empty one, so the corner order is kept.
                if (AllSrcCrosses)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (SrcLocation.X > (SrcCrossPointList[i].X - 10) && SrcLocation.X < (SrcCrossPointList[i].X + 10) &&
                            SrcLocation.Y > (SrcCrossPointList[i].Y - 10) && SrcLocation.Y < (SrcCrossPointList[i].Y + 10))
                        {
                            del = true;
                            AllSrcCrosses = false;
                            SrcCrossPointList[i].X = -1;
                            SrcCrossPointList[i].Y = -1;
                            break;
                        };
                    };
                };

                // if we have already 4 point delete all
                if (AllSrcCrosses)
                {
                    show_src_img = src_img.Copy();
                    for (int i = 0; i < 4; i++)
                    {
                        SrcCrossPointList[i].X = -1;
                        SrcCrossPointList[i].Y = -1;
                    };
                };

                // if this point is not already existing store new one
                if (!del)
                {
                    // Fills the lowest empty slot, which ties the click order to the corner
                    // meaning of each slot.
                    for (int i = 0; i < 4; i++)
                    {
                        if (SrcCrossPointList[i].X < 0)
                        {
                            SrcCrossPointList[i] = SrcLocation;
                            break;
                        };
                    };
                };

                // first display  already stored points
                for (int i = 0; i < 4; i++)
                {
                    if (SrcCrossPointList[i].X >= 0)
                    {
                        DrawCursorCross(show_src_img, SrcCrossPointList[i]);
                    };
                };

                CVimageBoxLeft.Image = show_src_img;
                MousePosSrc.Text = "MousePosition: " + SrcLocation.ToString();

                // if we have 4 points calculate "aspect" of source image
                if (SrcCrossPointList[0].X >= 0 && SrcCrossPointList[1].X >= 0 && SrcCrossPointList[2].X >= 0 && SrcCrossPointList[3].X >= 0)
                {
                    quadSrc.TopLeft = SrcCrossPointList[0];
                    quadSrc.TopRight = SrcCrossPointList[1];
                    quadSrc.BottomRight = SrcCrossPointList[2];
                    quadSrc.BottomLeft = SrcCrossPointList[3];
                    AllSrcCrosses = true;
                    // automatic processing if checked
                    if (autoProcessImage.Checked)
                    {
                        ProcessImage(true, 0, 0);
                    };
                }
                else
                {
                    AllSrcCrosses = false;
                };
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click clears every corner and resets both quadrangles to the full image
                // frame, so a later process step leaves the image unchanged.
                for (int i = 0; i < 4; i++)
                {
                    SrcCrossPointList[i].X = -1;
                    SrcCrossPointList[i].Y = -1;
                    AllSrcCrosses = false;
                };

                quadDst.TopLeft = new PointF(0, 0);
                quadDst.TopRight = new PointF(src_img.Width - 1, 0);
                quadDst.BottomLeft = new PointF(0, src_img.Height - 1);
                quadDst.BottomRight = new PointF(src_img.Width - 1, src_img.Height - 1);
                quadSrc.TopLeft = quadDst.TopLeft;
                quadSrc.TopRight = quadDst.TopRight;
                quadSrc.BottomLeft = quadDst.BottomLeft;
                quadSrc.BottomRight = quadDst.BottomRight;
            };
        }

        /// <summary>
        /// Redraws the source overlay on each move: crosses, the edges between consecutive set
        /// points, and rubber-band lines to the mouse that preview the next edge.
        /// </summary>
        private void CVimageBoxLeft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                System.Drawing.Point Location = new System.Drawing.Point();
                if (src_img != null)
                {
                    Location = GetMousePositionInImage(e, CVimageBoxLeft);
                    // A fresh copy on every move drops the lines drawn at the previous mouse
                    // position.
                    show_src_img = src_img.Copy();

                    uint i;
                    int count = 0;
                    // first draw crosses (if we have some points)
                    for (i = 0; i < 4; i++)
                    {
                        if (SrcCrossPointList[i].X >= 0)
                        {
                            DrawCursorCross(show_src_img, SrcCrossPointList[i]);
                            count++;
                        }
                    }

                    // if we have two or more points, build polygon
                    if (count > 1)
                    {
                        // Links slot i to slot i+1, wrapping 3 back to 0, so that four points
                        // close the outline. A pair is drawn only when both of its slots are set.
                        for (i = 0; i < 4; i++)
                        {
                            if (SrcCrossPointList[(i % 4)].X >= 0 && SrcCrossPointList[((i + 1) % 4)].X >= 0)
                                show_src_img.Draw(new LineSegment2D(SrcCrossPointList[(i % 4)], SrcCrossPointList[((i + 1) % 4)]), new Bgr(0, 0, 255), 1);
                        }
                    }

                    // if we have two points connect third one with mouse position
                    if (count >= 1 && count < 3)
                    {
                        show_src_img.Draw(new LineSegment2D(SrcCrossPointList[count - 1], Location), new Bgr(0, 0, 255), 1);
                    }
                    else if (count == 3) // we have 3 points, so connect mouse position to two others
                    {
                        // Finds the single empty slot, so that both of its outline neighbours can
                        // be joined to the mouse.
                        for (i = 0; i < 4; i++)
                        {
                            if (SrcCrossPointList[i].X < 0)
                            {
                                break;
                            }
                        }
                        // i is unsigned, so for an empty slot 0 the value 0 - 1u wraps to
                        // 4294967295. Its remainder by 4 is 3, which is the neighbour before slot
                        // 0.
                        show_src_img.Draw(new LineSegment2D(SrcCrossPointList[(i - 1u) % 4], Location), new Bgr(0, 0, 255), 1);
                        show_src_img.Draw(new LineSegment2D(SrcCrossPointList[(i + 1) % 4], Location), new Bgr(0, 0, 255), 1);
                    };

                    CVimageBoxLeft.Image = show_src_img;
                    // Each move allocates a full-size image copy; the forced collection reclaims
                    // those copies.
                    GC.Collect();

                    MousePosSrc.Text = "MousePosition: " + Location.ToString();
                };

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // show cursor cross selection
        private void DrawCursorCross(Image<Bgr, byte> img, PointF P)
        {
            try
            {
                PointF ULPoint = new PointF();
                PointF LRPoint = new PointF();

                ULPoint.X = P.X - crossrectwidth / 2;
                ULPoint.Y = P.Y - crossrectwidth / 2;
                LRPoint.X = P.X + crossrectwidth / 2;
                LRPoint.Y = P.Y + crossrectwidth / 2;

                img.Draw(new Cross2DF(P, crosswidth, crosswidth), new Bgr(0, 0, 255), 1);
                img.Draw(new System.Drawing.Rectangle((int)ULPoint.X, (int)ULPoint.Y, crossrectwidth + 1, crossrectwidth + 1), new Bgr(0, 0, 255), 1);
            }
            catch (Exception)
            {

            }

        }

        // reset all images after loading new one
        private void ResetImages()
        {
            // Example: a 1024x768 image gives the corners (0,0), (1023,0), (0,767) and (1023,767).
            quadDst.TopLeft = new PointF(0, 0);
            quadDst.TopRight = new PointF(src_img.Width - 1, 0);
            quadDst.BottomLeft = new PointF(0, src_img.Height - 1);
            quadDst.BottomRight = new PointF(src_img.Width - 1, src_img.Height - 1);
            quadSrc.TopLeft = quadDst.TopLeft;
            quadSrc.TopRight = quadDst.TopRight;
            quadSrc.BottomLeft = quadDst.BottomLeft;
            quadSrc.BottomRight = quadDst.BottomRight;

            for (int i = 0; i < 4; i++)
            {
                SrcCrossPointList[i].X = -1;
                SrcCrossPointList[i].Y = -1;
            }
            AllSrcCrosses = false;

            for (int i = 0; i < 2; i++)
            {
                DstCrossPointList[i].X = -1;
                DstCrossPointList[i].Y = -1;
            }
            AllDstCrosses = false;
        }

        // by this procedures are we able to load dropped images too.
        private void LoadFile(String file)
        {
            try
            {

                // Throws when the file cannot be decoded. The catch shows a message, and the
                // previous image stays in place.
                src_img = new Image<Bgr, byte>(file);
                show_src_img = src_img.Copy();
                CVimageBoxLeft.Image = src_img;

                // show size of image
                SizeSrc.Text = "Image Width: " + src_img.Width.ToString() + " Image Height: " + src_img.Height.ToString();
                // Called last because it sizes the quadrangles from the new src_img.
                ResetImages();
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Image not loadable!", this.Text);
            }
        }

        /// <summary>
        /// The dialog result is checked, so cancelling leaves the current image untouched.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            DialogResult result = openFileDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                LoadFile(openFileDlg.FileName);
            }

        }

        /// <summary>
        /// Saves the corrected image, cropped to DstRect when a crop rectangle is complete,
        /// otherwise in full. Without a corrected image the dialog is not shown at all.
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();

            // The file extension picks the output format when the image is written, so ".jpg" is
            // what an extensionless name ends up with.
            saveFileDlg.DefaultExt = ".jpg";
            saveFileDlg.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";

            if (dst_img != null)
            {
                DialogResult result = saveFileDlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    try
                    {
                        Image<Bgr, byte> dst_img2;
                        if (!AllDstCrosses)
                        {
                            dst_img2 = dst_img.Copy();
                        }
                        else
                        {
                            // DstRect is in corrected-image pixels, because the right-view clicks
                            // pass through GetMousePositionInImage.
                            dst_img2 = dst_img.Copy(DstRect);
                        };
                        dst_img2.Save(saveFileDlg.FileName);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, "Error saving image!", this.Text);
                    };
                }
            }
        }

        /// <summary>
        /// Toggles pan and zoom on the left view and unchecks the right-click menu option. If both
        /// end up unchecked, the view falls back to the Minimum mode.
        /// </summary>
        private void panZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panZoomToolStripMenuItem.Checked = !panZoomToolStripMenuItem.Checked;
            rightClickMenuToolStripMenuItem.Checked = false;
            if (panZoomToolStripMenuItem.Checked)
                CVimageBoxLeft.FunctionalMode = ImageBox.FunctionalModeOption.PanAndZoom;
            else
                CVimageBoxLeft.FunctionalMode = ImageBox.FunctionalModeOption.Minimum;
        }

        /// <summary>
        /// The same toggle as above, for the right-click menu mode; both options off again gives
        /// the Minimum mode.
        /// </summary>
        private void rightClickMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rightClickMenuToolStripMenuItem.Checked = !rightClickMenuToolStripMenuItem.Checked;
            panZoomToolStripMenuItem.Checked = false;
            if (rightClickMenuToolStripMenuItem.Checked)
                CVimageBoxLeft.FunctionalMode = ImageBox.FunctionalModeOption.RightClickMenu;
            else
                CVimageBoxLeft.FunctionalMode = ImageBox.FunctionalModeOption.Minimum;
        }

        /// <summary>
        /// Runs a plain correction: the size boxes are refilled and no stretch is applied. The
        /// process button also goes through here, although the designer hides this menu item.
        /// </summary>
        private void prozessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessImage(true, 0, 0);
        }

        /// <summary>
        /// Only switches the option; the change takes effect on the next ProcessImage call.
        /// </summary>
        private void showSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessSelectedToolStripMenuItem.Checked = !ProcessSelectedToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Decides whether setting the fourth source corner starts processing at once.
        /// </summary>
        private void autoProcessImage_Click(object sender, EventArgs e)
        {
            autoProcessImage.Checked = !autoProcessImage.Checked;
        }

        /// <summary>
        /// Unlike the left-view items, the right-view pair acts like radio buttons: one of the two
        /// modes is always checked.
        /// </summary>
        private void panZoomToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CVimageBoxRight.FunctionalMode = ImageBox.FunctionalModeOption.PanAndZoom;
            panZoomToolStripMenuItem1.Checked = true;
            rightClickMenuToolStripMenuItem1.Checked = false;
        }

        private void rightClickMenuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CVimageBoxRight.FunctionalMode = ImageBox.FunctionalModeOption.RightClickMenu;
            panZoomToolStripMenuItem1.Checked = false;
            rightClickMenuToolStripMenuItem1.Checked = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns a mouse position on the control into image pixel coordinates: it divides by the
        /// zoom factor, adds the scroll offsets and clamps to the displayed image. Example: zoom
        /// 2.0, mouse at (100,60), horizontal scroll 50 and no vertical scroll bar give (100,30).
        /// On an exception the result is (0,0).
        /// </summary>
        private System.Drawing.Point GetMousePositionInImage(MouseEventArgs e, ImageBox imgBox)
        {
            System.Drawing.Point MousePos = new System.Drawing.Point(0, 0);
            try
            {
                // Mouse Position
                int x = (int)(e.Location.X / imgBox.ZoomScale);
                int y = (int)(e.Location.Y / imgBox.ZoomScale);
                // Scroll Position
                int sx = (imgBox.HorizontalScrollBar.Visible) ? imgBox.HorizontalScrollBar.Value : 0;
                int sy = (imgBox.VerticalScrollBar.Visible) ? imgBox.VerticalScrollBar.Value : 0;

                // the real position in image
                System.Drawing.Point p = new System.Drawing.Point(x + sx, y + sy);
                // Size of image
                System.Drawing.Size size = imgBox.DisplayedImage.Size;

                // check the image borders
                MousePos.X = Math.Max(Math.Min(p.X, size.Width - 1), 0);
                MousePos.Y = Math.Max(Math.Min(p.Y, size.Height - 1), 0);

            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return MousePos;
        }

        private void edSizeX_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the X box keeps the corrected image's height and derives its width (mode
            // 2), like the X apply button. Text that does not parse throws, and the catch leaves
            // the image as it was.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                try
                {
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // the user types has to match that culture.
                    float SizeX = Convert.ToSingle(edSizeX.Text);
                    float SizeY = Convert.ToSingle(edSizeY.Text);
                    float Aspect = SizeY / SizeX; // y -- vertical | x -- horizontal 
                    ProcessImage(false, 2, Aspect); // calc y aspect is enough
                }
                catch (Exception)
                {

                }
        }

        private void edSizeY_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the Y box keeps the width and derives the height (mode 1), like the Y apply
            // button.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                try
                {
                    float SizeX = Convert.ToSingle(edSizeX.Text);
                    float SizeY = Convert.ToSingle(edSizeY.Text);
                    float Aspect = SizeY / SizeX; // y -- vertical | x -- horizontal 
                    ProcessImage(false, 1, Aspect); // calc x aspect is enough
                }
                catch (Exception)
                {

                }
        }

        /// <summary>
        /// Crop selection on the corrected view. It follows the source-view logic with two slots;
        /// the two points are opposite corners of a rectangle.
        /// </summary>
        private void CVimageBoxRight_MouseClick(object sender, MouseEventArgs e)
        {
            if (dst_img == null) return;
            if (e.Button == MouseButtons.Left)
            {
                DstLocation = GetMousePositionInImage(e, CVimageBoxRight);

                // if Location corresponds already existing one, eliminate this point
                bool del = false;
                // A click within 10 pixels of a set corner frees that corner only, so the next
                // click replaces it.
                if (AllDstCrosses)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (DstLocation.X > (DstCrossPointList[i].X - 10) && DstLocation.X < (DstCrossPointList[i].X + 10) &&
                            DstLocation.Y > (DstCrossPointList[i].Y - 10) && DstLocation.Y < (DstCrossPointList[i].Y + 10))
                        {
                            del = true;
                            AllDstCrosses = false;
                            DstCrossPointList[i].X = -1;
                            DstCrossPointList[i].Y = -1;
                            break;
                        };
                    };
                };

                // if we have already 2 point delete all
                if (AllDstCrosses)
                {
                    show_dst_img = dst_img.Copy();
                    for (int i = 0; i < 2; i++)
                    {
                        DstCrossPointList[i].X = -1;
                        DstCrossPointList[i].Y = -1;
                    };
                };

                // if this point is not already existing store new one
                if (!del)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (DstCrossPointList[i].X < 0)
                        {
                            DstCrossPointList[i] = DstLocation;
                            break;
                        };
                    };
                };

                // first display  already stored points
                for (int i = 0; i < 2; i++)
                {
                    if (DstCrossPointList[i].X >= 0)
                    {
                        DrawCursorCross(show_dst_img, DstCrossPointList[i]);
                    };
                };

                CVimageBoxRight.Image = show_dst_img;
                MousePosDst.Text = "MousePosition: " + DstLocation.ToString();

                // if we have 2 points calculate "aspect" of source image
                if ((DstCrossPointList[0].X >= 0) && (DstCrossPointList[1].X >= 0))
                {
                    // The rectangle spans both points, inclusive, in whichever order they were
                    // clicked. From (10,10) to (19,29), or back, it is 10 x 20.
                    DstRect.X = Math.Min(DstCrossPointList[0].X, DstCrossPointList[1].X);
                    DstRect.Y = Math.Min(DstCrossPointList[0].Y, DstCrossPointList[1].Y);
                    DstRect.Width = Math.Abs(DstCrossPointList[1].X - DstCrossPointList[0].X) + 1;
                    DstRect.Height = Math.Abs(DstCrossPointList[1].Y - DstCrossPointList[0].Y) + 1;
                    // From here on the save handler crops to DstRect, and the label shows the
                    // selection size.
                    AllDstCrosses = true;
                    SizeDst.Text = "Image Width: " + dst_img.Width.ToString() + " Image Height: " + dst_img.Height.ToString()
                        + "//  Selected Rect Width: " + DstRect.Width.ToString() + " Selected Rect Height: " + DstRect.Height.ToString();
                }
                else
                {
                    SizeDst.Text = "Image Width: " + dst_img.Width.ToString() + " Image Height: " + dst_img.Height.ToString();
                    AllDstCrosses = false;
                };
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click clears both corners, so the next save writes the whole corrected
                // image.
                for (int i = 0; i < 2; i++)
                {
                    DstCrossPointList[i].X = -1;
                    DstCrossPointList[i].Y = -1;
                    AllDstCrosses = false;
                    SizeDst.Text = "Image Width: " + dst_img.Width.ToString() + " Image Height: " + dst_img.Height.ToString();
                };
            };
        }

        /// <summary>
        /// Redraws the crop preview on each move: crosses, the finished rectangle when both corners
        /// are set, or a rubber-band rectangle to the mouse when one is set.
        /// </summary>
        private void CVimageBoxRight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                System.Drawing.Point Location = new System.Drawing.Point();

                if (dst_img != null)
                {
                    Location = GetMousePositionInImage(e, CVimageBoxRight);
                    // Recopied from dst_img on every move, so the rectangle from the previous
                    // position is not left behind.
                    show_dst_img = dst_img.Copy();

                    uint i;
                    int count = 0;
                    // first draw crosses (if we have some points)
                    for (i = 0; i < 2; i++)
                    {
                        if (DstCrossPointList[i].X >= 0)
                        {
                            DrawCursorCross(show_dst_img, DstCrossPointList[i]);
                            count++;
                        }
                    }

                    // if we have two points, build rectangle
                    if (count == 2)
                    {
                        // Drawn from slot 0 with sizes inclusive of both corners, the same +1
                        // convention that DstRect uses.
                        show_dst_img.Draw(new System.Drawing.Rectangle(DstCrossPointList[0].X, DstCrossPointList[0].Y,
                                                                     DstCrossPointList[1].X - DstCrossPointList[0].X + 1,
                                                                     DstCrossPointList[1].Y - DstCrossPointList[0].Y + 1), new Bgr(0, 0, 255), 1);
                    };

                    // if we have one and mouse is on top of the point, we show full quadrangle
                    if (count == 1)
                    {
                        // draw from 1. point to mouse position
                        if (DstCrossPointList[0].X >= 0)
                            show_dst_img.Draw(new System.Drawing.Rectangle(DstCrossPointList[0].X, DstCrossPointList[0].Y,
                                                                    Location.X - DstCrossPointList[0].X + 1, Location.Y - DstCrossPointList[0].Y + 1), new Bgr(0, 0, 255), 1);
                        else // draw from mouseposition to point 2
                            show_dst_img.Draw(new System.Drawing.Rectangle(Location.X, Location.Y,
                                                                    DstCrossPointList[1].X - Location.X + 1, DstCrossPointList[1].Y - Location.Y + 1), new Bgr(0, 0, 255), 1);
                    };

                    CVimageBoxRight.Image = show_dst_img;
                    // Forced collection for the same reason as on the source view: every move
                    // allocates a full-size copy.
                    GC.Collect();
                    MousePosDst.Text = "MousePosition: " + Location.ToString();
                };

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Must run before any drop, because Form1_DragDrop queues its load through
        /// m_DelegateOpenFile. It also attaches the help tooltips.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            m_DelegateOpenFile = new DelegateOpenFile(LoadFile);
            // Create the ToolTip and associate with the Form container.
            ToolTip toolTip1 = new ToolTip();

            // Set up the delays for the ToolTip.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            // Force the ToolTip text to be displayed whether or not the form is active.
            toolTip1.ShowAlways = true;

            // Set up the ToolTip text for the Button and Checkbox.
            toolTip1.SetToolTip(this.CVimageBoxLeft, "Left Click:  a) Select a 4 point polygon for perspective correction\n             b) Pick up set points to replace\nRight Click: Reset the polygon selection.");

            toolTip1.SetToolTip(this.CVimageBoxRight, "Left Click:  Select a rectangle for partitial save\nRight Click: Reset rectangle selection for full image save");
            toolTip1.SetToolTip(this.edSizeX, "X-stretching : To fit the corrected image to real world size");
            toolTip1.SetToolTip(this.edSizeY, "Y-stretching : To fit the corrected image to real world size");
            toolTip1.SetToolTip(this.XChange, "Apply X stretching");
            toolTip1.SetToolTip(this.YChange, "Apply Y stretching");
            toolTip1.SetToolTip(this.BtnLoad, "Load source image");
            toolTip1.SetToolTip(this.BtnSave, "Save corrected image");
            toolTip1.SetToolTip(this.BtnProcess, "Process image");
            toolTip1.SetToolTip(this.BtnRotateSource, "Rotate source image clockwise");

        }

        private void edSizeX_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the typed sizes by keeping the height and deriving the width. Example: X 1000
        /// and Y 500 give Aspect 0.5, so a height of 300 becomes a width of 600.
        /// </summary>
        private void XChange_Click(object sender, EventArgs e)
        {
            try
            {
                float SizeX = Convert.ToSingle(edSizeX.Text);
                float SizeY = Convert.ToSingle(edSizeY.Text);
                float Aspect = SizeY / SizeX; // y -- vertical | x -- horizontal 
                ProcessImage(false, 2, Aspect); // calc y aspect is enough
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Applies the typed sizes by keeping the width and deriving the height. Example: Aspect
        /// 0.5 and a width of 400 give a height of 200.
        /// </summary>
        private void YChange_Click(object sender, EventArgs e)
        {
            try
            {
                float SizeX = Convert.ToSingle(edSizeX.Text);
                float SizeY = Convert.ToSingle(edSizeY.Text);
                float Aspect = SizeY / SizeX; // y -- vertical | x -- horizontal 
                ProcessImage(false, 1, Aspect); // calc x aspect is enough
            }
            catch (Exception)
            {

            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The toolbar buttons call the menu handlers directly, so each button and its menu item
        /// share one code path.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem_Click(this, null);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            saveImageToolStripMenuItem_Click(this, null);
        }

        private void BtnProcess_Click(object sender, EventArgs e)
        {
            prozessToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Rotates the source by 90 degrees. Passing false for the crop flag enlarges the result to
        /// hold the whole rotated image, so for 90 degrees width and height swap. Every stored
        /// point refers to the old layout, so ResetImages clears them.
        /// </summary>
        private void BtnRotateSource_Click(object sender, EventArgs e)
        {
            try
            {
                if (src_img != null)
                {
                    // The new image is assigned to src_img. show_src_img is not copied again here;
                    // the next mouse move or load copies it from src_img.
                    src_img = src_img.Rotate(90, new Bgr(0, 0, 0), false);

                    CVimageBoxLeft.Image = src_img;
                    // show size of image
                    SizeSrc.Text = "Image Width: " + src_img.Width.ToString() + " Image Height: " + src_img.Height.ToString();
                    ResetImages();
                }
            }
            catch (Exception)
            {

            }
        }

        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks for the manual next to the executable rather than in the working directory.
            string UserManual = Path.GetDirectoryName(Application.ExecutablePath) + "\\UserManual.pdf";
            try
            {
                if (System.IO.File.Exists(UserManual))
                {
                    // Opens the file with whatever program the shell associates with its type; if
                    // that start throws, the catch below shows an error.
                    System.Diagnostics.Process.Start(UserManual);
                }
                else
                {
                    MessageBox.Show(this, UserManual + " File missing!", this.Text);
                }

            }
            catch (Exception)
            {
                MessageBox.Show(this, UserManual + "Fehler beim Aufrufen des PDF Betrachters!", this.Text);
            }
        }

        /// <summary>
        /// Builds the about text from the executable's version resources and the license notice,
        /// and shows it in a modal AboutForm. Any empty version field leaves its line blank.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string app = Application.ExecutablePath;
            System.Diagnostics.FileVersionInfo vi = System.Diagnostics.FileVersionInfo.GetVersionInfo(app);


            string About;
            About = "Title      : Perspective Image Correction" +
                    "\nCompany    : " + vi.CompanyName +
                    "\nVersion    : " + vi.FileVersion +
                    "\nComments   : " + vi.Comments +
                    "\nEmail      : support@mail.example " +
                    "\nCopyright  : " + vi.LegalCopyright + "\n\n\n";
            About = About +
                    "This Program uses EmguCV and OpenCV libraries\n\n" +
           "This program is free software: you can redistribute it and/or modify \n" +
           "it under the terms of the GNU General Public License as published by\n" +
           "the Free Software Foundation, either version 3 of the License, or\n" +
           "(at your option) any later version.\n\n" +

           "This program is distributed in the hope that it will be useful,\n" +
           "but WITHOUT ANY WARRANTY; without even the implied warranty of\n" +
           "MERCHANTABILITY or FITNESS FOR A PARTICULAR PURPOSE.  See the\n" +
           "GNU General Public License for more details.\n\n" +
           "You should have received a copy of the GNU General Public License\n" +
           "along with this program.  If not, see <http://www.gnu.org/licenses/>.\n\n" +


"Dieses Programm ist Freie Software: Sie können es unter den Bedingungen\n" +
"der GNU General Public License, wie von der Free Software Foundation,\n" +
"Version 3 der Lizenz oder (nach Ihrer Option) jeder späteren\n" +
"veröffentlichten Version, weiterverbreiten und/oder modifizieren.\n\n" +

"Dieses Programm wird in der Hoffnung, dass es nützlich sein wird, aber\n" +
"OHNE JEDE GEWÄHRLEISTUNG, bereitgestellt; sogar ohne die implizite\n" +
"Gewährleistung der MARKTFÄHIGKEIT oder EIGNUNG FÜR EINEN BESTIMMTEN ZWECK.\n" +
"Siehe die GNU General Public License für weitere Details.\n\n" +

"Sie sollten eine Kopie der GNU General Public License zusammen mit diesem\n" +
"Programm erhalten haben. Wenn nicht, siehe <http://www.gnu.org/licenses/>.\n";


            AboutForm ab = new AboutForm(About);
            ab.ShowDialog();
        }

        /// <summary>
        /// Offers a copy effect only for file drops. Any other data gets None, and then the form
        /// raises no DragDrop for it.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Loads the first dropped file and ignores any others. A failure here is only written to
        /// the trace output.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Handle FileDrop data. 
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Assign the file names to a string array, in 
                    // case the user has selected multiple files. 
                    System.Array aryFiles = (System.Array)e.Data.GetData(DataFormats.FileDrop);
                    if (aryFiles != null)
                    {

                        // Get the path of the first file from the string array.
                        string strFilePath = aryFiles.GetValue(0).ToString();
                        // BeginInvoke queues LoadFile on the UI thread, so the drop handler
                        // returns first and the dragging program is not kept waiting on the load
                        // or its message box.
                        BeginInvoke(m_DelegateOpenFile, new object[] { strFilePath });
                        // Brings the form to the front, since the drop came from another window.
                        Activate();
                    }
                }

            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in DragDrop function: " + ex.Message);
            }
        }

    }
}
