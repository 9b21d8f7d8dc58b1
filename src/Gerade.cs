/*
 * Represents a line y = m·x + b; Get_Y evaluates it and Get_X inverts it.
 */
namespace PerspectiveImageCorrection
{
    public class Gerade
    {
        public double m;
        public double b;

        public Gerade(double _m, double _b)
        {
            m = _m;
            b = _b;
        }
        
        public double Get_Y(double x)
        {
            return m * x + b;
        }
        
        public double Get_X(double y)
        {
            double value;
            // A horizontal line has no single x for a given y, so 0 is returned.
            if (m != 0)
            {
                value = (y - b) / m;
            }
            else
            {
                value = 0;
            }
            return value;
        }

    }
}
