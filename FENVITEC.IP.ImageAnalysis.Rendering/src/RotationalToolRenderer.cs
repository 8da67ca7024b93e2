/*
 * Renders a rotational tool's bins as one row of points per image row, placing each sample at an
 * angle around 360 degrees. ProcessRow takes one of three paths. With the new render logic it
 * gathers every bin's value through GetSampleData, resamples them with a cubic spline to one value
 * per image column and plots each column. Otherwise it plots one point per bin, read either from
 * an iterator array or from each bin's own sample source. Every path skips a sample whose
 * depth-shifted row falls outside the image after overdraw, and CreatePointStreams sizes the
 * single point stream to match the path ProcessRow takes.
 */
using System.Collections.Generic;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Rendering.DataPoints;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class RotationalToolRenderer : ToolRenderer
    {

        #region Constructors

        public RotationalToolRenderer(RotationalTool tool)
            : base(tool)
        {
            this.rotationalTool = tool;
        }


        /// <summary>
        /// With a tool that is not a RotationalTool the as cast leaves rotationalTool null.
        /// </summary>
        public  RotationalToolRenderer(ITool tool)
            : base(tool)
        {
            this.rotationalTool = tool as RotationalTool;
        }
        #endregion Constructors 

        #region Public members 

        #endregion Public members 

        #region Protected members 

        #region Properties 
        protected RotationalTool RotationalTool
        {
            get { return rotationalTool; }
        }
        #endregion Properties 

        #region Methods 

       
       

        /// <summary>
        /// Holds one value per image column; GetSampleData allocates it on first use and overwrites
        /// it on every row drawn with the new render logic.
        /// </summary>
        private double[] sampleValues;
        protected override void ProcessRow(int yIndex)
        {
            // Nothing is drawn for the row when initialisation fails or the tool has no reference
            // curve.
            if (InitialiseProcessRow(yIndex) == true)
            {
                if (rotationalTool.GetReferenceCurve() == null)
                {
                    return;
                }

                // Only the first point stream is used, and CreatePointStreams adds exactly one.
                PointRow pointRow = GetPointRowForY(pointStreams[0], yIndex);
                if (settings.UseNewRenderLogic == true)
                {
                    // Bin values are gathered and resampled once per row, before the column loop
                    // reads them.
                    GetSampleData();
                    for (int sampleCount = 0; sampleCount < settings.ImageSize.Width; sampleCount++)
                    {
                        if (iterator == null)
                        {
                            continue;
                        }

                        bool draw = true;
                        // A sample is drawn only when its shifted row, minus the overdraw, lies in
                        // [0, Height); e.g. yIndex 5, a 3-row offset and 10 overdraw rows give -2,
                        // so the sample is skipped.
                        if (this.currentRange.OverdrawDetails.DepthShiftingRequired == true)
                        {
                            SampleInformation si = GetSampleInformation(yIndex, 0, sampleCount);
                            double depthInRows = this.indexHelper.InchesToRows(this.currentDepth, si.DepthOffset, this.wellUnit);
                            double calculatedDepth = yIndex + depthInRows;

                            draw = calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
                                    calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows < settings.ImageSize.Height;
                        }
                        if (draw == true)
                        {
                            // Each image column spans 360/Width degrees; e.g. Width 720 gives 0.5
                            // degrees per column, so column 10 sits at 5 degrees.
                            double scaleAngle = 360.0d / settings.ImageSize.Width;
                            ProcessRotationalSample(pointRow, sampleValues[sampleCount], 0, sampleCount, 360.0d / settings.ImageSize.Width * sampleCount, scaleAngle, sampleCount.ToString());
                        }
                    }
                     
                }
                else
                {
                    // An IterationTool source supplies all bins as one iterator array, and any
                    // other source is read bin by bin.
                    if (this.rotationalTool.SourceType == RotationalTool.SourceTypes.IterationTool)
                    {
                        if (iterator != null)
                        {
                            double[] samples = iterator.XValuesByCurve[this.rotationalTool.Source.Curve, 1];
                            // If the array length differs from Bins, the whole row is left
                            // undrawn.
                            if (samples.Length == this.rotationalTool.Bins)
                            {
                                for (int sampleCount = 0; sampleCount < this.rotationalTool.Bins; sampleCount++)
                                {
                                    bool draw = true;
                                    if (this.currentRange.OverdrawDetails.DepthShiftingRequired == true)
                                    {
                                        SampleInformation si = GetSampleInformation(yIndex, 0, sampleCount);
                                        double depthInRows = this.indexHelper.InchesToRows(this.currentDepth, si.DepthOffset, this.wellUnit);
                                        double calculatedDepth = yIndex + depthInRows;

                                        draw = calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
                                                calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows < settings.ImageSize.Height;
                                    }
                                    if (draw == true)
                                    {
                                        // Bins are spaced 360/Bins degrees apart; e.g. with 36
                                        // bins, bin 9 sits at 90 degrees.
                                        ProcessSampleNew(pointRow, samples[sampleCount], 0, sampleCount, 360.0d / this.rotationalTool.Bins * sampleCount, sampleCount.ToString());
                                    }
                                }
                            }
                        }
                    }
                     
                    else
                    {
                        for (int sampleCount = 0; sampleCount < this.rotationalTool.Bins; sampleCount++)
                        {
                            if (iterator == null)
                            {
                                continue;
                            }

                            bool draw = true;
                            if (this.currentRange.OverdrawDetails.DepthShiftingRequired == true)
                            {
                                SampleInformation si = GetSampleInformation(yIndex, 0, sampleCount);
                                double depthInRows = this.indexHelper.InchesToRows(this.currentDepth, si.DepthOffset, this.wellUnit);
                                double calculatedDepth = yIndex + depthInRows;

                                draw = calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows >= 0 &&
                                        calculatedDepth - this.currentRange.OverdrawDetails.OverdrawInRows < settings.ImageSize.Height;
                            }
                            // Bins without a sample source are skipped and leave a gap in the row.
                            if (draw == true && this.rotationalTool.GetSampleSource(sampleCount) != null)
                            {
                                ProcessSample(pointRow, this.rotationalTool.GetSampleSource(sampleCount), this.rotationalTool.GetSampleSourceIndex(sampleCount), 0, sampleCount, 360.0d / this.rotationalTool.Bins * sampleCount, sampleCount.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Horizontal positions are measured in degrees, so the pixel scale is pixels per degree.
        /// </summary>
        protected override double GetSamplePixelScale(RenderInformation processingInformation, SampleInformation sampleInformation)
        {
            return processingInformation.PixelsPerDegree;
        }

        protected override void CreatePointStreams(List<PointStream> pointStreams)
        {
            lock (pointStreamLock)
            {
                PointStream pointStream = null;
                // Stream sizes follow the same UseNewRenderLogic switch as ProcessRow: one entry
                // per image column on the new path, otherwise Bins and SampleCount.
                if (settings.UseNewRenderLogic == true)
                {
                    pointStream = new PointStream(settings.ImageSize.Width, settings.ImageSize.Width, true);
                }
                else
                {
                    pointStream = new PointStream(this.rotationalTool.Bins, this.rotationalTool.SampleCount, true);
                }
                pointStreams.Add(pointStream);
            }
        }

        #endregion Methods 

        #region Events 

        #endregion Events 

        #endregion Protected members 

        #region Class private members 

        #region Properties 
        private RotationalTool rotationalTool;
        #endregion Properties 

        #region Methods 
        /// <summary>
        /// Reads one value per bin from its sample source into a temporary array, then fills
        /// sampleValues by spline resampling when there are fewer bins than columns, or by direct
        /// copy otherwise.
        /// </summary>
        private void GetSampleData()
        {
            if (this.sampleValues == null)
            {
                this.sampleValues = new double [settings.ImageSize.Width];
            }

            double[] values = new double[this.rotationalTool.Bins];
            for (int i = 0; i < this.rotationalTool.Bins; i++)
            {
                if (this.rotationalTool.GetSampleSource(i) != null)
                {
                    values[i] = GetSampleValue(this.rotationalTool.GetSampleSource(i), this.rotationalTool.GetSampleSourceIndex(i));
                }
                else
                {
                    // -999 marks a bin with no sample source, and that value goes into the spline
                    // like any other.
                    values[i] = -999.0f;
                }
            }

            // When Bins >= Width only as many bins as fit in sampleValues are copied; equal counts
            // are the expected case.
            if (this.rotationalTool.Bins < settings.ImageSize.Width)// Need to re-sample the data.
            {
                ReSampleData(this.rotationalTool.Bins, values, settings.ImageSize.Width, this.sampleValues);
            }
            else
            {
                for (int i = 0; i < this.rotationalTool.Bins && i < this.sampleValues.Length; i++)
                {
                    this.sampleValues[i] = values[i];
                }
            }
        }

        /// <summary>
        /// Stretches numInputs evenly spaced values over numOutputs columns with a cubic spline
        /// whose knots wrap round past the last input.
        /// </summary>
        private void ReSampleData(int numInputs, double[] inputValues, int numOutputs, double[] outputValues)
        {
            int n = 0;

            // Outputs are preset to -999 and stay so when there are three or fewer inputs or the
            // spline cannot be built.
            for (; n < numOutputs; n++)
            {
                outputValues[n] = -999;
            }

            if (numInputs > 3)
            {
                int extraPoints = 10;
                int numSplinePoints = numInputs + extraPoints;
                // For C2 continuity, we add extra points near the end.
                // Spline_Calculate() assumes these extra points already exist

                double[] spline_x = new double[numSplinePoints];
                double[] spline_y = new double[numSplinePoints];
                double[] spline_b = new double[numSplinePoints];
                double[] spline_c = new double[numSplinePoints];
                double[] spline_d = new double[numSplinePoints];

                for (n = 0; n < numSplinePoints; n++)
                {
                    // Knots are spaced numOutputs/numInputs apart; e.g. 36 bins over 720 columns
                    // puts knot n at 20n, so the 46 knots run from 0 to 900.
                    spline_x[n] = (double)(n) * (double)(numOutputs) / numInputs;
                }

                for (n = 0; n < numInputs; n++)
                {
                    spline_y[n] = inputValues[n];
                }
                // Repeating the first ten values after the last lets the curve carry on past 360
                // degrees back into the first bins, so the right-hand columns blend towards them.
                for (n = 0; n < extraPoints; n++)
                {
                    // fill these using earlier points in our array (extrapolating here is OK)
                    spline_y[n + numInputs] = spline_y[n];
                }

                if (Spline_Calculate(numSplinePoints, spline_x, spline_y, spline_b, spline_c, spline_d))
                {
                    for (n = 0; n < numOutputs; n++)
                    {
                        // Column n is evaluated at u = n; u never exceeds numOutputs - 1, which
                        // lies before knot numInputs, so only the real input intervals are used.
                        outputValues[n] = Spline_Evaluate(1, numInputs + 1, n, spline_x, spline_y, spline_b, spline_c, spline_d);
                    }
                }
            }
        }

        // Spline_Calculate and Spline_Evaluate are used for interpolation
        // Spline_Calculate calculates the b_coeff, c_coeff and d_coeff for the volume indices
        // Spline_Evaluate evaluates the value for one volume index

        private bool Spline_Calculate(int n_samples, double[] x, double[] y, double[] b, double[] c, double[] d)
        {
            // Returns false only when the knots are not strictly increasing, otherwise true.
            bool bRet = true;
            int nm2 = n_samples - 2;
            int n, i;

            // At first d holds interval widths and c holds slopes, then slope differences, as the
            // right-hand side of a tridiagonal system whose diagonal is built in b.
            d[0] = x[1] - x[0];
            if (d[0] <= 0)
            {
                return false;
            }
            c[1] = (y[1] - y[0]) / d[0];
            for (i = 1; i <= nm2; i++)
            {
                n = i + 1;
                d[i] = x[n] - x[i];
                if (d[i] <= 0)
                {
                    return false;
                }
                b[i] = 2.0f * (d[i - 1] + d[i]);
                c[n] = (y[n] - y[i]) / d[i];
                c[i] = c[n] - c[i];
            }

            b[0] = -d[0];
            b[n_samples - 1] = -d[nm2];
            c[0] = 0;
            c[n_samples - 1] = 0;
            // With more than three points the end terms are fitted to third divided differences
            // over the first and last four knots, which reads x[3] and x[n_samples-4];
            // ReSampleData always passes at least fourteen points.
            if (n_samples != 3)
            {
                c[0] = c[2] / (x[3] - x[1]) - c[1] / (x[2] - x[0]);
                c[n_samples - 1] = c[nm2] / (x[n_samples - 1] - x[n_samples - 3]) - c[n_samples - 3] / (x[nm2] - x[n_samples - 4]);
                c[0] = c[0] * d[0] * d[0] / (x[3] - x[0]);
                c[n_samples - 1] = -c[n_samples - 1] * d[nm2] * d[nm2] / (x[n_samples - 1] - x[n_samples - 4]);
            }

            // Forward elimination and then back substitution solve the tridiagonal system, leaving
            // the second-derivative terms in c.
            for (i = 1; i < n_samples; i++)
            {
                n = i - 1;
                double t = d[n] / b[n];
                b[i] = b[i] - t * d[n];
                c[i] = c[i] - t * c[n];
            }
            c[n_samples - 1] = c[n_samples - 1] / b[n_samples - 1];
            for (int p = 0; p <= nm2; p++)
            {
                int ib = n_samples - 2 - p;
                c[ib] = (c[ib] - d[ib] * c[ib + 1]) / b[ib];
            }
            b[n_samples - 1] = (y[n_samples - 1] - y[nm2]) / d[nm2] + d[nm2] * (c[nm2] + 2.0f * c[n_samples - 1]);
            // Turns the solution into per-interval coefficients, so that on [x[q], x[q+1]] the
            // value is y[q] + dx*(b[q] + dx*(c[q] + dx*d[q])).
            for (int q = 0; q <= nm2; q++)
            {
                n = q + 1;
                b[q] = (y[n] - y[q]) / d[q] - d[q] * (c[n] + 2.0f * c[q]);
                d[q] = (c[n] - c[q]) / d[q];
                c[q] = 3.0f * c[q];
            }
            c[n_samples - 1] = 3.0f * c[n_samples - 1];
            // The last knot reuses the cubic term of the interval before it.
            d[n_samples - 1] = d[nm2];


            return bRet;
        }

        /// <summary>
        /// Starting from the hint index, steps up while u is at or past the next knot (stopping at
        /// n_samples - 1) and down while u is before the current knot, then evaluates that cubic in
        /// Horner form; e.g. with knots 20 apart, u = 45 falls in interval 2 with dx = 5.
        /// </summary>
        private double Spline_Evaluate(int index, int n_samples, double u, double[] x, double[] y, double[] b_coeff, double[] c_coeff, double[] d_coeff)
        {
            double retVal;
            int i = index;



            while (u >= x[i + 1])
            {
                if (i < n_samples - 1)
                {
                    i++;
                }
                else
                {
                    break;
                }
            }
            while (u < x[i] && i > 0)
            {
                i--;
            }

            double dx;
            dx = u - x[i];

            retVal = y[i] + dx * (b_coeff[i] + dx * (c_coeff[i] + dx * d_coeff[i]));

            return retVal;
        }

        #endregion Methods 

        #region Events 

        #endregion Events 

        #endregion Class private members 
    }
}
