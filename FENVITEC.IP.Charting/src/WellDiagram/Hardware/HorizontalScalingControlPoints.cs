/*
 * Maps a signed diameter to a horizontal pixel, using the drawn outlines of pipes and, optionally,
 * one tube as control points. For each cylinder it records four keys, and a negative diameter
 * stands for the left side: -OD maps to the left casing edge, -ID to the interior left, +ID to the
 * interior right and +OD to the right casing edge. Keys sit in a sorted dictionary, so iterating
 * runs from left to right. CalculateHorizontalPosition looks for an exact key, or else for the
 * keys just below and just above the measurement, and interpolates linearly between their pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.Charting.WellDiagram.Hardware {    
    internal class HorizontalScalingControlPoints {
        /// <summary>
        /// Each evaluator returns one choice from Use or DoNotUse together with one from
        /// KeepLooking or StopLooking, and FindControlPoint tests the bits separately.
        /// </summary>
        [System.Flags]
        private enum EvaluationBehaviour {
            DoNotUse = 1,
            Use = 1 << 1,
            KeepLooking = 1 << 2,
            StopLooking = 1 << 3
        }

        private delegate EvaluationBehaviour EvaluateControlPoint(double measurement, double foundMeasurement);

        private const int singleTubeIndex = 0;
        /// <summary>
        /// This sentinel lies below any real key and marks that no point was found on that side.
        /// </summary>
        private const double notFound = -double.MaxValue;

        /// <summary>
        /// Keys iterate in ascending order. A diameter shared by two cylinders keeps the pixel from
        /// whichever was written last, so the tube overrides a pipe.
        /// </summary>
        private readonly IDictionary<double, int> controlPoints =
            new SortedDictionary<double, int>();

        public HorizontalScalingControlPoints(
            IList<IPipe> pipes,
            IWellDiagramRenderingUtils wellDiagramRenderingUtils, Rectangle boundaries, PipeRenderingSizes pipeRenderingSizes) {
            this.Populate(pipes, pipes.Count, wellDiagramRenderingUtils, boundaries, pipeRenderingSizes);
        }

        public HorizontalScalingControlPoints(
            IList<IPipe> pipes,
            IWellDiagramRenderingUtils wellDiagramRenderingUtils, Rectangle boundaries, PipeRenderingSizes pipeRenderingSizes,
            ITube tube, ISectionRenderingBoundaries tubeRenderingBoundaries) {
            this.Populate(pipes, pipes.Count, wellDiagramRenderingUtils, boundaries, pipeRenderingSizes, tube,
                tubeRenderingBoundaries);
        }

        public IDictionary<double, int> ControlPoints {
            get { return this.controlPoints; }
        }

        private void Populate(IEnumerable<IPipe> orderedPipes, int pipeCount,
            IWellDiagramRenderingUtils wellDiagramRenderingUtils, Rectangle boundaries, PipeRenderingSizes pipeRenderingSizes, ITube
                tube = null, ISectionRenderingBoundaries tubeRenderingBoundaries = null) {
            int pipeIndex = 0;
            PipeRenderingBoundaries pipeRenderingBoundaries;
            foreach (var pipe in orderedPipes) {
                pipeRenderingBoundaries = GetPipeRenderingBoundaries(pipeCount, wellDiagramRenderingUtils, boundaries,
                    pipeRenderingSizes, pipe, pipeIndex);
                // Negating the diameter puts the left-side keys before the right-side keys in the
                // sorted order.
                this.controlPoints[-pipe.OutsideDiameter] = pipeRenderingBoundaries.LeftCasingBoundary.Left;
                this.controlPoints[-pipe.InsideDiameter] = pipeRenderingBoundaries.InteriorBoundary.Left;
                this.controlPoints[pipe.InsideDiameter] = pipeRenderingBoundaries.InteriorBoundary.Right;
                this.controlPoints[pipe.OutsideDiameter] = pipeRenderingBoundaries.RightCasingBoundary.Right;
                pipeIndex++;
            }
            // A tube adds points only when both the tube and its boundaries are supplied.
            if (tube != null && tubeRenderingBoundaries != null) {
                this.controlPoints[-tube.OutsideDiameter] = tubeRenderingBoundaries.LeftCasingBoundary.Left;
                this.controlPoints[-tube.InsideDiameter] = tubeRenderingBoundaries.InteriorBoundary.Left;
                this.controlPoints[tube.InsideDiameter] = tubeRenderingBoundaries.InteriorBoundary.Right;
                this.controlPoints[tube.OutsideDiameter] = tubeRenderingBoundaries.RightCasingBoundary.Right;
            }
        }

        /// <summary>
        /// The boundaries are computed as in PipeRenderingBoundaries: Scale times WidthScale
        /// converts diameters to pixels, and each pipe is centred within the largest outside
        /// diameter.
        /// </summary>
        private PipeRenderingBoundaries GetPipeRenderingBoundaries(int pipeCount,
            IWellDiagramRenderingUtils wellDiagramRenderingUtils, Rectangle boundaries, PipeRenderingSizes pipeRenderingSizes,
            IPipe pipe, int pipeIndex) {
            var proportionalScaling = wellDiagramRenderingUtils.GetProportionalScaling();

            var left = wellDiagramRenderingUtils.GetLargestOutsideDiameter();
            return new PipeRenderingBoundaries(proportionalScaling.Scale*proportionalScaling.WidthScale,
                wellDiagramRenderingUtils.GetLargestOutsideDiameter(),
                pipe.OutsideDiameter, pipe.Thickness, pipe.TopDepth, pipe.BottomDepth,
                wellDiagramRenderingUtils.ConvertDepthToVerticalPosition,
                boundaries.Top, boundaries.Bottom);
        }


        /// <summary>
        /// Example with keys -10→20, -8→25, 8→75 and 10→80, and a measurement of 9. The first pass
        /// ends on key 8 (75) and the second on key 10 (80). The ratio is (9-8)/(10-8) = 0.5, so
        /// the result is 75 + 5*0.5 = 77.5, which rounds to 78.
        /// </summary>
        public int CalculateHorizontalPosition(double measurement, int maximumValue) {
            double lowerMeasurement;
            int lowerValue;
            bool found = this.FindControlPoint(measurement, out lowerMeasurement, out lowerValue, this.EvaluateFirstPoint);
            if (found) {
                return lowerValue;
            }

            double higherMeasurement;
            int higherValue;
            found = this.FindControlPoint(measurement, out higherMeasurement, out higherValue, this.EvaluateSecondPoint);
            if (found) {
                return higherValue;
            }

            // When no key lies below the measurement, the result is the left edge, 0. This also
            // covers an empty dictionary.
            if (WellDiagramHardwareRenderingHelper.AreDiametersEqual(lowerMeasurement, notFound)) return 0;
            // When no key lies at or above the measurement, the result is the caller's maximum.
            if (WellDiagramHardwareRenderingHelper.AreDiametersEqual(higherMeasurement, notFound)) return maximumValue;

            return
                (int)
                    System.Math.Round(
                        this.LinearInterpolation(lowerValue, higherValue, lowerMeasurement, higherMeasurement, measurement),
                        System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The evaluator keeps updating the candidate while keys are below the measurement and
        /// stops at the first key that is not, so the candidate ends as the largest key below.
        /// </summary>
        private EvaluationBehaviour EvaluateFirstPoint(double measurement, double foundMeasurement) {
            if (foundMeasurement < measurement) {
                return EvaluationBehaviour.Use | EvaluationBehaviour.KeepLooking;
            }
            return EvaluationBehaviour.DoNotUse | EvaluationBehaviour.StopLooking;
        }

        /// <summary>
        /// The evaluator skips keys below the measurement and takes the first key at or above it,
        /// so it finds the smallest such key.
        /// </summary>
        private EvaluationBehaviour EvaluateSecondPoint(double measurement, double foundMeasurement) {
            if (foundMeasurement < measurement) {
                return EvaluationBehaviour.DoNotUse | EvaluationBehaviour.KeepLooking;
            }
            return EvaluationBehaviour.Use | EvaluationBehaviour.StopLooking;
        }

        /// <summary>
        /// A key within the diameter tolerance ends the search at once and returns true. Otherwise
        /// the outputs hold the last key the evaluator chose, or the sentinel and 0, and the method
        /// returns false.
        /// </summary>
        private bool FindControlPoint(double measurement, out double foundMeasurement, out int foundValue,
            EvaluateControlPoint evaluateControlPoint) {
            foundMeasurement = notFound;
            foundValue = 0;
            bool result = false;

            foreach (var item in this.ControlPoints) {
                if (WellDiagramHardwareRenderingHelper.AreDiametersEqual(measurement, item.Key)) {
                    foundMeasurement = item.Key;
                    foundValue = item.Value;
                    result = true;
                    break;
                }
                var evaluation = evaluateControlPoint(measurement, item.Key);
                if ((evaluation & EvaluationBehaviour.Use) == EvaluationBehaviour.Use) {
                    foundMeasurement = item.Key;
                    foundValue = item.Value;
                }
                if ((evaluation & EvaluationBehaviour.StopLooking) == EvaluationBehaviour.StopLooking) {
                    result = false;
                    break;
                }
            }

            return result;
        }

        private double LinearInterpolation(double lowerValue, double higherValue, double lowerMeasurement, double higherMeasurement,
            double measurement) {
            // Pixel values are compared with the diameter tolerance here. When the two values are
            // equal, the ratio is not needed.
            if (WellDiagramHardwareRenderingHelper.AreDiametersEqual(higherValue, lowerValue)) {
                return higherValue;
            }

            // The ratio runs from 0 at the lower key to 1 at the higher key.
            var valueRatio = (measurement - lowerMeasurement)/(higherMeasurement - lowerMeasurement);

            //http://www.mathopenref.com/linearinterpolation.html
            return lowerValue + (higherValue - lowerValue)*valueRatio;
        }
    }
}
