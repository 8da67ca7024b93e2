using PRIRORA.Common.Geomechanics.Data.CalculationModels;

namespace PRIRORA.Common.Geomechanics.Data.PorePressureData
{
    /// <summary>
    /// Container for Bowers model.
    /// </summary>
    public class BowersData
    {
        /// <summary>
        /// Contructor
        /// </summary>
        public BowersData()
        {
            // Create instances of results.
            VelocityResults = new BowersResults();
            // Each input source gets its own results instance, so writing velocity, sonic or
            // seismic sonic results never changes another source's results. Each starts with NaN
            // pressures and Unknown status.
            SonicResults = new BowersResults();
            SeismicSonicResults = new BowersResults();
            // Parameters start non-null with A, B and U at 0. The Calculate flags start false and
            // the velocity, stress, max velocity and min sonic values start at 0 until set.
            Parameters = new BowersParameters();
        }

        //Input solution curve data - velocity

        /// <summary>
        /// Gets or sets a value for CalculateFromVelocity
        /// </summary>
        public bool CalculateFromVelocity { get; set; }

        /// <summary>
        /// Gets or sets a value for VelocityResults
        /// </summary>
        public BowersResults VelocityResults { get; set; }

        /// <summary>
        /// Gets or sets a value for CalculateFromSonic
        /// </summary>
        public bool CalculateFromSonic { get; set; }

        /// <summary>
        /// Gets or sets a value for SonicResults
        /// </summary>
        public BowersResults SonicResults { get; set; }
        
        /// <summary>
        /// Gets or sets a value for VirginVelocity
        /// </summary>
        public double VirginVelocity { get; set; }

        /// <summary>
        /// Gets or sets a value for UnloadingVelocity
        /// </summary>
        public double UnloadingVelocity { get; set; }

        /// <summary>
        /// Gets or sets a value for EffectiveStress
        /// </summary>
        public double EffectiveStress { get; set; }

        /// <summary>
        /// Gets or sets a value for CalculateFromSeismicSonic
        /// </summary>
        public bool CalculateFromSeismicSonic { get; set; }

        /// <summary>
        /// Gets or sets a value for SeismicSonicResults
        /// </summary>
        public BowersResults SeismicSonicResults { get; set; }

        /// <summary>
        /// Gets or sets a value for Parameters
        /// </summary>
        public BowersParameters Parameters { get; set; }
        
        /// <summary>
        /// Gets or sets the max observed velocity, used for eaton
        /// </summary>
        public double MaxVelocityFtPerS { get; set; }

        /// <summary>
        /// Gets or sets the tvd of max observed velocity, used for eaton
        /// </summary>
        public double MaxVelocityTvdFt { get; set; }

        /// <summary>
        /// Gets or sets the min observed sonic, used for eaton
        /// </summary>
        public double MinSonicUsPerFt { get; set; }

        /// <summary>
        /// Gets or sets the tvd of min observed sonic, used for eaton
        /// </summary>
        public double MinSonicTvdFt { get; set; }
    }
}
