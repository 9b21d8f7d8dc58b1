/*
 * Holds four named corner points of a quadrilateral in public mutable fields; nothing checks their
 * order or convexity.
 */
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;
using System.Windows.Forms;


namespace PerspectiveImageCorrection
{
    public class ConvexQuad
    {

        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomRight;
        public PointF BottomLeft;

        /// <summary>
        /// Parameters take bottom_left before bottom_right, unlike the field order.
        /// </summary>
        public ConvexQuad(PointF top_left, PointF top_right, PointF bottom_left, PointF bottom_right)
        {
            TopLeft = top_left;
            TopRight = top_right;
            BottomRight = bottom_right;
            BottomLeft = bottom_left;
        }

    }



}
