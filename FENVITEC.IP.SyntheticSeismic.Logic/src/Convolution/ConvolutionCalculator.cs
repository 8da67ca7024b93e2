/*
 * Computes the full discrete convolution of two indexed signals. It copies each signal's
 * amplitudes into arrays in GetIndices order. It adds every product of a wavelet sample and a
 * reflectivity sample into the slot at the sum of their positions, then wraps the sums as a new
 * convolvable.
 */
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Convolution
{
    public static class ConvolutionCalculator
    {
        /// <summary>
        /// Performs the discrete convolution on two convolvable signals.
        /// </summary>
        /// <param name="reflectivitySeries">The signal to be convolved.</param>
        /// <param name="waveletFilter">The signal to use to convolve the original signal.</param>
        public static IConvolvable Convolve(IConvolvable reflectivitySeries, IConvolvable waveletFilter)
        {
            var arrayLength = reflectivitySeries.Count + waveletFilter.Count - 1;
            // The output begins where both inputs' first samples meet, so its minimum index is the
            // sum of the two minimum indices and its length is the sum of the counts minus one.
            var newMinimumIndex = reflectivitySeries.MinIndex + waveletFilter.MinIndex;
            var reflectivities = reflectivitySeries.GetIndices().Select(index => reflectivitySeries.GetAmplitude(index))
                .ToArray();
            var waveletAmplitudes =
                waveletFilter.GetIndices().Select(index => waveletFilter.GetAmplitude(index)).ToArray();
            var newAmplitudes = new double[arrayLength];
            for (var waveletIndex = 0; waveletIndex < waveletFilter.Count; waveletIndex++)
            {
                for (var rsIndex = 0; rsIndex < reflectivitySeries.Count; rsIndex++)
                {
                    // Example: reflectivities [1, 2] at minimum index 0 and wavelet [1, 1] at
                    // minimum index -1 give [1, 3, 2], starting at index -1.
                    newAmplitudes[rsIndex + waveletIndex] +=
                        waveletAmplitudes[waveletIndex] * reflectivities[rsIndex];
                }
            }
            return new ArrayBasedConvolvable(newAmplitudes, newMinimumIndex);
        }

    }
}
