/*
 * A mutable, serializable pair of double coordinates. The constructor sets both values, and the X
 * and Y properties read or overwrite each one independently.
 */
using System;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    [Serializable]
    public class XYPoint
    {
        private double x;
        private double y;

        public XYPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public double X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }
    }
}
