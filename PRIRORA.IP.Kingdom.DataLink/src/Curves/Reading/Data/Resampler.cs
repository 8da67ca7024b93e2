/*
 * Converts an evenly spaced float series from one sample step to another by linear interpolation
 * between neighbouring samples. Resample validates its inputs, returns the data untouched when the
 * steps match within 0.1%, and otherwise copies it to an array and walks a fractional source index
 * in increments of targetStep / originalStep. DecreaseStep and IncreaseStep share the same body.
 * Output never goes past the last input sample. Where either neighbour equals -999, the lower
 * sample is passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.IP.Kingdom.DataLink.Curves.Reading.Data
{
    public class Resampler
    {
        /// <summary>
        /// Tolerance is relative to stepOne: for 0.5 the limit is 0.0005, so 0.5004 matches and
        /// 0.501 does not. Resample passes targetStep as stepOne.
        /// </summary>
        public static bool DoStepsMatch(double stepOne, double stepTwo)
        {
            const double relativeError = 0.001;
            var maxDiff = stepOne * relativeError;
            return Math.Abs(stepOne - stepTwo) <= maxDiff;
        }

        public IEnumerable<float> Resample(IEnumerable<float> data, double originalStep, double targetStep)
        {
            // Resample is not an iterator, so bad arguments throw here at call time, while the
            // interpolation below runs only when the result is enumerated.
            CheckParameters(data, originalStep, targetStep);

            if (DoStepsMatch(targetStep, originalStep))
            {
                // The caller gets back the same enumerable, not materialised or copied.
                return data;
            }

            // A larger original step means more output samples than input.
            if (originalStep > targetStep)
            {
                return DecreaseStep(data.ToArray(), originalStep, targetStep);
            }

            return IncreaseStep(data.ToArray(), originalStep, targetStep);
        }

        void CheckParameters(IEnumerable<float> data, double originalStep, double targetStep)
        {
            if (data == null)
            {
                throw new ArgumentException("Data was not supplied");
            }

            if (originalStep <= 0)
            {
                throw new ArgumentException("Original step must be greater than zero");
            }

            if (targetStep <= 0)
            {
                throw new ArgumentException("Target step must be greater than zero");
            }
        }

        IEnumerable<float> DecreaseStep(float[] data, double originalStep, double targetStep)
        {
            // Index step in source-sample units: for original 1.0 and target 0.5 it is 0.5, so [0,
            // 10, 20] is visited at 0, 0.5, 1, 1.5 and 2, giving 0, 5, 10, 15 and 20.
            var normalisedTargetStep = targetStep / originalStep;

            // For an empty array the bound is -1, so the loop never runs and the output is empty.
            for (double resampleIndex = 0; resampleIndex <= data.Length - 1; resampleIndex += normalisedTargetStep)
            {
                var sourceLowerIndex = (int)Math.Floor(resampleIndex);
                var sourceUpperIndex = sourceLowerIndex + 1;
                // Reached only at the last index, where there is no upper neighbour to interpolate
                // with, so the last sample is emitted as is.
                if (sourceUpperIndex > data.Length - 1)
                {
                    yield return data[data.Length - 1];
                }
                else if (data[sourceLowerIndex] != -999f && data[sourceUpperIndex] != -999f)
                {
                    // The fraction of the way from the lower to the upper sample: at index 1.5 it
                    // is 0.5, so halfway between 10 and 20 gives 15.
                    var decimalPart = resampleIndex - sourceLowerIndex;
                    var diff = data[sourceUpperIndex] - data[sourceLowerIndex];
                    var currentValue = (float)(data[sourceLowerIndex] + (diff * decimalPart));
                    yield return currentValue;
                }
                else
                {
                    yield return data[sourceLowerIndex];
                }
            }
        }

        IEnumerable<float> IncreaseStep(float[] data, double originalStep, double targetStep)
        {
            // For original 0.5 and target 1.0 the step is 2, so five samples are visited at 0, 2
            // and 4; a ratio of 1.5 visits 0, 1.5 and 3, interpolating at 1.5.
            var normalisedSourceStep = targetStep / originalStep;

            for (double sourceIndex = 0; sourceIndex <= data.Length - 1; sourceIndex += normalisedSourceStep)
            {
                var sourceLowerIndex = (int)Math.Floor(sourceIndex);
                var sourceUpperIndex = sourceLowerIndex + 1;
                if (sourceUpperIndex > data.Length - 1)
                {
                    yield return data[data.Length - 1];
                }
                else if (data[sourceLowerIndex] != -999f && data[sourceUpperIndex] != -999f)
                {
                    // Same interpolation as in DecreaseStep.
                    var decimalPart = sourceIndex - sourceLowerIndex;
                    var diff = data[sourceUpperIndex] - data[sourceLowerIndex];
                    var currentValue = (float)(data[sourceLowerIndex] + (diff * decimalPart));
                    yield return currentValue;
                }
                else
                {
                    yield return data[sourceLowerIndex];
                }
            }
        }
    }
}
