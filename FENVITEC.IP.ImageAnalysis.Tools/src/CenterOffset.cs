/*
 * Re-expresses a polar point, given as an angle in degrees and a radius, relative to a centre
 * shifted by an X/Y offset. The offset comes either from the sample-set information or from the
 * first sample of two offset curves. Both constructors assign XOffset and YOffset before calling
 * Initialise, because Initialise reads them through HasOffset. The results are read-only
 * properties: the Cartesian point, plus the offset angle and radius.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    [Serializable]
    public class CenterOffset
    {
        #region Constructors
        public CenterOffset(SampleSetInformation sampleSetInformation, double angle, double radius)
        {
            XOffset = sampleSetInformation.CenterOffset.X;
            YOffset = sampleSetInformation.CenterOffset.Y;

            Initialise(angle, radius);
        }

        /// <summary>
        /// Offset curves are added to the iterator when missing. Only the first sample is read, and
        /// -999 is treated as no offset.
        /// </summary>
        public CenterOffset(ICurveDataIterator iterator, ICurve xOffsetCurve, ICurve yOffsetCurve, double angle, double radius)
        {
            if (!iterator.Contains(xOffsetCurve))
            {
                iterator.Add(xOffsetCurve);
            }

            if (!iterator.Contains(yOffsetCurve))
            {
                iterator.Add(yOffsetCurve);
            }

            XOffset = iterator.ArrayValueByCurve[xOffsetCurve, 1, 1];
            YOffset = iterator.ArrayValueByCurve[yOffsetCurve, 1, 1];

            if (XOffset == ToolBase.NA) XOffset = 0;
            if (YOffset == ToolBase.NA) YOffset = 0;

            Initialise(angle, radius);
        }
        #endregion

        #region Public properties

        public double XOffset { get; private set; }

        public double YOffset { get; private set; }

        /// <summary>
        /// QX and QY are set only when HasOffset is true; otherwise they keep their default of 0.
        /// </summary>
        public double QX { get; private set; }

        public double QY { get; private set; }

        public double OriginalAngle { get; private set; }

        public double OffsetAngle { get; private set;}

        public double OriginalRadius { get; private set;}

        public double OffsetRadius { get; private set;}

        public bool HasOffset
        {
            // The comparison is exact, so any non-zero offset, however small, takes the conversion
            // path in Initialise.
            get {return (XOffset != 0 || YOffset != 0);}
        }

        #endregion

        #region Private methods
        private void Initialise (double angle, double radius)
        {
            OriginalAngle = angle;
            OriginalRadius = radius;

            if (HasOffset)
            {
                // Measures angle from the Y axis, clockwise toward X: 0 degrees gives (0, r) and
                // 90 gives (r, 0).
                QX = OriginalRadius * Math.Sin(DegreesToRadians(OriginalAngle));
                QY = OriginalRadius * Math.Cos(DegreesToRadians(OriginalAngle));

                // Atan2 takes X first to keep the same convention. With offset (1, 0), angle 90
                // and radius 2, the point (2, 0) becomes (1, 0), giving angle 90 and radius 1.
                double tempAngle = RadiansToDegrees (Math.Atan2(QX - XOffset , QY - YOffset));

                // Atan2 yields degrees from -180 to 180, so a point left of the new centre gives a
                // negative angle, which is passed to the normalisation. For example, offset (1, 0)
                // with angle 0 and radius 2 gives (-1, 2) and about -26.57 degrees.
                OffsetAngle = Angle.NormaliseAngleInDegrees(tempAngle);
                // Euclidean distance from the new centre. For the example above this is sqrt(1 +
                // 4), about 2.236.
                OffsetRadius = Math.Sqrt(Math.Pow(QX - XOffset,2) + Math.Pow(QY - YOffset,2));
            }
            else
            {
                OffsetAngle = OriginalAngle;
                OffsetRadius = OriginalRadius;
            }
        }

        private double RadiansToDegrees(double radians) { return (radians * (180.0 / Math.PI)); }

        private double DegreesToRadians(double degrees) { return (degrees * (Math.PI / 180.0)); }
        #endregion
    }
}
