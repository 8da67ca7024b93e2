/*
 * Converts between scale values (slowness) and element indices of a VDL array curve and finds the
 * peak, trough or zero crossing of one trace inside a range. The scale runs from the min to the
 * max of the wfStart and wfStop attributes across MaximumXDimension evenly spaced elements. The
 * three Find*InRange methods turn the range bounds into indices and pass them to
 * FindPeakVDLSlownessInRange. That method reads the trace at the given depth, reshapes it so the
 * wanted feature becomes a maximum, refines the maximum's position between elements and converts
 * it back to a scale value.
 */
namespace FENVITEC.IP.Modules.Waveforms.Classes
{
    using System;
    using System.Linq;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Modules.Waveforms.Interfaces;

    public class CurveEditMathFunctions:CurveEditMathFunctionInterface
    {
        public double FindVDLPeakInRange(ICurve VDLCurve, double depth, double[] searchRange)
        {
            int minEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Min());
            int maxEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Max());

            return FindPeakVDLSlownessInRange(VDLCurve, depth, minEle, maxEle, false, false);
        }

        public double FindVDLTroughInRange(ICurve VDLCurve, double depth, double[] searchRange)
        {
            int minEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Min());
            int maxEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Max());

            return FindPeakVDLSlownessInRange(VDLCurve, depth, minEle, maxEle, true, false);
        }

        public double FindVDLZeroInRange(ICurve VDLCurve, double depth, double[] searchRange)
        {
            int minEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Min());
            int maxEle = ConvertScaleValueToNearestVDLIndex(VDLCurve, searchRange.Max());

            return FindPeakVDLSlownessInRange(VDLCurve, depth, minEle, maxEle, false, true);
        }

        /// <summary>
        /// Returns a one-element array holding the raw trace value at the element for slowness, or
        /// {0} when that element is outside 0 to NumberOfValues - 1.
        /// </summary>
        public double[] VDLPeakAtSlowness(ICurve VDLCurve, double depth, double slowness)
        {
            double[] fullValues = VDLCurve.GetXValues(VDLCurve.CurveSet.DepthCurve.GetIndex(depth), 1, VDLCurve.CurveSet);
            int ele = ConvertScaleValueToNearestVDLIndex(VDLCurve, slowness);
            if (ele >= 0 && ele < VDLCurve.NumberOfValues)
            {
                return new double[] { fullValues[ele] };
            }
            else
            {
                return new double[] { 0 };
            }
        }

        /// <summary>
        /// The int cast truncates, so the result is the element at or below scaleVal. Example: with
        /// min 40, max 240 and MaximumXDimension 201, the step is 1, and 100.7 gives (100.7 - 40) /
        /// 1 = 60.7, which becomes index 60. Values above max clamp to the last element and values
        /// below min clamp to 0.
        /// </summary>
        public int ConvertScaleValueToNearestVDLIndex(ICurve VDLCurve, double scaleVal)
        {
            if (VDLCurve == null)
                return 0;
            double minSlownessScale = VDLMinScale(VDLCurve);
            double maxSlownessScale = VDLMaxScale(VDLCurve);

            if (scaleVal > maxSlownessScale)
            {
                return VDLCurve.LogReadings.ArrayLogReadings.MaximumXDimension - 1;
            }
            else if (scaleVal < minSlownessScale)
            {
                return 0;
            }
            else
            {
                return (int)((scaleVal - minSlownessScale) / VDLScaleStep(VDLCurve));
            }

        }

        public double FindPeakVDLSlownessInRange(ICurve VDLCurve, double depth, int minEle, int maxEle, bool findTrough, bool findZero)
        {
            double[] fullValues = VDLCurve.GetXValues(VDLCurve.CurveSet.DepthCurve.GetIndex(depth), 1, VDLCurve.CurveSet);

            // A trace whose maximum is -999, or whose values span less than 1e-6, returns -999 and
            // is not searched.
            if (fullValues.Max() == -999)
            {
                return -999;
            }
            if (fullValues.Max() - fullValues.Min() < 0.000001)
            {
                return -999;
            }


            // With an empty range the result is simply that element's scale value.
            if (minEle == maxEle)
            {
                return minEle * VDLScaleStep(VDLCurve) + VDLMinScale(VDLCurve);
            }

            // For troughs, values are inverted so a trough becomes a maximum. A curve with
            // "FSVDL2" in its name maps positive v to max minus v instead of -v, against the max
            // of the trace as read.
            if (findTrough)
            {
                double maxValue = fullValues.Max();
                for (int i = 0; i < fullValues.Length; i++)
                {
                    if (VDLCurve.DisplayName.ToUpper().IndexOf("FSVDL2") >= 0)
                    {
                        if (fullValues[i] > 0)
                        {
                            fullValues[i] = maxValue - fullValues[i];
                        }
                    }
                    else
                    {
                        fullValues[i] = -1 * fullValues[i];
                    }
                }
            }
            else if (findZero)
            {
                for (int i = 0; i < fullValues.Length; i++)
                {
                    if (fullValues[i] > 0)
                    {
                        fullValues[i] = -1 * fullValues[i];
                    }
                }

            }


            // The window runs from minEle up to but not including maxEle; indexMax and
            // indexMaxLast are the first and last positions of its maximum, converted back to
            // trace indices.
            double[] vdlValues = fullValues.Skip(minEle).Take(maxEle - minEle).ToArray();

            int indexMax = vdlValues.ToList().IndexOf(vdlValues.Max()) + minEle;
            int indexMaxLast = maxEle - Enumerable.Reverse(vdlValues).ToList().IndexOf(vdlValues.Max()) - 1;

            // When the maximum lies within two elements of either window edge, the method returns
            // the midpoint of the maximum's span without refinement. Integer division rounds that
            // midpoint down.
            if (indexMax - 2 < minEle || indexMaxLast + 2 > maxEle)
            {
                return (indexMax + indexMaxLast) / 2 * VDLScaleStep(VDLCurve) + VDLMinScale(VDLCurve);
            }

            // Central difference around the maximum's span decides which side to interpolate
            // toward. Example: with the maximum only at 5 and f[4]=2, f[5]=5, f[6]=4, f[7]=1,
            // leftGrad is (4-2)/2 = 1 and rightGrad is (1-5)/2 = -2, so the index is 5 + 1/(1+2) =
            // 5.333.
            double leftGrad = (fullValues[indexMaxLast + 1] - fullValues[indexMax - 1]) / 2;

            if (leftGrad > 0)
            {
                double rightGrad = (fullValues[indexMaxLast + 2] - fullValues[indexMax]) / 2;
                return ((indexMax + indexMaxLast) / 2 + leftGrad / (leftGrad - rightGrad)) * VDLScaleStep(VDLCurve) + VDLMinScale(VDLCurve);

            }
            else if (leftGrad < 0)
            {
                double rightGrad = (fullValues[indexMaxLast] - fullValues[indexMax - 2]) / 2;
                return ((indexMax + indexMaxLast) / 2 - 1 + rightGrad / (rightGrad - leftGrad)) * VDLScaleStep(VDLCurve) + VDLMinScale(VDLCurve);
            }
            else
            {
                return (indexMax + indexMaxLast) / 2 * VDLScaleStep(VDLCurve) + VDLMinScale(VDLCurve);
            }
        }

        public double VDLMinScale(ICurve VDLCurve)
        {
            if (VDLCurve == null)
                return 0;
            string wfStartStr = VDLCurve.Attribute["wfStart"];
            string wfStopStr = VDLCurve.Attribute["wfStop"];

            if (string.IsNullOrEmpty(wfStartStr) && string.IsNullOrEmpty(wfStopStr))
            { // for backward compatibility.
                return 1;
            }

            try
            {
                double wfStart = Convert.ToDouble(wfStartStr);

                double wfStop = Convert.ToDouble(wfStopStr);

                return Math.Min(wfStart, wfStop);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        public double VDLMaxScale(ICurve VDLCurve)
        {
            if (VDLCurve == null)
                return 1;
            string wfStartStr = VDLCurve.Attribute["wfStart"];
            string wfStopStr = VDLCurve.Attribute["wfStop"];

            if (string.IsNullOrEmpty(wfStartStr) && string.IsNullOrEmpty(wfStopStr))
            { // for backward compatibility.
                return VDLCurve.XDimension;
            }

            try
            {
                double wfStart = Convert.ToDouble(wfStartStr);

                double wfStop = Convert.ToDouble(wfStopStr);

                return Math.Max(wfStart, wfStop);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Spacing between adjacent elements: (max - min) / (N - 1) for N = MaximumXDimension, or
        /// the whole span when N is 1 or less. Example: 40 to 240 over 201 elements gives 1.
        /// </summary>
        public double VDLScaleStep(ICurve VDLCurve)
        {
            if (VDLCurve == null)
                return 0;
            double minSlownessScale = VDLMinScale(VDLCurve);
            double maxSlownessScale = VDLMaxScale(VDLCurve);
            if (VDLCurve.LogReadings.ArrayLogReadings.MaximumXDimension > 1)
            {
                return (maxSlownessScale - minSlownessScale) / ((VDLCurve.LogReadings.ArrayLogReadings.MaximumXDimension) - 1);
            }
            else
            {
                return maxSlownessScale - minSlownessScale;
            }
        }

        /// <summary>
        /// Only checks that both attributes are present and that there are at least two elements;
        /// it does not check that the attributes parse as numbers.
        /// </summary>
        public bool ValidateVDL(ICurve VDLCurve)
        {
            if (VDLCurve == null)
                return false;
            string wfStartStr = VDLCurve.Attribute["wfStart"];

            if (string.IsNullOrEmpty(wfStartStr))
            {
                return false;
            }

            string wfStopStr = VDLCurve.Attribute["wfStop"];

            if (string.IsNullOrEmpty(wfStopStr))
            {
                return false;
            }
            if (VDLCurve.LogReadings.ArrayLogReadings.MaximumXDimension < 2)
            {
                return false;
            }


            return true;
        }
    }

}
