// Stand-in for Emgu CV's CvInvoke: not the real library. The perspective functions do the real work
// in plain C#; the named windows are plain forms in place of OpenCV's own display.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.Util;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        private const int CV_WARP_FILL_OUTLIERS = 8;

        private static readonly Dictionary<string, Form> windows = new Dictionary<string, Form>();

        /// <summary>
        /// Makes a rows x cols matrix of floats (the depth src/ asks for) and returns its handle.
        /// </summary>
        public static IntPtr cvCreateMat(int rows, int cols, MAT_DEPTH type)
        {
            return new Matrix<float>(rows, cols).Ptr;
        }

        /// <summary>
        /// Frees the matrix that cvCreateMat handed out and clears the handle.
        /// </summary>
        public static void cvReleaseMat(ref IntPtr mat)
        {
            ((UnmanagedObject)UnmanagedObject.FromPtr(mat)).Dispose();
            mat = IntPtr.Zero;
        }

        /// <summary>
        /// Writes into mapMatrix the 3x3 perspective matrix, last entry 1, that maps each src[k] onto
        /// dst[k].
        /// </summary>
        public static void cvGetPerspectiveTransform(PointF[] src, PointF[] dst, Matrix<float> mapMatrix)
        {
            // u = (a x + b y + c) / (g x + h y + 1) and v = (d x + e y + f) / (g x + h y + 1),
            // two linear equations in a..h for each point pair
            double[,] A = new double[8, 9];
            for (int k = 0; k < 4; k++)
            {
                double x = src[k].X, y = src[k].Y, u = dst[k].X, v = dst[k].Y;
                double[] rowU = { x, y, 1, 0, 0, 0, -x * u, -y * u, u };
                double[] rowV = { 0, 0, 0, x, y, 1, -x * v, -y * v, v };
                for (int j = 0; j < 9; j++)
                {
                    A[k, j] = rowU[j];
                    A[k + 4, j] = rowV[j];
                }
            }
            double[] h = Solve(A, 8);
            for (int i = 0; i < 9; i++)
            {
                mapMatrix.Data[i / 3, i % 3] = i < 8 ? (float)h[i] : 1;
            }
        }

        /// <summary>
        /// Every destination pixel takes the source pixel nearest to where the inverse of mapMatrix
        /// brings it (only nearest neighbour, the interpolation src/ asks for). A destination pixel
        /// whose source point falls outside the source keeps its value, or gets fillval with the
        /// fill-outliers flag (8).
        /// </summary>
        public static void cvWarpPerspective(Image<Bgr, byte> src, Image<Bgr, byte> dst, Matrix<float> mapMatrix, int flags, MCvScalar fillval)
        {
            double[,] m = Invert(mapMatrix.Data);
            byte[] fill = { (byte)fillval.v0, (byte)fillval.v1, (byte)fillval.v2 };
            bool fillOutliers = (flags & CV_WARP_FILL_OUTLIERS) != 0;
            for (int y = 0; y < dst.Height; y++)
            {
                for (int x = 0; x < dst.Width; x++)
                {
                    double w = m[2, 0] * x + m[2, 1] * y + m[2, 2];
                    double sx = w == 0 ? -1 : Math.Floor((m[0, 0] * x + m[0, 1] * y + m[0, 2]) / w + 0.5);
                    double sy = w == 0 ? -1 : Math.Floor((m[1, 0] * x + m[1, 1] * y + m[1, 2]) / w + 0.5);
                    int d = (y * dst.Width + x) * 3;
                    if (sx >= 0 && sx < src.Width && sy >= 0 && sy < src.Height)
                    {
                        Buffer.BlockCopy(src.Bytes, ((int)sy * src.Width + (int)sx) * 3, dst.Bytes, d, 3);
                    }
                    else if (fillOutliers)
                    {
                        Buffer.BlockCopy(fill, 0, dst.Bytes, d, 3);
                    }
                }
            }
        }

        public static void cvZero(Image<Bgr, byte> arr)
        {
            Array.Clear(arr.Bytes, 0, arr.Bytes.Length);
        }

        public static void cvNamedWindow(string name)
        {
            Form form = new Form();
            form.Text = name;
            form.KeyPreview = true;
            form.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                form.Tag = e.KeyValue;
                form.Hide();
            };
            PictureBox box = new PictureBox();
            box.Dock = DockStyle.Fill;
            box.SizeMode = PictureBoxSizeMode.AutoSize;
            form.Controls.Add(box);
            windows[name] = form;
        }

        public static void cvShowImage(string name, IntPtr image)
        {
            Form form = windows[name];
            Bitmap bmp = ((IImage)UnmanagedObject.FromPtr(image)).ToBitmap();
            form.ClientSize = bmp.Size;
            ((PictureBox)form.Controls[0]).Image = bmp;
        }

        /// <summary>
        /// Shows a named window until a key is pressed in it or it is closed (delay 0 waits for ever;
        /// this stand-in waits whatever the delay) and returns the key's code, or -1.
        /// </summary>
        public static int cvWaitKey(int delay)
        {
            foreach (Form form in windows.Values)
            {
                form.Tag = -1;
                form.ShowDialog();
                return (int)form.Tag;
            }
            return -1;
        }

        public static void cvDestroyWindow(string name)
        {
            windows[name].Dispose();
            windows.Remove(name);
        }

        /// <summary>
        /// Gaussian elimination with partial pivoting of the n x (n+1) system A; an unknown with no
        /// pivot (a degenerate system) is left 0.
        /// </summary>
        private static double[] Solve(double[,] A, int n)
        {
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                {
                    if (Math.Abs(A[r, col]) > Math.Abs(A[pivot, col])) pivot = r;
                }
                for (int j = 0; j <= n; j++)
                {
                    double t = A[col, j];
                    A[col, j] = A[pivot, j];
                    A[pivot, j] = t;
                }
                if (Math.Abs(A[col, col]) < 1e-12) continue;
                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double f = A[r, col] / A[col, col];
                    for (int j = col; j <= n; j++)
                    {
                        A[r, j] -= f * A[col, j];
                    }
                }
            }
            double[] x = new double[n];
            for (int i = 0; i < n; i++)
            {
                x[i] = Math.Abs(A[i, i]) < 1e-12 ? 0 : A[i, n] / A[i, i];
            }
            return x;
        }

        /// <summary>
        /// The inverse of a 3x3 matrix; all zeros for a singular one.
        /// </summary>
        private static double[,] Invert(float[,] a)
        {
            double[,] inv = new double[3, 3];
            double det = a[0, 0] * ((double)a[1, 1] * a[2, 2] - (double)a[1, 2] * a[2, 1])
                       - a[0, 1] * ((double)a[1, 0] * a[2, 2] - (double)a[1, 2] * a[2, 0])
                       + a[0, 2] * ((double)a[1, 0] * a[2, 1] - (double)a[1, 1] * a[2, 0]);
            if (det == 0) return inv;
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 3; c++)
                {
                    // cofactor of the transposed position over the determinant
                    int r1 = (c + 1) % 3, r2 = (c + 2) % 3, c1 = (r + 1) % 3, c2 = (r + 2) % 3;
                    inv[r, c] = ((double)a[r1, c1] * a[r2, c2] - (double)a[r1, c2] * a[r2, c1]) / det;
                }
            }
            return inv;
        }
    }
}
