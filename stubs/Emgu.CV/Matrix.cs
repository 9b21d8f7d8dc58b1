// Stand-in for Emgu CV's Matrix<TDepth>: not the real library. It only holds its values.
using Emgu.Util;

namespace Emgu.CV
{
    public class Matrix<TDepth> : UnmanagedObject where TDepth : struct
    {
        public TDepth[,] Data;

        public Matrix(int rows, int cols)
        {
            Data = new TDepth[rows, cols];
        }
    }
}
