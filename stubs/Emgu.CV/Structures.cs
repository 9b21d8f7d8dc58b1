// Stand-in for Emgu CV's structures and enumerations (Emgu.CV.Structure, Emgu.CV.CvEnum):
// not the real library, only what src/ calls.
using System.Drawing;

namespace Emgu.CV.Structure
{
    /// <summary>
    /// A colour of 8-bit blue, green and red values.
    /// </summary>
    public struct Bgr
    {
        public double Blue;
        public double Green;
        public double Red;

        public Bgr(double blue, double green, double red)
        {
            Blue = blue;
            Green = green;
            Red = red;
        }
    }

    public struct MCvScalar
    {
        public double v0;
        public double v1;
        public double v2;

        public MCvScalar(double v0, double v1, double v2)
        {
            this.v0 = v0;
            this.v1 = v1;
            this.v2 = v2;
        }
    }

    public struct MCvFont
    {
        public CvEnum.FONT FontFace;
        public double HScale;
        public double VScale;

        public MCvFont(CvEnum.FONT fontFace, double hscale, double vscale)
        {
            FontFace = fontFace;
            HScale = hscale;
            VScale = vscale;
        }
    }

    public struct LineSegment2D
    {
        public Point P1;
        public Point P2;

        public LineSegment2D(Point p1, Point p2)
        {
            P1 = p1;
            P2 = p2;
        }
    }

    /// <summary>
    /// A cross of a horizontal and a vertical line through its centre.
    /// </summary>
    public struct Cross2DF
    {
        public PointF Center;
        public SizeF Size;

        public Cross2DF(PointF center, float width, float height)
        {
            Center = center;
            Size = new SizeF(width, height);
        }
    }
}

namespace Emgu.CV.CvEnum
{
    public enum FONT
    {
        CV_FONT_HERSHEY_COMPLEX = 3
    }

    public enum MAT_DEPTH
    {
        CV_32F = 5
    }

    public enum INTER
    {
        CV_INTER_NN = 0
    }
}
