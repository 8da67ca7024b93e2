namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using Callemex.Geometry;

    /// <summary>
    /// Moving a deviation survey with its well. The survey's stations (measured depths,
    /// inclinations, azimuths and the original offsets) are kept in its packed data, and the
    /// survey calculation that turns them into locations is not in the suite yet, so these
    /// members refuse the work instead of moving the survey wrongly.
    /// </summary>
    public partial class DeviationSurvey
    {
        /// <summary>
        /// Set when the survey's rate-of-change data must be computed again.
        /// </summary>
        internal bool NeedUpdateROCData { get; set; }

        /// <summary>
        /// The survey's azimuths are not referred to grid north, so they need the grid
        /// convergence; the north reference formats belong to the same survey model.
        /// </summary>
        internal bool IsNotGridNorthFormat
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<float> MD
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<float> Inclination
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<float> Azimuth
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<double> OrigDX
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<double> OrigDY
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        internal IEnumerable<float> OrigAzimuth
        {
            get { throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable); }
        }

        /// <summary>
        /// Computes the survey again from its stations, starting at the given surface location.
        /// </summary>
        internal void SetUsingArrays(Point2D location, float? magneticNorthDeclination, Func<Point2D, double?> gridConvergenceAngle,
            float[] md, float[] inclination, float[] azimuth, double[] origDX, double[] origDY, float[] origAzimuth)
        {
            throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable);
        }

        /// <summary>
        /// Moves the start of the survey to the given location.
        /// </summary>
        internal void UpdateLocationNoLockCheck(double x, double y)
        {
            throw new NotSupportedException(Properties.Resources.DeviationSurveyStationsNotAvailable);
        }
    }
}
