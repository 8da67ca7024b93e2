/*
 * Base for strategies that paint a stream of data points into a locked 32-bit bitmap and into a
 * parallel array of raw values. Process stores the bitmap pointer and buffers, optionally sorts
 * the stream, then walks the rows. Each pending row is asked through UpdateRowState whether it is
 * ready, and each pending non-null point in a ready row goes to ProcessDataPoint, which draws
 * through WritePixel and WriteRawValue. Colours come from a palette indexed by the value's
 * position between minValue and maxValue, cached per call, or from tool thresholds when
 * thresholding applies.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public abstract class DataPointRenderer : IDisposable
    {
        protected RenderDirection direction = RenderDirection.Forwards;
        private double minValue = double.MinValue;
        private double maxValue = double.MaxValue;

        protected PointStream dataStream;
        protected BitmapData bitmapData;
        protected ToolDrawingSettings toolDrawingSettings;
        private Tool tool;
        private double[] rawDataValues;
        private bool doSort;
        private int[] palette;
        /// <summary>
        /// Holds one converted colour per palette index; GetColour fills it lazily and it is
        /// rebuilt on every Process call.
        /// </summary>
        private byte[][] colourCache;
        private int transparentColorARGB;
        protected int bitmapWidth;
        protected int bitmapHeight;
        protected byte[] black = new byte[] { 0, 0, 0, 255 };
        protected byte[] white = new byte[] { 255, 255, 255, 255 };

        /// <summary>
        /// The first pixel's address is stored as a number so WritePixel can form pixel addresses
        /// with plain arithmetic.
        /// </summary>
        private long bitmapDataScan0;
        private int bitmapDataStride;

        public DataPointRenderer(PointStream dataStream, ToolDrawingSettings settings, Tool tool, double minValue, double maxValue)
        {
            this.dataStream = dataStream;
            palette = settings.PaletteSettings.Palette;
            this.minValue = minValue;
            this.maxValue = maxValue;
            transparentColorARGB = settings.PaletteSettings.TransparentColorARGB;
            toolDrawingSettings = settings;
            this.tool = tool;
        }

        /// <summary>
        /// PostProcess runs even when row processing throws. Process can be called again on the
        /// same stream, and finished rows and points are then skipped.
        /// </summary>
        public virtual void Process(BitmapData bitmapData
            , double[] rawValueList
            , int bitmapWidth
            , int bitmapHeight
            , RenderDirection direction
            , bool sort)
        {
            Initialise(bitmapData, rawValueList, bitmapWidth, bitmapHeight, direction, sort);
            PreProcess();

            try
            {
                ProcessRows();
            }
            finally
            {
                PostProcess();
            }
        }

        private void Initialise(BitmapData bitmapData
            , double[] rawValueList
            , int bitmapWidth
            , int bitmapHeight
            , RenderDirection direction
            , bool sort)
        {
            this.bitmapData = bitmapData;
            bitmapDataScan0 = bitmapData.Scan0.ToInt64();
            bitmapDataStride = bitmapData.Stride;
            this.bitmapWidth = bitmapWidth;
            this.bitmapHeight = bitmapHeight;
            this.rawDataValues = rawValueList;
            // A fresh cache is made on each call, sized to the palette it will be indexed with.
            this.colourCache = new byte[this.palette.Length][];
            this.direction = direction;
            this.doSort = sort;
        }

        protected virtual void PreProcess()
        {
            // Sorting orders rows by Top and the points in unfinished rows by X before anything is
            // drawn.
            if (doSort)
            {
                dataStream.Sort(direction);
            }
        }

        protected virtual void ProcessRows()
        {
            if (dataStream != null)
            {
                // Rows that are neither pending nor ready, such as finished ones, are passed over.
                foreach (PointRow row in dataStream.Rows)
                {
                    if (row.State == PointRowState.Pending)
                    {
                        UpdateRowState(row);
                    }

                    int finishedCount = 0;

                    if (row.State == PointRowState.Ready)
                    {
                        foreach (DataPoint dataPoint in row.Points)
                        {
                            if (dataPoint.State == DataPointState.Pending)
                            {
                                // Null points count as finished without being drawn, so
                                // transparent gaps do not hold a row back.
                                if (!dataPoint.IsNull)
                                {
                                    if (ProcessDataPoint(dataPoint))
                                    {
                                        finishedCount++;
                                    }
                                }
                                else
                                {
                                    finishedCount++;
                                }
                            }
                            else
                            {
                                // Points that are already finished, or in any other non-pending
                                // state, also count toward completion.
                                finishedCount++;
                            }
                        }
                        // A row finishes when its counted points reach ActualPointsPerRow, or
                        // unconditionally once the stream is closed. While the stream is open, a
                        // point whose ProcessDataPoint returns false keeps the row ready for the
                        // next pass.
                        if (finishedCount == dataStream.ActualPointsPerRow || dataStream.State == PointStreamState.Closed)
                        {
                            row.State = PointRowState.Finished;
                        }
                    }
                }
            }
        }

        protected void PostProcess()
        {
        }

        /// <summary>
        /// Subclasses move a pending row to ready once it can be drawn.
        /// </summary>
        abstract internal void UpdateRowState(PointRow row);

        /// <summary>
        /// Draws one point and returns true when it counts as finished.
        /// </summary>
        abstract protected bool ProcessDataPoint(DataPoint dataPoint);

        protected void WritePixel(Point point, double value)
        {
            WritePixel(point.X, point.Y, value);
        }

        /// <summary>
        /// This updated the pixel value of the relevant pixel in the bitmapBuffer passed through in initialise.
        /// </summary>
        /// <param name="x">in data space</param>
        /// <param name="y">in data space</param>
        /// <param name="value">value that will be used to determine the color of the pixel</param>
        protected void WritePixel(int x, int y, double value)
        {
            byte[] color = GetColour(value);
            WritePixel(x, y, color);
        }

        /// <summary>
        /// The colour must be exactly four bytes or nothing is written. Rows outside the bitmap are
        /// dropped, while columns wrap around, so a drawing can spill across the left and right
        /// edges.
        /// </summary>
        protected void WritePixel(int x, int y, byte[] colour)
        {
            if (colour != null && colour.Length == 4)
            {
                if (IsYValid(y))
                {
                    x = EnsureXIsValid(x);

                    // Each pixel takes four bytes and the stride is the row length. With stride
                    // 400, pixel (3, 2) starts 2*400 + 3*4 = 812 bytes after Scan0.
                    int address = y * bitmapDataStride + x * 4;

                    IntPtr destPtr = new IntPtr(bitmapDataScan0 + address);

                    Marshal.Copy(colour, 0, destPtr, colour.Length);
                }
            }
        }

        /// <summary>
        /// The raw array is indexed row by row using the bitmap width, not the stride, so it needs
        /// width times height entries. x wraps and y is bounded as in WritePixel.
        /// </summary>
        protected void WriteRawValue(int x, int y, double rawValue)
        {
            if (IsYValid(y))
            {
                x = EnsureXIsValid(x);
                rawDataValues[y * bitmapWidth + x] = rawValue;
            }
        }

        /// <summary>
        /// Works like the single-value overload. However, when the tool thresholds with a histogram
        /// method and even normalisation, rawValue selects a fixed threshold colour instead of the
        /// palette colour.
        /// </summary>
        protected byte[] GetColour(double value, double rawValue)
        {
            if (double.IsNaN(value))
            {
                value = minValue;
            }

            if (value < minValue)
            {
                value = minValue;
            }

            if (value > maxValue)
            {
                value = maxValue;
            }

            int index = GetPaletteIndex(value);

            //if using histogram thresholding, check thresholds to overwrite color index
            if (tool.DoThresholding)
            {
                if (toolDrawingSettings.PaletteSettings.histogramMethod != FastHistogramMethods.None)
                {
                    if (toolDrawingSettings.PaletteSettings.Normalization == ColorMappingTypes.Even)
                    {
                        Color thresholdPaletteColor = Color.Blue;
                        double colorsPerBand = 0;
                        Boolean foundBand = false;

                        System.Collections.Generic.List<double> thresholds = tool.Thresholds;
                        System.Collections.Generic.List<Color> colors = tool.ThresholdColors;
                        colorsPerBand = toolDrawingSettings.PaletteSettings.Palette.Length / (thresholds.Count + 1);

                        //cut alg short if only one cutoff in plot
                        if (thresholds.Count == 1)
                        {
                            // With one threshold, amplitude tools show yellow below it and green
                            // at or above it. Otherwise a test from the minimum paints blue below
                            // the threshold and any other test paints blue above it; values on the
                            // other side fall through to the palette.
                            if (tool.ThresholdType == Tool.ThresholdingHistogramType.Amplitude)
                            {
                                if (rawValue < thresholds[0])
                                {
                                    thresholdPaletteColor = Color.Yellow;
                                }
                                else
                                {
                                    thresholdPaletteColor = Color.Green;
                                }

                                foundBand = true;
                            }
                            else if (tool.ThresholdTest == Tool.ThresholdTestMethod.fromMin)
                            {
                                if (rawValue < thresholds[0])
                                {
                                    thresholdPaletteColor = Color.Blue;
                                    foundBand = true;
                                }
                            }
                            else
                            {
                                if (rawValue > thresholds[0])
                                {
                                    thresholdPaletteColor = Color.Blue;
                                    foundBand = true;
                                }
                            }
                        }
                        else
                        {
                            // With several thresholds, the first threshold greater than rawValue
                            // selects its colour. Thresholds [10, 20] give colors[1] for 15 and
                            // colors[2] for 25, so ThresholdColors needs one more entry than
                            // Thresholds. With no thresholds, colors[0] is used.
                            for (int i = 0; i < thresholds.Count; i++)
                            {
                                if (rawValue < thresholds[i])
                                {
                                    thresholdPaletteColor = colors[i];
                                    foundBand = true;
                                    break;
                                }
                            }

                            //see if last band still needs to be resolved
                            if (!foundBand)
                            {
                                thresholdPaletteColor = colors[thresholds.Count];
                                foundBand = true;
                            }
                        }

                        if (foundBand)
                        {
                            // Threshold colours are built fresh on every call in blue, green, red,
                            // alpha byte order and are never cached.
                            byte[] thresholdColor = new byte[4];
                            thresholdColor[0] = thresholdPaletteColor.B;
                            thresholdColor[1] = thresholdPaletteColor.G;
                            thresholdColor[2] = thresholdPaletteColor.R;
                            thresholdColor[3] = 255;
                            return thresholdColor;
                        }
                    }
                }
            }

            // The cache is keyed only by palette index and is shared with the other overload.
            if (colourCache[index] != null)
            {
                return colourCache[index];
            }

            byte[] colour = ConvertColour(palette[index]);

            colourCache[index] = colour;

            return colour;
        }

        /// <summary>
        /// Maps a value to a cached palette colour. NaN becomes minValue, the value is clamped to
        /// [minValue, maxValue], and the result is scaled to a palette index.
        /// </summary>
        protected byte[] GetColour(double value)
        {
            if (double.IsNaN(value))
            {
                value = minValue;
            }

            if (value < minValue)
            {
                value = minValue;
            }

            if (value > maxValue)
            {
                value = maxValue;
            }

            int index = GetPaletteIndex(value);

            if (colourCache[index] != null)
            {
                return colourCache[index];
            }


            byte[] colour = ConvertColour(palette[index]);

            // The overlay alpha is written before caching, so every later pixel with this index
            // carries the same alpha.
            if (this.toolDrawingSettings.ToolSettings.DrawingOverlayImage && this.toolDrawingSettings.ToolSettings.UseOverlayTransparency)
            {
                colour[3] = (byte)this.toolDrawingSettings.ToolSettings.OverlayTransparency;
            }

            colourCache[index] = colour;

            return colour;
        }

        /// <summary>
        /// Scaling is linear and truncated toward zero. With a range of 0 to 10 and 256 colours, 5
        /// maps to (int)127.5 = 127 and 10 maps to 255. An empty range returns index 0 instead of
        /// dividing by zero.
        /// </summary>
        private int GetPaletteIndex(double value)
        {
            if (maxValue == minValue)
            {
                return 0;
            }
            return (int)(((value - minValue) / (maxValue - minValue)) * (palette.Length - 1));
        }

        /// <summary>
        /// The palette entry's own alpha is dropped, and the result is opaque in red, green, blue,
        /// alpha byte order.
        /// </summary>
        protected static byte[] ConvertColour(int paletteColour)
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb(paletteColour);
            return MakeColourArray(color.R, color.G, color.B);
        }

        protected static byte[] MakeColourArray(byte red, byte green, byte blue)
        {
            byte[] buffer = new byte[4];

            buffer[0] = red;
            buffer[1] = green;
            buffer[2] = blue;
            buffer[3] = 255;

            return buffer;
        }

        /// <summary>
        /// Wraps x into [0, bitmapWidth) by whole widths. With width 100, -1 becomes 99 and 205
        /// becomes 5.
        /// </summary>
        protected int EnsureXIsValid(int x)
        {
            int result = x;

            while (result >= bitmapWidth)
            {
                result -= bitmapWidth;
            }

            while (result < 0)
            {
                result += bitmapWidth;
            }

            return result;
        }

        private bool IsYValid(int y)
        {
            if (y >= bitmapHeight)
            {
                return false;
            }
            if (y < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only drops the references to the stream and bitmap data; neither object is disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            dataStream = null;
            bitmapData = null;
        }
    }
}
