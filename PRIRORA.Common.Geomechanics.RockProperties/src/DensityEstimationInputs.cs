namespace PRIRORA.Common.Geomechanics.RockProperties
{
    
    /// <summary>
    /// The calculation inputs for Density Estimation.
    /// </summary>
    public class DensityEstimationInputs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DensityEstimationInputs" /> class.
        /// </summary>
        public DensityEstimationInputs()
        {
            // Every method starts enabled, so a fresh instance computes all nine outputs.
            EnableDensityEstimationRHOB_Gard_Power = true;
            EnableDensityEstimationRHOB_Agip_C = true;
            EnableDensityEstimationRHOB_Agip_U = true;
            EnableDensityEstimationRHOB_Lind = true;
            EnableDensityEstimationRHOB_Alb_Illite = true;
            EnableDensityEstimationRHOB_Alb_Smectite = true;
            EnableDensityEstimationVol_Smectite_Alb = true;
            EnableDensityEstimationRHOB_Alb_SI = true;
            EnableDensityEstimationRHOB_Gard_Gen = true;

            // These default Gardner constants are used only by the RHOB_Gard_Power method, as A *
            // velocity^B.
            DensityEstimationGardnerConstantA = 0.23;
            DensityEstimationGardnerConstantB = 0.25;
            // These are the begin and end temperatures of the smectite-to-illite transition. End
            // must differ from begin, or the transition formula divides by zero.
            DensityEstimationAlbertySIT_begin = 160.0;
            DensityEstimationAlbertySIT_end = 220.0;
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ gard_ power].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ gard_ power]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Gard_Power { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ agip_ c].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ agip_ c]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Agip_C { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ agip_ u].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ agip_ u]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Agip_U { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ lind].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ lind]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Lind { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ alb_ illite].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ alb_ illite]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Alb_Illite { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ alb_ smectite].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ alb_ smectite]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Alb_Smectite { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation vol_ smectite_ alb].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation vol_ smectite_ alb]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationVol_Smectite_Alb { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ alb_ si].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ alb_ si]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Alb_SI { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable density estimation R H O B_ gard_ gen].
        /// </summary>
        /// <value>
        /// <c>true</c> if [enable density estimation R H O B_ gard_ gen]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDensityEstimationRHOB_Gard_Gen { get; set; }

        /// <summary>
        /// Gets or sets the density estimation sonic.
        /// </summary>
        /// <value>
        /// The density estimation sonic.
        /// </value>
        public double DensityEstimationSonic { get; set; }

        /// <summary>
        /// Gets or sets the density estimation temperature.
        /// </summary>
        /// <value>
        /// The density estimation temperature.
        /// </value>
        public double DensityEstimationTemperature { get; set; }

        /// <summary>
        /// Gets or sets the density estimation gardner constant a.
        /// </summary>
        /// <value>
        /// The density estimation gardner constant a.
        /// </value>
        public double DensityEstimationGardnerConstantA { get; set; }

        /// <summary>
        /// Gets or sets the density estimation gardner constant b.
        /// </summary>
        /// <value>
        /// The density estimation gardner constant b.
        /// </value>
        public double DensityEstimationGardnerConstantB { get; set; }

        /// <summary>
        /// Gets or sets the density estimation alberty sit_begin.
        /// </summary>
        /// <value>
        /// The density estimation alberty sit_begin.
        /// </value>
        public double DensityEstimationAlbertySIT_begin { get; set; }

        /// <summary>
        /// Gets or sets the density estimation alberty sit_end.
        /// </summary>
        /// <value>
        /// The density estimation alberty sit_end.
        /// </value>
        public double DensityEstimationAlbertySIT_end { get; set; }
    }
}
