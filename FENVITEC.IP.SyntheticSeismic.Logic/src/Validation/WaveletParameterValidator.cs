/*
 * Checks a WaveletParameters instance held from construction and returns a fresh list of errors
 * and warnings; the parameters are only read. The wavelet type picks one of two paths. Ricker
 * checks test the sample rate and the peak frequency against fixed error and warning bounds.
 * Imported checks parse the raw time and amplitude strings, confirm that the times are evenly
 * spaced and match the time units against AcceptedImportUnits. Any other wavelet type yields an
 * empty list. Messages are added through ValidationHelper, and each call starts a new list, so
 * repeated calls do not accumulate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	public class WaveletParameterValidator
	{
		#region Public Properties
		public WaveletTypeName WaveletType { get; set; }
		#endregion

		#region Private Constants
		/// <summary>
		/// Sample rates outside 2 to 8 ms only warn. Peak frequencies below 1 Hz are errors, and
		/// those below 5 Hz are warnings.
		/// </summary>
		private const double minSampleRateInMsForWarning = 2d;
		private const double maxSampleRateInMsForWarning = 8d;
		/// <summary>
		/// The aliasing warning fires above 0.4 divided by the sample interval in seconds, e.g. 100
		/// Hz at 4 ms.
		/// </summary>
		private const double nyquistNumerator = 0.4;
		private const double minRickerFreqInHzForWarning = 5d;
		private const double minRickerFreqInHzForError = 1d;
		private const int sampleRateAccuracySigFigs = 6;
		#endregion

		#region Public Constants
		/// <summary>
		/// This comma-separated list is split and trimmed before exact matching, both here and in
		/// WaveletGenerator.ParseTimeUnits. Its order sets which parenthesised unit ParseTimeUnits
		/// tries first.
		/// </summary>
		public static string AcceptedImportUnits = "msec, ms, sec, s";
		#endregion

		#region Private Variables
		private WaveletParameters parameters;
		#endregion

		#region Constructors
		public WaveletParameterValidator(WaveletParameters input)
		{
			this.parameters = input;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Uses the type stored in the parameters. Types other than Ricker and Imported get no
		/// checks and an empty list.
		/// </summary>
		public List<ValidationError<WaveletErrorElement>> Validate()
		{
			var validationErrors = new List<ValidationError<WaveletErrorElement>>();

			if(this.parameters.WaveletType == WaveletTypeName.Ricker)
			{
				ValidateRickerParams(validationErrors);
			}
			else if(this.parameters.WaveletType == WaveletTypeName.Imported)
			{
				ValidateImportedWaveletData(validationErrors);
			}

			return validationErrors;
		}

		/// <summary>
		/// Works like Validate() but takes the type from the caller, so one type's rules can be run
		/// on parameters set to another type.
		/// </summary>
		public List<ValidationError<WaveletErrorElement>> Validate(WaveletTypeName specificWavelet)
		{
			var validationErrors = new List<ValidationError<WaveletErrorElement>>();

			if(specificWavelet == WaveletTypeName.Ricker)
			{
				ValidateRickerParams(validationErrors);
			}
			else if(specificWavelet == WaveletTypeName.Imported)
			{
				ValidateImportedWaveletData(validationErrors);
			}

			return validationErrors;
		}
		#endregion

		#region Private Methods
		private void ValidateRickerParams(List<ValidationError<WaveletErrorElement>> validationErrors)
		{
			// The three sample-rate checks are exclusive, so at most one message is added. A
			// negative or zero rate is an error, and only a positive rate outside 2 to 8 ms warns,
			// e.g. 1 ms warns and 4 ms passes.
			if(IsRickerSampleRateNegative())
			{
				ValidationHelper.AddError(
						validationErrors,
						"Sample Rate must be a positive value",
						WaveletErrorElement.RickerSampleRate);
			}
			else if(IsRickerSampleRateZero())
			{
				ValidationHelper.AddError(
					validationErrors,
					"Sample Rate can not be zero",
					WaveletErrorElement.RickerSampleRate);
			}
			else if(IsRickerSampleRateOutOfRange())
			{
				ValidationHelper.AddWarning(
					validationErrors,
					String.Format("Sample Rate is outside of the expected range of values ({0} - {1}ms)",
						minSampleRateInMsForWarning,
						maxSampleRateInMsForWarning),
					WaveletErrorElement.RickerSampleRate);
			}

			// The low-frequency and aliasing warnings are checked only when the frequency has not
			// already produced an error.
			if(IsRickerPeakFrequencyInvalid(validationErrors) == false)
			{
				if(IsRickerPeakFrequencyTooLow())
				{
					ValidationHelper.AddWarning(
						validationErrors,
						String.Format("Peak Frequency outside of the expected range of values (at least {0} Hz)",
							minRickerFreqInHzForWarning),
						WaveletErrorElement.RickerPeakFrequency);
				}

				// With a zero sample rate the limit becomes positive infinity, so no aliasing
				// warning is added next to the zero-rate error.
				if(IsRickerPeakFrequencyTooHigh(this.parameters.RickerSampleRateInMsec))
				{
					ValidationHelper.AddWarning(
						validationErrors,
						String.Format("Peak Frequency is greater than the Nyquist Frequency ([{0} / sample rate]) for the sample rate. Aliasing will occur", nyquistNumerator.ToString()),
						WaveletErrorElement.RickerPeakFrequency);
				}
			}
		}

		private bool IsRickerPeakFrequencyInvalid(List<ValidationError<WaveletErrorElement>> validationErrors)
		{
			bool isInvalid = false;

			// Zero is tested first so that it gets its own message, even though it is also below 1
			// Hz. Negative values get the minimum-frequency message.
			if(IsRickerPeakFrequencyZero())
			{
				isInvalid = true;

				ValidationHelper.AddError(
						validationErrors,
						"Peak Frequency cannot be zero",
						WaveletErrorElement.RickerPeakFrequency);
			}
			else if(IsRickerPeakFrequencyLessThanAllowed())
			{
				isInvalid = true;

				ValidationHelper.AddError(
						validationErrors,
						String.Format("Peak frequency must be at least {0} Hz.", minRickerFreqInHzForError),
						WaveletErrorElement.RickerPeakFrequency);
			}

			return isInvalid;
		}

		private bool IsRickerPeakFrequencyLessThanAllowed()
		{
			return this.parameters.RickerFrequencyInHz < minRickerFreqInHzForError;
		}

		private bool IsRickerPeakFrequencyTooLow()
		{
			return this.parameters.RickerFrequencyInHz < minRickerFreqInHzForWarning;
		}

		private bool IsRickerPeakFrequencyTooHigh(double sampleRateInMs)
		{
			// Converts ms to seconds before dividing, e.g. 0.4 / (2 / 1000) = 200 Hz.
			return this.parameters.RickerFrequencyInHz > (nyquistNumerator / (sampleRateInMs / 1000.0));
		}

		private bool IsRickerPeakFrequencyZero()
		{
			return this.parameters.RickerFrequencyInHz == 0.0;
		}

		private bool IsRickerSampleRateNegative()
		{
			return this.parameters.RickerSampleRateInMsec < 0;
		}

		private bool IsRickerSampleRateZero()
		{
			return this.parameters.RickerSampleRateInMsec == 0;
		}
			
		private bool IsRickerSampleRateOutOfRange()
		{
			return this.parameters.RickerSampleRateInMsec < minSampleRateInMsForWarning || this.parameters.RickerSampleRateInMsec > maxSampleRateInMsForWarning;
		}

		private void ValidateImportedWaveletData(List<ValidationError<WaveletErrorElement>> validationErrors)
		{
			// Null or empty data adds one error, but the units check below still runs.
			if(this.parameters.ImportedWaveletRawData != null && this.parameters.ImportedWaveletRawData.Count > 0)
			{
				List<double> timeValues = new List<double>();
				foreach(WaveletAmplitudeTimePair pair in this.parameters.ImportedWaveletRawData)
				{
					double timeVal, ampVal;

					// Parsing stops at the first pair whose time or amplitude is not a number. The
					// return also skips the spacing and units checks.
					if(!double.TryParse(pair.Time, out timeVal)
						|| !double.TryParse(pair.Amplitude, out ampVal))
					{
						ValidationHelper.AddError(
							validationErrors,
							"The imported wavelet file contains some values that are not numeric",
							WaveletErrorElement.Unspecified);
						return;
					}
					
					timeValues.Add(timeVal);
				}

				if(!IsImportedSampleRateConsistent(timeValues))
				{
					ValidationHelper.AddError(
						validationErrors,
						"The imported wavelet file does not have a consistent Sample Rate",
						WaveletErrorElement.Unspecified);
				}
			}
			else
			{
				ValidationHelper.AddError(
					validationErrors,
					"The specified file does not contain any Wavelet data.",
					WaveletErrorElement.Unspecified);
			}

			if(!AreImportedSampleRateUnitsAccepted(this.parameters.ImportedWaveletTimeUnits))
			{
				ValidationHelper.AddError(
					validationErrors,
					"The Sample Rate Units specified in the wavelet data file are not accepted",
					WaveletErrorElement.Unspecified);
			}
		}

		private bool IsImportedSampleRateConsistent(List<double> sampleTimes)
		{
			// Fewer than two samples leave no gap to compare, so they count as consistent.
			if(sampleTimes.Count > 1)
			{
				// The first gap, as an absolute value, is the reference. Each later gap is the
				// next time minus the current one and must match the reference to 6 significant
				// figures, e.g. times 0, 2, 4, 6 give a reference of 2 and gaps of 2.
				double sampleRateInMilliseconds = Math.Abs(sampleTimes[0] - sampleTimes[1]);

				for(int i = 1; i < sampleTimes.Count; i++)
				{
					if(i + 1 < sampleTimes.Count)
					{
						double nextDistanceBetweenPairs = sampleTimes[i + 1] - sampleTimes[i];

						if(!LogicHelper.AreEqualToWithinSigFigures(nextDistanceBetweenPairs, sampleRateInMilliseconds, sampleRateAccuracySigFigs))
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		private bool AreImportedSampleRateUnitsAccepted(string importedUnits)
		{
			string[] acceptedUnits = WaveletParameterValidator.AcceptedImportUnits.Split(new char[] { ',' });
			string[] trimmedValues = acceptedUnits.Select(u => u.Trim()).ToArray();

			// The match is exact and case-sensitive against the trimmed list, so "ms" passes while
			// "MS", " ms" or null do not.
			return trimmedValues.Contains(importedUnits);
		}
		#endregion
	}
}
