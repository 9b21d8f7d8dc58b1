/*
 * Works with straight lines in slope-intercept form: builds them from points or other lines,
 * intersects them, and measures or offsets parallel distances. The distance and offset methods
 * rest on the perpendicular and intersection helpers.
 */
using System;
using System.Drawing;

namespace PerspectiveImageCorrection
{
    class Geometry
    {
        public Geometry()
        {

        }

        public Gerade Gerade_aus_2_Punkten(PointF P1, PointF P2)
        {
            double _m;

            // Equal X values leave the slope at 0, so the line becomes y = P1.Y.
            if (P1.X - P2.X != 0)
            {
                _m = (P1.Y - P2.Y) / (P1.X - P2.X);
            }
            else
            {
                _m = 0;
            }

            double _b = P1.Y - _m * P1.X;

            return new Gerade(_m, _b);
        }

        public Gerade Parallele_Gerade_Durch_Punkt(Gerade G1, PointF P2)
        {
            float _m = (float)G1.m;
            float _b = P2.Y - _m * P2.X;

            return new Gerade(_m, _b);
        }

        public Gerade Senkrechte_auf_Gerade_in_PunktX(Gerade G1, double X)
        {
            double _m, _b;

            double y = G1.Get_Y(X);
            
            if (G1.m != 0)
            {
                // Negative reciprocal slope; for m = 2 the perpendicular gets -0.5.
                _m = -1 / G1.m;
            }
            else
            {
                _m = 0;
            }

            _b = y - _m * X;

            return new Gerade(_m, _b);
        }

        public PointF Schnittpunkt_von_Geraden(Gerade G1, Gerade G2)
        {
            
            PointF P = new PointF();

            if (G1.m - G2.m != 0)
            {
               // Solves m1·x + b1 = m2·x + b2; y = 2x + 1 and y = -x + 4 meet at x = 1, y = 3.
               P.X = (float)((G2.b - G1.b) / (G1.m - G2.m));
            }
            else
            {
                P.X = 0;
            }

            P.Y = (float)(G1.m * P.X + G1.b);

            return P;
        }

        public double Abstand_Paralleler_Geraden(Gerade G1, Gerade G2)
        {
            // Takes the perpendicular at x = 1 and measures between where it crosses each line.
            var G3 = Senkrechte_auf_Gerade_in_PunktX(G1, 1);

            PointF P1_sch = Schnittpunkt_von_Geraden(G1, G3);
            PointF P2_sch = Schnittpunkt_von_Geraden(G2, G3);

            var dx = P1_sch.X - P2_sch.X;
            var dy = P1_sch.Y - P2_sch.Y;

            return Math.Sqrt(dx*dx + dy*dy);
        }

        public Gerade Parallele_Gerade_Im_Abstand(Gerade G, double dist)
        {
            // Shifts G's point on the y-axis by dist in direction (-cos beta, sin beta), then
            // keeps the slope; for m = 1 and dist = √2 the intercept rises by 2.
            double beta = Math.Atan(1 / G.m);
            
            double dy = Math.Sin(beta) * dist;
            double dx = Math.Cos(beta) * dist;

            PointF P1 = new PointF();
            P1.X = 0;
            P1.Y = (float)G.Get_Y(0);

            PointF P2 = new PointF();
            P2.X = P1.X - (float)dx;
            P2.Y = P1.Y + (float)dy;

            return Parallele_Gerade_Durch_Punkt(G, P2);
        }
    }
}
