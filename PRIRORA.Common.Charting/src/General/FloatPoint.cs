/*
 * A mutable float X/Y point that converts to integer or float System.Drawing points, rounding
 * halves away from zero wherever whole coordinates are needed.
 */
namespace PRIRORA.Common.Charting.General
{
    public struct FloatPoint
    {
        public float X;
        public float Y;

        public FloatPoint(FloatPoint existingFloatPoint)
        {
            X = existingFloatPoint.X;
            Y = existingFloatPoint.Y;
        }

        public FloatPoint(float xvalue, float yvalue)
        {
            X = xvalue;
            Y = yvalue;
        }

        public FloatPoint(int xvalue, int yvalue)
        {
            X = xvalue;
            Y = yvalue;
        }

        /// <summary>
        /// Rounds halves away from zero, so 2.5 gives 3 and -2.5 gives -3, where the default
        /// banker's rounding would give 2 and -2.
        /// </summary>
        public int XasInt { get { return (int)System.Math.Round(this.X, System.MidpointRounding.AwayFromZero); } }
        public int YasInt { get { return (int)System.Math.Round(this.Y, System.MidpointRounding.AwayFromZero); } }
        /// <summary>
        /// Built from the rounded values, so (1.5, -0.4) becomes (2, 0).
        /// </summary>
        public System.Drawing.Point AsPoint { get { return new System.Drawing.Point(this.XasInt, this.YasInt); } }
        public System.Drawing.PointF AsPointF { get { return new System.Drawing.PointF(this.X, this.Y); } }

    }

}
