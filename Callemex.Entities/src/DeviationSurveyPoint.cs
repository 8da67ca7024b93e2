/*
 * Holds one survey point as a location plus depth and angle values, set through either public
 * constructor; outside this assembly it is read-only because every setter is internal.
 */
namespace Callemex.Entities
{
    public class DeviationSurveyPoint
    {
        /// <summary>
        /// Only code in this assembly can create an empty point and then fill it through the
        /// internal setters.
        /// </summary>
        internal DeviationSurveyPoint() { }

        public DeviationSurveyPoint(
            Callemex.Geometry.Point2D location,
            float md, 
            float tvd,
            float inclination,
            float azimuth)
            : base()
        {
            this.Location = location;
            this.MD = md;
            this.TVD = tvd;
            this.Inclination = inclination;
            this.Azimuth = azimuth;
        }

        /// <summary>
        /// Also stores the three Original values; the shorter constructor leaves them at zero.
        /// </summary>
        public DeviationSurveyPoint(
            Callemex.Geometry.Point2D location,
            float md,
            float tvd,
            float inclination,
            float azimuth,
            double originalDX,
            double originalDY,
            float originalAzimuth)
            : base()
        {
            this.Location = location;
            this.MD = md;
            this.TVD = tvd;
            this.Inclination = inclination;
            this.Azimuth = azimuth;
            this.OriginalDX = originalDX;
            this.OriginalDY = originalDY;
            this.OriginalAzimuth = originalAzimuth;
        }


        public Callemex.Geometry.Point2D Location { get; internal set; }

        public float MD { get; internal set; }
        public float TVD { get; internal set; }
        public float Inclination { get; internal set; }
        public float Azimuth { get; internal set; }
        public double OriginalDX { get; internal set; }
        public double OriginalDY { get; internal set; }
        public float OriginalAzimuth { get; internal set; }



        /// <summary>
        /// Neither constructor sets ErrorDistance, so it stays zero until internal code assigns it.
        /// </summary>
        internal double ErrorDistance { get; set; }
    }
}
