namespace PRIRORA.Common.WellboreStability
{
    /// <summary>
    /// A plot point held in double precision (x, y).
    /// </summary>
    public class PrecisePoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        public PrecisePoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
