/*
 * Builds sampled Wavelet objects from a WaveletParameters instance, either from Ricker settings
 * through WaveletFactory or from imported ASCII data. ImportAsciiWaveletData must run before an
 * imported wavelet is generated. It reads the file, takes the time units from a header line, keeps
 * each time and amplitude as text, and stores the file name, units, pairs and sample rate in the
 * parameters. GenerateWaveletFromImport later parses those pairs. It can resample them with a
 * cubic spline to a required rate and normalize them, and it derives the starting sample index.
 * The Ricker path and the import step both write into the parameters, so that state is shared with
 * callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Data.Wavelets;
using FENVITEC.IP.SyntheticSeismic.Logic.Interpolation;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Wavelets
{
	public class WaveletGenerator
	{
		#region Private Constants
		private const int waveletTimeUnitsRow = 0;
		private const int waveletDataBeginRow = 2;
		/// <summary>
		/// A file needs at least 7 lines, 2 header plus 5 data, before any parsing, and blank lines
		/// count toward this.
		/// </summary>
		private const int minWaveletFileHeaderRows = 2;
		private const int minWaveletFileDataRows = 5;
		#endregion

		#region Private Member Variables
		/// <summary>
		/// The Ricker path and ImportAsciiWaveletData update these parameters, and the import
		/// fields feed GenerateWaveletFromImport.
		/// </summary>
		private WaveletParameters parameters;
		#endregion

		#region Constructors
		public WaveletGenerator(WaveletParameters input)
		{
			parameters = input;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Uses the sample rate already stored in the parameters.
		/// </summary>
		public Wavelet GenerateWavelet()
		{
			return GenerateWavelet(parameters.WaveletType, null);
		}

		/// <summary>
		/// For Ricker, the required rate replaces the stored sample rate. For imported data, it
		/// triggers resampling when it differs from the file's rate.
		/// </summary>
		public Wavelet GenerateWavelet(double requiredSampleRateInMsec)
		{
			return GenerateWavelet(parameters.WaveletType, requiredSampleRateInMsec);
		}

		private Wavelet GenerateWavelet(WaveletTypeName specificWaveletType, double? requiredSampleRateInMsec)
		{
			if(specificWaveletType == WaveletTypeName.Ricker)
			{
				// The required rate is written into the parameters, so later calls without a rate
				// keep using it.
				parameters.RickerSampleRateInMsec = requiredSampleRateInMsec.HasValue ? requiredSampleRateInMsec.Value : parameters.RickerSampleRateInMsec;
				return GenerateWaveletFromRicker();
			}
			else if(specificWaveletType == WaveletTypeName.Imported)
			{
				return GenerateWaveletFromImport(requiredSampleRateInMsec);
			}
			else
			{
				string msg = string.Format("The Wavelet Type {0} is not recognised", specificWaveletType);
				throw new ArgumentException(msg);
			}
		}

		/// <summary>
		/// Appends to the caller's lists without clearing them. Each sample index becomes a time in
		/// ms, e.g. index -12 at 0.004 s gives -48 ms.
		/// </summary>
		public void GenerateWaveletDisplayValues(WaveletTypeName waveletType, List<double> times, List<double> amplitudes)
		{
			Wavelet wavelet = GenerateWavelet(waveletType, null);

			for(int i = wavelet.ConvolvableData.MinIndex; i <= wavelet.ConvolvableData.MaxIndex; i++)
			{
				times.Add(Convert.ToDouble(i) * wavelet.SampleRateInSeconds * 1000);
				amplitudes.Add(wavelet.ConvolvableData.GetAmplitude(i));
			}
		}

		public void ImportAsciiWaveletData(string fileName, List<ValidationError<WaveletErrorElement>> validationErrors)
		{
			try
			{
				if(File.Exists(fileName))
				{
					List<WaveletAmplitudeTimePair> waveletTimeAndAmp = new List<WaveletAmplitudeTimePair>();
					string timeUnits = string.Empty;

					string[] lines = File.ReadAllLines(fileName);

					int minLineCount = minWaveletFileDataRows + minWaveletFileHeaderRows;
					if(lines.Length < minLineCount)
					{
						string msg = string.Format(
							"The imported Wavelet file does not appear to contain enough data." +
							"\nThe Wavelet file must contain at least {0} rows ({1} rows for the header and units, and {2} rows of data).",
							minLineCount,
							minWaveletFileHeaderRows,
							minWaveletFileDataRows);

						ValidationHelper.AddError(
							validationErrors,
							msg,
							WaveletErrorElement.Unspecified);
						return;
					}

					int i = 0;

					foreach(string line in lines)
					{
						// Tokens are split on tab, comma or space with empty entries dropped, so
						// "10, 0.5" and "10 0.5" both give two tokens.
						string[] values = line.Trim().Split(new char[] { '\t', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if(values.Length == 0)
						{
							// Blank lines still advance the counter, so the line numbers in
							// messages match the file.
							i++;
							continue;
						}

						// A line whose first token ValidationHelper.IsNaN flags is treated as a
						// header. Each header is searched until one yields a unit; after that,
						// headers are skipped.
						if(ValidationHelper.IsNaN(values[0]))  //Look for header
						{
							if(string.IsNullOrEmpty(timeUnits))
							{
								timeUnits = ParseTimeUnits(line, validationErrors);
							}
						}
						else
						{
							// A numeric line that appears before any unit is known aborts the
							// import.
							if(string.IsNullOrEmpty(timeUnits))
							{
								ValidationHelper.AddError(
									validationErrors,
									"Unexpected header format in wavelet file - unable to determine time units.",
									WaveletErrorElement.Unspecified);
								return;
							}

							if(values.Count() == 2)
							{
								// Values stay as text. They are parsed later by the validator and
								// by GenerateWaveletFromImport.
								waveletTimeAndAmp.Add(new WaveletAmplitudeTimePair(values[0], values[1]));
							}
							else
							{
								string msg = string.Format("Error processing Wavelet data file. Line {0} is not in the correct format", i + 1);
								ValidationHelper.AddError(
									validationErrors,
									msg,
									WaveletErrorElement.Unspecified);
								return;
							}
						}
						i++;
					}

					// The imported rate is the gap between the first two times, converted to ms
					// for "sec" or "s", e.g. 0.000 and 0.002 s give 2 ms. If either time fails to
					// parse, the previously stored rate is kept.
					if(waveletTimeAndAmp.Count > 1)
					{
						double time1, time2;
						if(double.TryParse(waveletTimeAndAmp[0].Time, out time1) && double.TryParse(waveletTimeAndAmp[1].Time, out time2))
						{
							if(timeUnits == "sec" || timeUnits == "s")
							{
								this.parameters.ImportedWaveletSampleRateInMsec = Math.Abs((time1 * 1000) - (time2 * 1000)); //Convert sec to ms
							}
							else
							{
								this.parameters.ImportedWaveletSampleRateInMsec = Math.Abs(time1 - time2);
							}
						}
					}
					// These fields are set only when the loop finishes without an early return, so
					// a failed import leaves earlier import data in place.
					parameters.ImportedWaveletFileName = fileName;
					parameters.ImportedWaveletTimeUnits = timeUnits;
					parameters.ImportedWaveletRawData = waveletTimeAndAmp;
				}
				else
				{
					// File.Exists is false for an empty name, and that case gets its own message.
					if(fileName == string.Empty)
					{
						ValidationHelper.AddError(
							validationErrors,
							"A Wavelet data file is required",
							WaveletErrorElement.Unspecified);
					}
					else
					{
						ValidationHelper.AddError(
							validationErrors,
							"The specified Wavelet data file cannot be found",
							WaveletErrorElement.Unspecified);
					}

					return;
				}
			}
			catch(IOException)
			{
				ValidationHelper.AddError(
					validationErrors,
					"Unable to open the specified data file as it is being used by another program",
					WaveletErrorElement.Unspecified);
				return;
			}
			catch(Exception)
			{
				ValidationHelper.AddError(
					validationErrors,
					"An unexpected error occurred when attempting to read the data file",
					WaveletErrorElement.Unspecified);
				return;
			}
		}
		#endregion

		#region Private Methods
		private Wavelet GenerateWaveletFromRicker()
		{
			IContinuousWavelet wavelet;
			if(!parameters.IsRickerPhaseRotated)
			{
				wavelet = new RickerWavelet(parameters.RickerFrequencyInHz, parameters.IsRickerImpedanceInverted);
			}
			else
			{
				wavelet = new RickerWavelet90DegreesShifted(parameters.RickerFrequencyInHz, parameters.IsRickerImpedanceInverted);
			}

			// The stored rate is in ms. The factory rejects a zero result with ArgumentException.
			double sampleRateInSeconds = parameters.RickerSampleRateInMsec / 1000.0;

			return WaveletFactory.GenerateWaveletFromContinuousWavelet(wavelet, sampleRateInSeconds);
		}

		private Wavelet GenerateWaveletFromImport(double? requiredSampleRateInMsec)
		{
			List<double> times = new List<double>();
			List<double> amplitudes = new List<double>();

			foreach(WaveletAmplitudeTimePair pair in this.parameters.ImportedWaveletRawData)
			{
				double time = Convert.ToDouble(pair.Time);
				double amp = Convert.ToDouble(pair.Amplitude);

				times.Add(time);
				amplitudes.Add(amp);
			}

			// Resampling is skipped when no rate is required or when it equals the imported rate
			// exactly.
			if(requiredSampleRateInMsec.HasValue && requiredSampleRateInMsec.Value != this.parameters.ImportedWaveletSampleRateInMsec)
			{
				var interpolatedPairs = GetTimeAmplitudePairsAtRequiredSampleRate(requiredSampleRateInMsec.Value, times, amplitudes);
				times = interpolatedPairs.Select(pair => pair.X).ToList();
				amplitudes = interpolatedPairs.Select(pair => pair.Y).ToList();
			}

			// Normalization runs after resampling, so the peak is measured on the final samples.
			if(parameters.ShouldNormalizeImportedWavelet)
			{
				amplitudes = NormalizeAmplitudeValues(amplitudes);
			}

			// The index comes from the possibly resampled times, which must hold at least two
			// values.
			int minIndex = DetermineMinIndex(times, this.parameters.ImportedWaveletTimeUnits);

			ArrayBasedConvolvable convolveable = new ArrayBasedConvolvable(amplitudes.ToArray(), minIndex);

			// The wavelet's rate is the required rate when one was given, otherwise the imported
			// rate, converted from ms to seconds.
			double sampleRateInMsec = requiredSampleRateInMsec.HasValue ? requiredSampleRateInMsec.Value : this.parameters.ImportedWaveletSampleRateInMsec;
			return new Wavelet(convolveable, sampleRateInMsec / 1000.0);
		}

		private XYPair[] GetTimeAmplitudePairsAtRequiredSampleRate(double requiredSampleRateInMsec, List<double> timeVals, List<double> amplitudeVals)
		{
			// Pairs are built for the indices that GetIndices yields over the times, and then
			// fitted with a cubic spline.
			XYPair[] pairs =
				GetIndicesFromExtension.GetIndices(timeVals)
				.Select(ind => new XYPair(timeVals[ind], amplitudeVals[ind]))
				.ToArray();

			var interpolator = new CubicSplineInterpolator(pairs);

			double firstTimeValue = Convert.ToDouble(this.parameters.ImportedWaveletRawData[0].Time);
			double lastTimeValue = Convert.ToDouble(this.parameters.ImportedWaveletRawData.Last().Time);
			// This is the imported rate over the required rate. The step is put into file units so
			// that it can be added to raw file times.
			double ratioOfRequiredSampleRateToExisting = (this.parameters.ImportedWaveletSampleRateInMsec / requiredSampleRateInMsec);
			string fileTimeUnits = this.parameters.ImportedWaveletTimeUnits;
			double requiredStepInFileUnits = (fileTimeUnits == "sec" || fileTimeUnits == "s") ? requiredSampleRateInMsec / 1000.0 : requiredSampleRateInMsec;

			// For example, 51 samples at 2 ms resampled to 4 ms give floor(0.5 × 50) + 1 = 26
			// times, 0 to 100 ms. Resampled to 1 ms they give 101 times. The floor keeps the last
			// grid time at or before the first time plus (n − 1) imported steps.
			int dataCount = (int)Math.Floor(ratioOfRequiredSampleRateToExisting * (this.parameters.ImportedWaveletRawData.Count - 1)) + 1;

			var timesToGetAmplitudesFor =
				Enumerable.Range(0, dataCount)
				.Select(val => firstTimeValue + (val * requiredStepInFileUnits))
				.ToArray();

			XYPair[] evenlySpacedPairs = interpolator.InterpolateYAtX(timesToGetAmplitudesFor, includeValuesOutsideOfRange: false);
			
			return evenlySpacedPairs;
		}

		private List<double> NormalizeAmplitudeValues(List<double> amplitudes)
		{
			// Dividing by the largest absolute amplitude sets the peak magnitude to 1 and keeps
			// signs, e.g. -4 and 2 become -1 and 0.5. All-zero input yields NaN, and an empty list
			// throws.
			double maxAmplitude = amplitudes.Max(a => Math.Abs(a));

			return amplitudes.Select(a => a / maxAmplitude).ToList();
		}

		/// <summary>
		/// The index is the smallest time divided by the first gap. For "sec" both are scaled by
		/// 1000, so the ratio is the same in any unit, e.g. -50, -48, ... ms gives -25.
		/// Convert.ToInt32 rounds to nearest with ties to even.
		/// </summary>
		private int DetermineMinIndex(List<double> timeValues, string timeUnits)
		{
			double sampleRateInMilliseconds;

			if(timeValues.Count > 1)
			{
				sampleRateInMilliseconds = Math.Abs(timeValues[0] - timeValues[1]);

				if(timeUnits == "sec")
				{
					sampleRateInMilliseconds *= 1000;
				}
			}
			else
			{
				throw new ArgumentException("Collection of time intervals does not contain enough items.");
			}

			return Convert.ToInt32(timeValues.Min() * (timeUnits == "sec" ? 1000 : 1) / sampleRateInMilliseconds);
		}

		/// <summary>
		/// Searches the line for each accepted unit wrapped in parentheses, in list order, and
		/// returns the first one found without its parentheses, e.g. "Time (ms)" gives "ms".
		/// Returns null when none is present.
		/// </summary>
		private string ParseTimeUnits(string unitsRow, List<ValidationError<WaveletErrorElement>> validationErrors)
		{
			string[] acceptedUnits = WaveletParameterValidator.AcceptedImportUnits.Split(new char[] { ',' });
			string[] trimmedValues = acceptedUnits.Select(u => u.Trim()).ToArray();

			int unitsStart = -1;
			int unitsLength = -1;
			foreach(string unit in trimmedValues)
			{
				unitsStart = unitsRow.IndexOf("(" + unit + ")");

				if(unitsStart != -1)
				{
					unitsLength = unit.Length;
					break;
				}
			}

			if(unitsStart != -1)
			{
				return unitsRow.Substring(unitsStart + 1, unitsLength);
			}
			else
			{
				return null;
			}
		}
		#endregion
	}
}
