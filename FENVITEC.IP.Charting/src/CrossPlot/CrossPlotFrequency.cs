/*
 * Counts the cross plot's displayed points into a grid of RowCount by ColumnCount cells. It draws
 * every cell whose count reaches DropValue, either as a palette-colored rectangle or as a
 * one-character count tinted by the mean Z of its points. Draw runs Calculate first whenever
 * Recalculate is set. Calculate clears the counts, asks the owner plot for its displayed X, Y and
 * Z arrays, takes every DataFrequency-th point, maps it to a cell through FindRowColumn and
 * updates the owner's TotPts and TotAllPts. Setters that change a drawing option ask the owner to
 * redraw, and Serialize, DeSerialize and Clone carry the settings but never the counts.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using Borland.Vcl;
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.Kernel.GDITCanvas;
    using FENVITEC.IP.Services;
    using FENVITEC.IP.Services.Interfaces.ZoneColors;
    using FENVITEC.IP.Utils.DelphiCompatibility;
    using FENVITEC.IP.Utils.Units;

    /// <summary>
    /// Implements the 2D frequency plot.
    /// To ensure the cross plot has good performance, the frequency algorithm is cached.
    /// </summary>
    public class CrossPlotFrequency : ICloneable
    {
        /// <summary>
        /// Active grid size. The constructor keeps both between 1 and 150, while the setters and
        /// DeSerialize only cap them at 150.
        /// </summary>
        private int _rowCount;
        private int _columnCount;
        /// <summary>
        /// Smallest cell count that Draw paints; with the default of 1, empty cells are skipped.
        /// </summary>
        private int _dropValue;
        /// <summary>
        /// Sampling stride for Calculate: only points whose index is a multiple of it are counted,
        /// so 1 counts all points and 3 counts indices 0, 3, 6 and so on.
        /// </summary>
        private int _dataFrequency;

        /// <summary>
        /// The grid is fixed at 150 by 150; RowCount and ColumnCount are limited to 150 so they
        /// stay within it.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Member", Justification = "Future design")]
        private readonly int[,] _frequencies = new int[150, 150]; // hard limits of 150 wide and 150 high to frequency counter 2d array
        /// <summary>
        /// ColorCells fills rectangles; any other value makes Draw print a count character instead.
        /// </summary>
        private FrequencyDisplayType _displayType;

        // frequency calc for z axis zones color
        private float[][] _zSum;
        /// <summary>
        /// Per-cell Z totals and point counts used for the mean Z in character mode.
        /// IncrementCount(pt, z) creates the outer arrays and each row on first use, and Calculate
        /// drops them, so a row can still be null when Draw reads it.
        /// </summary>
        private int[][] _zCount;

        private bool _visible;

        private Palette _palette;
        /// <summary>
        /// Count that maps to the last palette color; it starts as the palette length.
        /// </summary>
        private int _maxFreq;

        /// <summary>
        /// Height of one row in axis data units: the linear Y span divided by the row count, e.g. a
        /// span of 0 to 300 with 30 rows gives 10. Only binning uses this; Draw works with pixel
        /// sizes instead.
        /// </summary>
        private float GetCellHeight()
        {
            return (float)((double)Math.Abs(this.OwnerCrossPlot.YAxis.GetLinearMaxValue() - this.OwnerCrossPlot.YAxis.GetLinearMinValue()) / this._rowCount);
        }

        /// <summary>
        /// Width of one column in data units, the linear X span divided by the column count.
        /// </summary>
        private float GetCellWidth()
        {
            return (float)((double)Math.Abs(this.OwnerCrossPlot.XAxis.GetLinearMaxValue() - this.OwnerCrossPlot.XAxis.GetLinearMinValue()) / this._columnCount);
        }

        private float CellWidth
        {
            get
            {
                return this.GetCellWidth();
            }
        }

        private float CellHeight
        {
            get
            {
                return this.GetCellHeight();
            }
        }

        /// <summary>
        /// Maps a data point to a cell, or sets -1 for a coordinate outside the axis range. Rows
        /// count down from the Y maximum and columns count right from the X minimum, which matches
        /// Draw's top-left origin.
        /// </summary>
        private void FindRowColumn(PointF pt, ref int row, ref int column)
        {
            if (pt.Y < Math.Min(this.OwnerCrossPlot.YAxis.GetLinearMaxValue(), this.OwnerCrossPlot.YAxis.GetLinearMinValue())
             || pt.Y > Math.Max(this.OwnerCrossPlot.YAxis.GetLinearMaxValue(), this.OwnerCrossPlot.YAxis.GetLinearMinValue()))
            {
                row = -1;
            }
            else
            {
                // Example with Y from 0 to 300 and 30 rows: Y 295 gives floor(5 / 10) = row 0,
                // while Y exactly 0 gives row 30, which equals the row count and is skipped by
                // IncrementCount.
                row = Convert.ToInt32(Math.Floor(Math.Abs(pt.Y - this.OwnerCrossPlot.YAxis.GetLinearMaxValue()) / this.CellHeight));
            }

            if (pt.X < Math.Min(this.OwnerCrossPlot.XAxis.GetLinearMaxValue(), this.OwnerCrossPlot.XAxis.GetLinearMinValue())
             || pt.X > Math.Max(this.OwnerCrossPlot.XAxis.GetLinearMaxValue(), this.OwnerCrossPlot.XAxis.GetLinearMinValue()))
            {
                column = -1;
                return;
            }

            // A point exactly on the X maximum likewise yields a column equal to ColumnCount.
            column = Convert.ToInt32(Math.Floor(Math.Abs(pt.X - this.OwnerCrossPlot.XAxis.GetLinearMinValue()) / this.CellWidth));

            return;
        }

        /// <summary>
        /// Counts a point that has no usable Z value. Points outside the axis range, or outside the
        /// active rows and columns, are ignored.
        /// </summary>
        private void IncrementCount(PointF pt)
        {
            int row = 0;
            int col = 0;
            this.FindRowColumn(pt, ref row, ref col);

            if (row < 0 || col < 0)
            {
                return;
            }
            
            // FindRowColumn can return RowCount or ColumnCount for points lying exactly on the far
            // edge; this bound keeps them out of the grid.
            if (row >= this._rowCount || col >= this._columnCount)
            {
                return;
            }

            this.IncrementFrequency(row, col);
            return;
        }

        /// <summary>
        /// Same as the other overload, but it also adds zValue to the cell's Z total and count so
        /// Draw can take their mean.
        /// </summary>
        private void IncrementCount(PointF pt, float zValue)
        {
            int row = 0;
            int col = 0;
            this.FindRowColumn(pt, ref row, ref col);

            if (row < 0 || col < 0)
            {
                return;
            }

            if (row >= this._rowCount || col >= this._columnCount)
            {
                return;
            }

            this.IncrementFrequency(row, col);

            if (this._zSum == null)
            {
                // Array.Resize on a null array allocates a new one, here with 150 slots to match
                // the fixed grid. Each row is allocated separately when the first Z point lands in
                // it.
                Array.Resize(ref this._zSum, 150);
            }

            if (this._zSum[row] == null)
            {
                Array.Resize(ref this._zSum[row], 150);
            }

            if (this._zCount == null)
            {
                Array.Resize(ref this._zCount, 150);
            }

            if (this._zCount[row] == null)
            {
                Array.Resize(ref this._zCount[row], 150);
            }

            this._zSum[row][col] = this._zSum[row][col] + zValue;
            this._zCount[row][col] = this._zCount[row][col] + 1;
        }

        /// <summary>
        /// Every counted point also raises the owner's TotPts. Calculate resets it to 0, so TotPts
        /// ends up as the number of points binned.
        /// </summary>
        private void IncrementFrequency(int row, int column)
        {
            this.OwnerCrossPlot.TotPts++;
            this._frequencies[row, column] = this._frequencies[row, column] + 1;
        }

        /// <summary>
        /// Default grid of 30 rows by 20 columns.
        /// </summary>
        public CrossPlotFrequency(CrossPlotBase OwnerXplot, Palette pal) : this(OwnerXplot, pal, 30, 20) { }

        /// <summary>
        /// Rejects a null owner or palette and counts below 1, and caps counts above 150.
        /// Recalculate starts true, so the first Draw builds the counts.
        /// </summary>
        public CrossPlotFrequency(CrossPlotBase OwnerXplot, Palette pal, int RowCount, int ColumnCount)
        {
            if (OwnerXplot == null || pal == null)
            {
                throw new ArgumentNullException("", "Can't create Frequency plot");
            }

            if (RowCount < 1 || ColumnCount < 1)
            {
                throw new ArgumentOutOfRangeException("RowCount/ColumnCount", "Can't create Frequency plot, invalid row/column number");
            }

            this.OwnerCrossPlot = OwnerXplot;
            this._palette = pal;
            this._rowCount = Math.Min(RowCount, this._frequencies.GetLength(0));
            this._columnCount = Math.Min(ColumnCount, this._frequencies.GetLength(1));

            this._dropValue = 1;
            this._dataFrequency = 1;
            this._displayType = FrequencyDisplayType.ColorCells;
            this._visible = true;
            this.Recalculate = true;
            // With MaxFrequency equal to the palette length, Draw's scaling gives count k palette
            // entry k - 1.
            this._maxFreq = pal.Length;
        }

        public int RowCount
        {
            get
            {
                return this._rowCount;
            }

            set
            {
                // Capped at the 150-row grid; the owner redraws only when the stored value
                // changes.
                value = Math.Min(value, this._frequencies.GetLength(0));
                if (this._rowCount != value)
                {
                    this._rowCount = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        public int ColumnCount
        {
            get
            {
                return this._columnCount;
            }

            set
            {
                value = Math.Min(value, this._frequencies.GetLength(1));
                if (this._columnCount != value)
                {
                    this._columnCount = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        /// <summary>
        /// Raw count for a grid cell, as left by the last Calculate. Indices are checked against
        /// the full 150 by 150 array, not the active counts.
        /// </summary>
        [IndexerName("Frequency")]
        public int this[int r, int c]
        {
            get
            {
                return this._frequencies[r, c];
            }
        }

        public int DropValue
        {
            get
            {
                return this._dropValue;
            }

            set
            {
                if (this._dropValue != value)
                {
                    this._dropValue = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        public int DataFrequency
        {
            get
            {
                return this._dataFrequency;
            }

            set
            {
                if (this._dataFrequency != value)
                {
                    this._dataFrequency = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        public FrequencyDisplayType DisplayType
        {
            get
            {
                return this._displayType;
            }

            set
            {
                if (this._displayType != value)
                {
                    this._displayType = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }
        
        public bool Visible
        {
            get
            {
                return this._visible;
            }

            set
            {
                if (this._visible != value)
                {
                    this._visible = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }
        
        /// <summary>
        /// Set by the constructor and Clone and cleared by Calculate; Draw recalculates while it is
        /// true. The property setters in this class do not set it.
        /// </summary>
        public bool Recalculate { get; set; }

        public Palette Colors
        {
            get
            {
                return this._palette;
            }

            set
            {
                if (this._palette != value)
                {
                    this._palette = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        public CrossPlotBase OwnerCrossPlot { get; set; }

        //  set/get properties for the new max frequency
        public int MaxFrequency
        {
            get
            {
                // When the display type has its zero value, the getter reports 36 whatever was
                // stored. Draw's color scaling reads _maxFreq directly, while the Z-axis legend
                // uses this getter.
                if (this.DisplayType == default(FrequencyDisplayType))
                {
                    return 36;
                }

                return this._maxFreq;
            }

            set
            {
                if (this._maxFreq != value)
                {
                    this._maxFreq = value;
                    this.OwnerCrossPlot.ReDrawAll();
                }
            }
        }

        public void Calculate()
        {
            int row, col;
            // Clears the whole 150 by 150 array, not just the active cells, so cells beyond the
            // current size hold no old counts if the grid is later enlarged.
            for (row = 0; row <= this._frequencies.GetUpperBound(0); row++)
            {
                for (col = 0; col <= this._frequencies.GetUpperBound(1); col++)
                {
                    this._frequencies[row, col] = 0;
                }
            }

            this._zSum = null;
            this._zCount = null;

            float[] X = null;
            float[] Y = null;
            float[] Z = null;
            // Z may come back null when the owner has no Z data; every point then goes to the
            // overload without Z.
            this.OwnerCrossPlot.GetDisplayedPoints(ref X, ref Y, ref Z, null, false, false, null);
            this.OwnerCrossPlot.TotPts = 0;
            // TotAllPts holds every displayed point, counted before sampling and range checks.
            this.OwnerCrossPlot.TotAllPts = X.Length;
            
            for (int i = 0; i <= X.Length - 1; i++)
            {
                // A DataFrequency of 0 throws DivideByZeroException here.
                if (i % this._dataFrequency == 0)
                {
                    PointF pt = new PointF(X[i], Y[i]);
                    // -999 marks a missing Z value; such points are still counted, only without a
                    // Z contribution.
                    if (Z != null && Z[i] != -999f)
                    {
                        this.IncrementCount(pt, Z[i]);
                    }
                    else
                    {
                        this.IncrementCount(pt);
                    }
                }
            }

            this.Recalculate = false;
        }

        /// <summary>
        /// Returns the character shown for a count. Counts 1 to 9 become '1' to '9' (48 is the code
        /// of '0'), and 10 to 35 become 'a' to 'z' (10 + 87 = 97, 'a'). Zero, negatives and 36 or
        /// more show '#'.
        /// </summary>
        private string SelectChar(int frequency)
        {
            if (frequency > 0 && frequency < 10)
            {
                char freqCharacter = Convert.ToChar(frequency + 48);
                return freqCharacter.ToString();
            }
            else if (frequency > 9 && frequency < 36)
            {
                return Convert.ToChar(frequency + 87).ToString();
            }
            else {
                return "#";
            }
        }

        public void Draw()
        {
            // Skips drawing when the canvas is a VCL canvas that has no window handle yet.
            if (this.OwnerCrossPlot.MetaCanvas is Borland.Vcl.TCanvas && !((Borland.Vcl.TCanvas)this.OwnerCrossPlot.MetaCanvas).HandleAllocated())
            {
                return;
            }

            if (!this._visible)
            {
                return;
            }

            // Counts are rebuilt only when Recalculate is set; otherwise the previous counts are
            // drawn.
            if (this.Recalculate)
            {
                this.Calculate();
            }

            TRect plotArea = this.OwnerCrossPlot.PlotAreaRect;

            for (int col = 0; col <= this._columnCount - 1; col++)
            {
                for (int row = 0; row <= this._rowCount - 1; row++)
                {
                    int val = this[row, col];
                    if (val >= this._dropValue)
                    {
                        // Pixel cell size from the plot area. Each cell starts at the floor of its
                        // offset and spans the ceiling of the size, so neighbours may overlap by a
                        // pixel but leave no gap.
                        float cellWidth = (float)(plotArea.GetWidth() / (double)this._columnCount);
                        float cellHeight = (float)(plotArea.GetHeight() / (double)this._rowCount);

                        TRect cellRect = TRect.Bounds(
                                            plotArea.Left + Convert.ToInt32(Math.Floor(col * cellWidth)), 
                                            plotArea.Top + Convert.ToInt32(Math.Floor(row * cellHeight)), 
                                            Convert.ToInt32(Math.Ceiling(cellWidth)), 
                                            Convert.ToInt32(Math.Ceiling(cellHeight)));

                        if (this._displayType == FrequencyDisplayType.ColorCells)
                        {
                            this.OwnerCrossPlot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Solid;
                            float n;

                            // n scales counts onto palette indices: count val maps to round((val -
                            // 1) * n). With a 10-color palette and MaxFrequency 4, n = 3, so
                            // counts 1, 2 and 3 take colors 0, 3 and 6. A MaxFrequency of 1 gives
                            // n = 0 and every cell the first color.
                            if (this._maxFreq == 1)
                            {
                                n = 0;
                            }
                            else
                            {
                                n = (float)(this._palette.Length - 1) / (this._maxFreq - 1);
                            }

                            // Counts whose val * n reaches the palette length take the last color;
                            // in the same example, count 4 gives 12 and uses color 9.
                            if ((val - 0) * n >= this._palette.Length)
                            {
                                this.OwnerCrossPlot.MetaCanvas.Brush.Color = this.Colors.GetWin32Color(this.Colors.Length - 1);
                            }
                            else
                            {
                                this.OwnerCrossPlot.MetaCanvas.Brush.Color = this.Colors.GetWin32Color(Convert.ToInt32((val - 1) * n));
                            }

                            this.OwnerCrossPlot.MetaCanvas.FillRect(cellRect);
                        }
                        else
                        {
                            this.OwnerCrossPlot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Clear;
                            this.OwnerCrossPlot.MetaCanvas.Font.Name = CrossPlotBase.FixedWidthFont;
                            // The font height follows the cell's pixel height plus 4.
                            this.OwnerCrossPlot.MetaCanvas.Font.Height = Convert.ToInt32(cellHeight + 4);

                            // Black unless this cell has a mean Z and a Z color rule gives a color
                            // for it.
                            TColor ZFontColor = ColorConversion.DotNetColorToTColor(Color.Black);
                            if (this.OwnerCrossPlot.PlotZ && this.OwnerCrossPlot.GetZ1CurveId(1) > 0
                                && this._zCount != null && this._zCount[row] != null && this._zCount[row][col] > 0)
                            {
                                // Mean Z of the cell's points that had a Z value; the count check
                                // above keeps this from dividing by zero.
                                float z = this._zSum[row][col] / this._zCount[row][col];

                                // ZaxesColor fills ZFontColor through ref when it returns true;
                                // otherwise the zone color path is tried.
                                if (this.OwnerCrossPlot.UseZaxesCol && this.OwnerCrossPlot.ZAxisColors.ZaxesColor(z, ref ZFontColor))
                                {
                                    this.OwnerCrossPlot.MetaCanvas.Font.Color = ZFontColor;
                                }
                                // Color by Zone Manager
                                else
                                {
                                    // Zone number from the Z1 axis pixel position of the mean,
                                    // passed through RAbsMinOf with 4320, then Int and Round. Only
                                    // zones above 0 and below the axis Intervals take a zone
                                    // color; the others leave the font black.
                                    int zone = Misc.Units.Misc.Round(DelphiSystemRoutines.Int(Misc.Units.Misc.RAbsMinOf((float)this.OwnerCrossPlot.Z1Axis.GetPixelValueAt(z), (float)4320)));
                                    if (zone > 0 && zone < this.OwnerCrossPlot.Z1Axis.Intervals)
                                    {
                                        ZFontColor = (TColor)this.OwnerCrossPlot.fServiceContainer.GetService<IZoneColors>().GetColor(zone);
                                    }
                                }
                            }

                            this.OwnerCrossPlot.MetaCanvas.Font.Color = ZFontColor;
                            // Counts from 36 up print as '#'.
                            string freqChar = this.SelectChar(val);
                            this.OwnerCrossPlot.MetaCanvas.TextRect(cellRect, freqChar, TTextFormat.tfCenter | TTextFormat.tfVerticalCenter);
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Reads settings written by Serialize; nothing is read unless the reader sits on the
        /// FrequencyPlot start element. Fields are set directly, so only DisplayType triggers a
        /// redraw, and Recalculate is left unchanged.
        /// </summary>
        public void DeSerialize(XmlTextReader reader)
        {
            if (reader.Name != "FrequencyPlot")
            {
                return;
            }

            // ReadElementString leaves the reader on the following node. When elements come in the
            // order Serialize writes them, each check below picks up the next element in the same
            // pass. The loop stops at the FrequencyPlot end element or at the end of input.
            do
            {
                if (!reader.Read())
                {
                    break;
                }

                if (reader.IsStartElement())
                {
                    if (reader.Name == "ColumnCount")
                    {
                        // Counts are capped at 150 as in the setters, and non-numeric text makes
                        // Convert throw FormatException.
                        this._columnCount = Math.Min(Convert.ToInt32(reader.ReadElementString()), this._frequencies.GetLength(1));
                    }
                    
                    if (reader.Name == "RowCount")
                    {
                        this._rowCount = Math.Min(Convert.ToInt32(reader.ReadElementString()), this._frequencies.GetLength(0));
                    }

                    if (reader.Name == "DropValue")
                    {
                        this._dropValue = Convert.ToInt32(reader.ReadElementString());
                    }

                    if (reader.Name == "DataFrequency")
                    {
                        this._dataFrequency = Convert.ToInt32(reader.ReadElementString());
                    }
                    
                    if (reader.Name == "MaxFrequency")
                    {
                        this._maxFreq = Convert.ToInt32(reader.ReadElementString());
                    }

                    if (reader.Name == "Visible")
                    {
                        this._visible = Convert.ToBoolean(reader.ReadElementString());
                    }

                    if (reader.Name == "DisplayType")
                    {
                        // Enum names are parsed case-sensitively, matching the names Serialize
                        // writes.
                        this.DisplayType = (FrequencyDisplayType)Enum.Parse(typeof(FrequencyDisplayType), reader.ReadElementString(), false);
                    }
                }
            } while (!(reader.NodeType == XmlNodeType.EndElement && reader.Name == "FrequencyPlot"));
        }

        /// <summary>
        /// Writes one FrequencyPlot element with seven child elements, in the order DeSerialize
        /// checks them. DisplayType is written as its enum name and Visible as True or False.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            writer.WriteStartElement("FrequencyPlot");

            writer.WriteElementString("ColumnCount", this._columnCount.ToString());
            writer.WriteElementString("RowCount", this._rowCount.ToString());
            writer.WriteElementString("DropValue", this._dropValue.ToString());
            writer.WriteElementString("DataFrequency", this._dataFrequency.ToString());
            writer.WriteElementString("MaxFrequency", this._maxFreq.ToString());
            writer.WriteElementString("Visible", this._visible.ToString());
            writer.WriteElementString("DisplayType", this._displayType.ToString());
            writer.WriteEndElement();
        }

        public object Clone()
        {
            // The clone shares the owner and palette objects. Counts are not copied; they are
            // rebuilt on its first Draw because Recalculate is true.
            CrossPlotFrequency clonedFrequencies = new CrossPlotFrequency(this.OwnerCrossPlot, this._palette, this.RowCount, this.ColumnCount);

            clonedFrequencies._dropValue = this._dropValue;
            clonedFrequencies._dataFrequency = this._dataFrequency;
            clonedFrequencies._displayType = this._displayType;
            clonedFrequencies._visible = this._visible;
            clonedFrequencies.Recalculate = true;
            clonedFrequencies._maxFreq = this._maxFreq;

            return clonedFrequencies;
        }
    }
}
