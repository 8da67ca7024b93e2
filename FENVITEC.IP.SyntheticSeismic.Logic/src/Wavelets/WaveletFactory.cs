/*
 * Samples a continuous wavelet at a fixed interval between its useful start and end times. The
 * samples and their starting sample index are wrapped in a Wavelet.
 */
using System;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;
using FENVITEC.IP.SyntheticSeismic.Data.Wavelets;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Wavelets
{
	public static class WaveletFactory
	{
		public static Wavelet GenerateWaveletFromContinuousWavelet(IContinuousWavelet wavelet, double sampleRateInSeconds)
		{
			if(wavelet == null)
			{
				throw new ArgumentException("wavelet cannot be null");
			}

			if(sampleRateInSeconds == 0.0)
			{
				throw new ArgumentException("sample rate of zero is invalid");
			}

			double timeOfMinimumUsefulAmplitude = wavelet.GetTimeInSecondsOfMinimumUsefulAmplitude();
			double timeOfMaximumUsefulAmplitude = wavelet.GetTimeInSecondsOfMaximumUsefulAmplitude();

			// Only whole sample indices inside the useful range are kept, e.g. -0.05 to 0.05 s at
			// 0.004 s gives ceil(-12.5) = -12 to floor(12.5) = 12, which is 25 samples.
			int minIndex = (int) Math.Ceiling(timeOfMinimumUsefulAmplitude / sampleRateInSeconds);
			int maxIndex = (int) Math.Floor(timeOfMaximumUsefulAmplitude / sampleRateInSeconds);
			int count = maxIndex + 1 - minIndex;
			double[] amplitudes = new double[count];

			for(int i = minIndex; i <= maxIndex; i++)
			{
				// Array slot 0 holds sample index minIndex, and ArrayBasedConvolvable receives
				// minIndex to map slots back to indices.
				amplitudes[i - minIndex] = wavelet.GetAmplitude(i * sampleRateInSeconds);
			}

			return new Wavelet(new ArrayBasedConvolvable(amplitudes, minIndex), sampleRateInSeconds);
		}
	}
}
