/*
 * Holds the names of the azimuth and deviation curves that describe a trajectory.
 */
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data
{
    public class Trajectory:ITrajectory
    {
        #region Public properties
        public string AzimuthCurveName { get; set; }
        public string DeviationCurveName { get; set; }
        #endregion
    }
}
