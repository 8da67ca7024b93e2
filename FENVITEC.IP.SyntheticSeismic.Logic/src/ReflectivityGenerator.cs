using System;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;

namespace FENVITEC.IP.SyntheticSeismic.Logic
{
    public static class ReflectivityGenerator
    {
        /// <summary>
        /// Generates 1..n reflectivity series where 1 reflectivity series is generated for each angle.
        /// </summary>
        /// <param name="angles">All angles for which to calculate reflectivity.</param>
        /// <param name="minIndexOfOutputConvolvable">The minimum index of outputted IConvolvable.</param>
        /// <param name="propertiesAtIndices">All the rock properties at each index that may have data.</param>
        public static IConvolvable[] GenerateReflectivitySeries(AngleData[] angles, int minIndexOfOutputConvolvable,
            RockProperties[] propertiesAtIndices)
        {
            if (angles == null)
            {
                throw new ArgumentException("angles cannot be null");
            }
            if (propertiesAtIndices == null)
            {
                throw new ArgumentException("propertiesAtIndices cannot be null");
            }
            var numproperties = propertiesAtIndices.Length;
            // One array per angle, with one entry per boundary between adjacent property samples,
            // so 4 samples give 3 reflectivities.
            var reflectivity = angles.GetIndices().Select(i => new double[numproperties - 1]).ToArray();
            for (var i = 0; i < numproperties - 1; i++)
            {
                // The contrast for one boundary is built once and reused for every angle.
                var reflectivityCalculator = new DeltaRockProperties(propertiesAtIndices[i], propertiesAtIndices[i + 1]);
                for (var j = 0; j < angles.Length; j++)
                {
                    // Boundary i between samples i and i+1 lands at position i of each angle's
                    // series.
                    reflectivity[j][i] = reflectivityCalculator.GetReflectivityAtAngle(angles[j]);
                }
            }
            // Every series gets the same minimum index, so position 0 of each series maps to
            // minIndexOfOutputConvolvable.
            return reflectivity.Select(
                reflectivityAtAngle => new ArrayBasedConvolvable(reflectivityAtAngle, minIndexOfOutputConvolvable))
                .ToArray();
        }
    }
}
