using System;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Captures the Delta Calculations, where these quantities are a comparison between rock properties at two points,
    /// including where one of the points is at the top of the interval of interest, and the other is at the bottom
    /// </summary>
    public struct DeltaRockProperties
    {
        /// <summary>
        /// Delta Rho, normalized by the mean of Rho at the two points
        /// </summary>
        public readonly double DeltaRhoNormalized;

        /// <summary>
        /// Delta Vp, normalized by the mean of Vp at the two points
        /// </summary>
        public readonly double DeltaVpNormalized;

        /// <summary>
        /// Delta Vs, normalized by the mean of Vs at the two points
        /// </summary>
        public readonly double DeltaVsNormalized;

        /// <summary>
        /// Mean Vs divided by mean Vp (at two points) squared
        /// </summary>
        public readonly double MeanVsOverMeanVpSquared;

        /// <summary>
        /// Compute delta rock properties based on rock properties at two points
        /// </summary>
        /// <param name="propertiesAtPoint1">Rock Properties at the first point</param>
        /// <param name="propertiesAtPoint2">Rock Properties at the second point</param>
        public DeltaRockProperties( RockProperties propertiesAtPoint1, RockProperties propertiesAtPoint2 ) 
        {
            // These guards test sums, and a zero sum means a zero mean. Only an exactly zero sum
            // is rejected.
            if ( propertiesAtPoint1.Vp + propertiesAtPoint2.Vp == 0 )
            {
                throw new ArgumentException( "Average Vp is zero, which we cannot divide by" );
            }
            if ( propertiesAtPoint1.Vs + propertiesAtPoint2.Vs == 0 )
            {
                throw new ArgumentException( "Average Vs is zero, which we cannot divide by" );
            }
            if ( propertiesAtPoint1.Rho + propertiesAtPoint2.Rho == 0 )
            {
                throw new ArgumentException( "Average Rho is zero, which we cannot divide by" );
            }

            // Dividing by the mean equals multiplying by 2 / sum. For example, Vp 2000 and 2200
            // give 2 / 4200.
            var twoOverVpSum = 2 / (propertiesAtPoint1.Vp + propertiesAtPoint2.Vp);

            var twoOverRhoSum = 2 / (propertiesAtPoint1.Rho + propertiesAtPoint2.Rho);

            var averageVs = (propertiesAtPoint1.Vs + propertiesAtPoint2.Vs) / 2;

            // The delta runs from point 1 to point 2, so its sign flips if the arguments are
            // swapped. With Vp 2000 and 2200 it is 200 * 2 / 4200, about 0.0476.
            DeltaVpNormalized = (propertiesAtPoint2.Vp - propertiesAtPoint1.Vp ) * twoOverVpSum;

            DeltaRhoNormalized = (propertiesAtPoint2.Rho - propertiesAtPoint1.Rho) * twoOverRhoSum;

            // Divides by the mean directly, which gives the same ratio as the 2 / sum form used
            // for Vp and Rho.
            DeltaVsNormalized = (propertiesAtPoint2.Vs - propertiesAtPoint1.Vs) / averageVs;

            // Computes (mean Vs / mean Vp) squared. For example, mean Vs 1000 and mean Vp 2000
            // give 0.25.
            MeanVsOverMeanVpSquared = averageVs * averageVs * twoOverVpSum * twoOverVpSum;
        }

        /// <summary>
        /// Provide the reflectivity based on these delta properties, at a particular angle (captured in the angle data class)
        /// </summary>
        /// <param name="angleData">Angle at which to calculate the Reflectivity, as captured in the AngleData class</param>
        /// <returns>The calculated reflectivity, using the Aki-Richards approximation of the Zoeppritz equation.</returns>
        public double GetReflectivityAtAngle( AngleData angleData )
        {
            if ( angleData == null )
            {
                throw new ArgumentException( "angleData cannot be null" );
            }

            // temp is k * sin squared, where k = (Vs / Vp) squared. It appears in both the density
            // and shear terms.
            var temp = MeanVsOverMeanVpSquared * angleData.SineSquared;

            // Aki-Richards: R = 1/2 (1 - 4 k sin2) dRho/Rho + 1/2 sec2 dVp/Vp - 4 k sin2 dVs/Vs.
            // Here 0.5 - 2 temp is the same as 1/2 (1 - 4 temp).
            return (0.5 - temp * 2) * DeltaRhoNormalized + 0.5 * angleData.SecSquared * DeltaVpNormalized - 4 * temp * DeltaVsNormalized;
        }

        /// <summary>
        /// A helper function to execute the GetReflectivityAtAngle function for multiple AngleData instances in order
        /// </summary>
        /// <param name="angleDataSeries">The AngleData instances to calculate the reflectivity for</param>
        /// <returns>An array of the reflectivities, where the reflectivity at index i corresponds to the AngleData instance provided at angleDataSeries[i]</returns>
        public double[] GetReflectivityAtEachAngle( params AngleData[] angleDataSeries )
        {
            // A null array throws, while an empty array returns an empty result. A null entry
            // inside the array throws from GetReflectivityAtAngle.
            if ( angleDataSeries == null )
            {
                throw new ArgumentException( "angleDataSeries cannot be null" );
            }

            var toReturn = new System.Collections.Generic.List<double>();

            foreach ( var angleData in angleDataSeries )
            {
                toReturn.Add( GetReflectivityAtAngle( angleData ) );
            }

            return toReturn.ToArray();
        }
    }
}
