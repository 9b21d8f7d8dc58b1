// Stand-in for Emgu CV's IImage: not the real library. What the ImageBox needs to show an image.
using System.Drawing;

namespace Emgu.CV
{
    public interface IImage
    {
        Size Size { get; }

        Bitmap ToBitmap();
    }
}
