using System;

namespace Chart
{
    [Borland.Delphi.TUnitNameAttribute("Chart")]
    public partial class TCustomChartLegend : TTeeCustomShapePosition
    {
        /// <summary>
        /// Factory that builds TCustomChartLegend objects in two ways: CreateShape makes one bound
        /// to an owning panel, and CreateInstance makes one with no owner.
        /// </summary>
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class LegendFactory : TTeeCustomShapePosition.TeeCustomShapePositionFactory
        {
            /// <summary>
            /// Records TCustomChartLegend as the type this factory produces and links FClassParent
            /// to the parent factory's cdm, so the factory sits under the custom shape position
            /// factory.
            /// </summary>
            public LegendFactory()
            {
                this.FInstanceTypeHandle = typeof(TCustomChartLegend).TypeHandle;
                this.FClassParent = TTeeCustomShapePosition.TeeCustomShapePositionFactory.cdm;
            }

            /// <summary>
            /// Stores the single factory object in cdw. It then forces the legend's static
            /// constructor to run, which in turn runs the Chart.Units.Chart class constructor, so
            /// that unit is set up before any legend is built.
            /// </summary>
            static LegendFactory()
            {
                cdw = new LegendFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomChartLegend).TypeHandle);
            }

            /// <summary>
            /// Builds a fully set-up legend through the owner constructor, with symbol, title,
            /// items and dividing-line pen all created.
            /// </summary>
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new TCustomChartLegend(AOwner);
            }

            /// <summary>
            /// Uses the parameterless constructor, which only allocates ColumnWidths; every other
            /// owned object stays null until it is assigned.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new TCustomChartLegend();
            }
        }

        /// <summary>
        /// Returns the pixel height of one legend row. It starts from the canvas font height,
        /// raises it to at least 17 when check boxes are in effect, adds FVertSpacing, and in
        /// vertical layouts adds the dividing line width. Example: font 13, check boxes on, spacing
        /// 2, vertical with visible lines of width 1 gives max(17,13)=17, then 19, then 20. The
        /// result depends on whichever font the canvas holds at call time, which is why Clicked
        /// assigns the legend Font before calling it.
        /// </summary>
        internal int CalcItemHeight()
        {
            int result = ParentChart.Canvas.FontHeight;
            if (HasCheckBoxes())
            {
                result = Borland.Vcl.Units.Math.Max(17, result);
            }
            result += FVertSpacing;
            if (Vertical && DividingLines.Visible)
            {
                result += DividingLines.Width;
            }
            return result;
        }

        /// <summary>
        /// Returns the y of the first item row, below the title when one is drawn. The title adds
        /// Height+2, plus the absolute vertical shadow size when the title is opaque and shadowed.
        /// Both DrawItem and ClickedRow start from this value, so drawing and hit testing share the
        /// same origin.
        /// </summary>
        internal int FirstItemTop()
        {
            int result = ShapeBounds.Top;
            if (IDrawTitle)
            {
                result += Title.Height + 2;
                if (!Title.Transparent && Title.Shadow.Visible)
                {
                    result += System.Math.Abs(Title.Shadow.VertSize);
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards to the Items indexer with no range check here, so an index outside Items is
        /// handled by TLegendItems.
        /// </summary>
        internal TLegendItem GetItem(int Index)
        {
            return Items[Index];
        }

        /// <summary>
        /// Picks the series whose values the legend shows. An explicit FSeries always wins.
        /// Otherwise it takes chart.GetASeries() if that series is shown in the legend. Failing
        /// that, it takes the first series, in chart order, that is both active and ShowInLegend.
        /// If the scan finds none, the GetASeries result is returned unchanged, so callers such as
        /// CalcTotalItems check ShowInLegend again.
        /// </summary>
        internal TeEngine.TChartSeries GetLegendSeries()
        {
            TeEngine.TChartSeries result = FSeries;
            if (result == null)
            {
                TCustomChart chart = ParentChart as TCustomChart;
                result = chart.GetASeries();
                // The null-conditional comparison sends both a null series and a series with
                // ShowInLegend false into the scan.
                if (!(result?.ShowInLegend == true))
                {
                    int count = chart.SeriesCount();
                    for (int i = 0; i < count; i++)
                    {
                        TeEngine.TChartSeries series = chart[i];
                        if (series.Active && series.ShowInLegend)
                        {
                            result = series;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the shape bounds as they stand, so the value is only current after the layout
        /// code has set ShapeBounds.
        /// </summary>
        internal Borland.Vcl.TRect GetRectLegend()
        {
            return ShapeBounds;
        }

        /// <summary>
        /// Reads the configured symbol width. This can differ from IColorWidth, which
        /// CalcTotalWidth derives per layout through Symbol.CalcWidth.
        /// </summary>
        internal int GetSymbolWidth()
        {
            return FSymbol.Width;
        }

        /// <summary>
        /// Only left and right alignments count as vertical; top and bottom lay items out in
        /// columns. The layout and hit-test code branch on this value.
        /// </summary>
        internal bool GetVertical()
        {
            return Alignment == TLegendAlignment.laLeft || Alignment == TLegendAlignment.laRight;
        }

        /// <summary>
        /// Check boxes are ignored when the resolved style is lsValues, so a value legend draws no
        /// boxes and DoMouseDown does not toggle anything, even with CheckBoxes set.
        /// </summary>
        internal bool HasCheckBoxes()
        {
            return CheckBoxes && InternalLegendStyle != TLegendStyle.lsValues;
        }

        /// <summary>
        /// Publishes the pen that series symbol drawing should use through the chart's LegendPen.
        /// It is null when the symbol keeps its default pen, otherwise Symbol.Pen. DrawItem calls
        /// it before drawing each item's symbol.
        /// </summary>
        internal void PrepareSymbolPen()
        {
            if (Symbol.DefaultPen)
            {
                (this.ParentChart as TCustomChart).LegendPen = null;
            }
            else
            {
                (this.ParentChart as TCustomChart).LegendPen = Symbol.Pen;
            }
        }

        /// <summary>
        /// Repaints only when the value actually changes, and only when the legend is attached to a
        /// chart.
        /// </summary>
        internal void SetAlignment(TLegendAlignment Value)
        {
            if (FAlignment != Value)
            {
                FAlignment = Value;
                if (this.ParentChart != null)
                {
                    ParentChart.Invalidate();
                }
            }
        }

        /// <summary>
        /// This and the other plain setters pass the backing field by reference to ParentChart's
        /// SetBooleanProperty or SetIntegerProperty, so the chart performs the assignment. Unlike
        /// SetAlignment, they need ParentChart to be non-null.
        /// </summary>
        internal void SetCheckBoxes(bool Value)
        {
            ParentChart.SetBooleanProperty(ref this.FCheckBoxes, Value);
        }

        /// <summary>
        /// Switching to radio style leaves at most one series active. The first series that is
        /// active and shown in the legend keeps its state, and every later one is deactivated.
        /// Example: series A, B and C all active and shown leaves only A active. Series hidden from
        /// the legend are not touched, and switching back to cbsCheck does not reactivate anything.
        /// </summary>
        internal void SetCheckBoxesStyle(TCheckBoxesStyle Value)
        {
            if (FCheckBoxesStyle != Value)
            {
                FCheckBoxesStyle = Value;
                if (FCheckBoxesStyle == TCheckBoxesStyle.cbsRadio)
                {
                    TeEngine.TCustomAxisPanel panel = this.ParentChart as TeEngine.TCustomAxisPanel;
                    int activeCount = 0;
                    int count = panel.SeriesCount();
                    for (int i = 0; i < count; i++)
                    {
                        if (panel[i].Active && panel[i].ShowInLegend)
                        {
                            activeCount++;
                            if (activeCount > 1)
                            {
                                panel[i].Active = false;
                            }
                        }
                    }
                }
                if (this.ParentChart != null)
                {
                    ParentChart.Invalidate();
                }
            }
        }

        internal void SetCurrentPage(bool Value)
        {
            ParentChart.SetBooleanProperty(ref this.FCurrentPage, Value);
        }

        /// <summary>
        /// Copies the settings into the owned pen through Assign instead of replacing it, so the
        /// legend keeps its own pen and its change handler.
        /// </summary>
        internal void SetDividingLines(TeCanvas.TChartHiddenPen Value)
        {
            (this.FDividingLines).Assign(Value);
        }

        /// <summary>
        /// Rejects negative values with a LegendException before anything is stored, so 0 is the
        /// smallest accepted first index. No upper bound is checked here; CalcTotalItems clamps the
        /// item count to 0 when FirstValue passes the end.
        /// </summary>
        internal void SetFirstValue(int Value)
        {
            if (Value < 0)
            {
                throw new LegendException(TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue);
            }
            ParentChart.SetIntegerProperty(ref this.FFirstValue, Value);
        }

        internal void SetFontSeriesColor(bool Value)
        {
            ParentChart.SetBooleanProperty(ref this.FFontSeriesColor, Value);
        }

        internal void SetHorizMargin(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FHorizMargin, Value);
        }

        internal void SetInverted(bool Value)
        {
            ParentChart.SetBooleanProperty(ref this.FInverted, Value);
        }

        internal void SetLeftPercent(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FLeftPercent, Value);
        }

        /// <summary>
        /// Resolves InternalLegendStyle right away, so the drawing and counting code sees the new
        /// effective style before the repaint.
        /// </summary>
        internal void SetLegendStyle(TLegendStyle Value)
        {
            if (FLegendStyle != Value)
            {
                FLegendStyle = Value;
                CalcLegendStyle();
                if (this.ParentChart != null)
                {
                    ParentChart.Invalidate();
                }
            }
        }

        internal void SetMaxNumRows(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FMaxNumRows, Value);
        }

        internal void SetPosUnits(TeeProcs.TTeeUnits Value)
        {
            if (FPosUnits != Value)
            {
                FPosUnits = Value;
                if (this.ParentChart != null)
                {
                    ParentChart.Invalidate();
                }
            }
        }

        internal void SetResizeChart(bool Value)
        {
            ParentChart.SetBooleanProperty(ref this.FResizeChart, Value);
        }

        /// <summary>
        /// Invalidates even when the same series is assigned again. Assigning null makes
        /// GetLegendSeries pick a series automatically again.
        /// </summary>
        internal void SetSeries(TeEngine.TChartSeries Value)
        {
            FSeries = Value;
            if (this.ParentChart != null)
            {
                ParentChart.Invalidate();
            }
        }

        /// <summary>
        /// Copies into the owned symbol through Assign, so the source object stays with the caller.
        /// </summary>
        internal void SetSymbol(TLegendSymbol Value)
        {
            FSymbol.Assign(Value);
        }

        /// <summary>
        /// Writes straight to the symbol; the ColorWidth property reads and writes through this
        /// path.
        /// </summary>
        internal void SetSymbolWidth(int Value)
        {
            FSymbol.Width = Value;
        }

        internal void SetTextStyle(TeEngine.TLegendTextStyle Value)
        {
            if (FTextStyle != Value)
            {
                FTextStyle = Value;
                if (this.ParentChart != null)
                {
                    ParentChart.Invalidate();
                }
            }
        }

        /// <summary>
        /// Copies into the owned title through Assign rather than taking over the passed object.
        /// </summary>
        internal void SetTitle(TLegendTitle Value)
        {
            FTitle.Assign(Value);
        }

        internal void SetTopLeftPos(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FTopLeftPos, Value);
        }

        internal void SetTopPercent(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FTopPercent, Value);
        }

        internal void SetVertMargin(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FVertMargin, Value);
        }

        internal void SetVertSpacing(int Value)
        {
            ParentChart.SetIntegerProperty(ref this.FVertSpacing, Value);
        }

        /// <summary>
        /// Resolves lsAuto into a concrete style. It chooses lsSeries when CheckBoxes is on or more
        /// than one series is active, and lsValues otherwise. Example: two active series without
        /// check boxes gives lsSeries; one active series gives lsValues. Any explicit style is used
        /// as is. The result reflects the active-series count at the moment of the call.
        /// </summary>
        protected internal void CalcLegendStyle()
        {
            if (FLegendStyle == TLegendStyle.lsAuto)
            {
                if (CheckBoxes || (this.ParentChart as TCustomChart).CountActiveSeries() > 1)
                {
                    InternalLegendStyle = TLegendStyle.lsSeries;
                }
                else
                {
                    InternalLegendStyle = TLegendStyle.lsValues;
                }
            }
            else
            {
                InternalLegendStyle = FLegendStyle;
            }
        }

        /// <summary>
        /// Handles a click on legend item PointIndex, which is -1 when no item was hit. It returns
        /// true whenever check boxes are in effect and an item index was given, even if no series
        /// was found to change. For groups, check style flips a group between gaNo and gaYes (any
        /// state other than gaNo becomes gaNo), and radio style activates only the clicked group.
        /// For series, check style toggles the clicked series; radio style walks legend positions
        /// 0..SeriesCount-1 and leaves only position PointIndex active. Example: radio with three
        /// series and PointIndex 1 makes series 1 the only active one.
        /// </summary>
        protected internal bool DoMouseDown(int x, int y, int PointIndex)
        {
            bool result = false;
            if (HasCheckBoxes() && PointIndex != -1)
            {
                TCustomChart chart = this.ParentChart as TCustomChart;
                if (InternalLegendStyle == TLegendStyle.lsSeriesGroups)
                {
                    if (CheckBoxesStyle == TCheckBoxesStyle.cbsCheck)
                    {
                        TeEngine.TSeriesGroup group = chart.SeriesList.Groups[PointIndex];
                        if (group.Active == TeEngine.TSeriesGroupActive.gaNo)
                        {
                            group.Active = TeEngine.TSeriesGroupActive.gaYes;
                        }
                        else
                        {
                            group.Active = TeEngine.TSeriesGroupActive.gaNo;
                        }
                    }
                    else
                    {
                        TeEngine.TSeriesGroups groups = chart.SeriesList.Groups;
                        int count = groups.Count;
                        for (int i = 0; i < count; i++)
                        {
                            if (i == PointIndex)
                            {
                                groups[i].Active = TeEngine.TSeriesGroupActive.gaYes;
                            }
                            else
                            {
                                groups[i].Active = TeEngine.TSeriesGroupActive.gaNo;
                            }
                        }
                    }
                }
                else if (CheckBoxesStyle == TCheckBoxesStyle.cbsCheck)
                {
                    TeEngine.TChartSeries series = chart.SeriesLegend(PointIndex, false);
                    if (series != null)
                    {
                        series.Active = !series.Active;
                    }
                }
                else
                {
                    int count = chart.SeriesCount();
                    for (int i = 0; i < count; i++)
                    {
                        TeEngine.TChartSeries series = chart.SeriesLegend(i, false);
                        if (series != null)
                        {
                            series.Active = (i == PointIndex);
                        }
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Supplies the gradient kind that the base shape uses for the legend background.
        /// </summary>
        protected internal override TeCanvas.TTeeGradient.GradientKind GetGradientClass()
        {
            return TChartLegendGradient.qg.cec;
        }

        /// <summary>
        /// Sets the defaults: right alignment, automatic style, 10 maximum rows, TopLeftPos 10,
        /// chart resizing on, automatic column widths, and pixel units. ILastValue starts at -1, so
        /// the FirstValue..ILastValue loops run zero times until a layout sets it. The symbol's
        /// CalcItemHeight is wired to this legend's CalcItemHeight so symbol sizing follows row
        /// height. ColumnWidths holds one width for each of the two text columns.
        /// </summary>
        public TCustomChartLegend(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
        {
            ColumnWidths = new int[2];
            InternalLegendStyle = TLegendStyle.lsAuto;
            ILastValue = -1;
            FAlignment = TLegendAlignment.laRight;
            FCurrentPage = true;
            FSymbol = new TLegendSymbol(AOwner);
            FSymbol.CalcItemHeight = new TSymbolCalcHeight(CalcItemHeight);
            // The dividing-line pen reports changes to ParentChart.CanvasChanged only when an
            // owning chart exists; otherwise it is created with no handler.
            if (this.ParentChart != null)
            {
                FDividingLines = new TeCanvas.TChartHiddenPen(new Borland.Vcl.TNotifyEvent(ParentChart.CanvasChanged));
            }
            else
            {
                FDividingLines = new TeCanvas.TChartHiddenPen(null);
            }
            FLegendStyle = TLegendStyle.lsAuto;
            FMaxNumRows = 10;
            FTextStyle = TeEngine.TLegendTextStyle.ltsLeftValue;
            FTopLeftPos = 10;
            FResizeChart = true;
            ColumnWidthAuto = true;
            FTitle = new TLegendTitle(ParentChart);
            FItems = new TLegendItems();
            FItems.ILegend = this;
            FPosUnits = TeeProcs.TTeeUnits.muPixels;
        }

        /// <summary>
        /// Frees the four owned objects before the base class is disposed. Disposed_ makes a second
        /// call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FItems.Free();
                FTitle.Free();
                FSymbol.Free();
                (this.FDividingLines).Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// A legend source has its plain fields copied directly, without the setters' repaint.
        /// DividingLines, Symbol and Title go through their setters, which Assign into the owned
        /// objects instead of sharing them. FSeries and the Items collection are not in this list.
        /// base.Assign runs for every source, legend or not.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TCustomChartLegend)
            {
                TCustomChartLegend other = Source as TCustomChartLegend;
                FAlignment = other.FAlignment;
                FCheckBoxes = other.FCheckBoxes;
                FCheckBoxesStyle = other.FCheckBoxesStyle;
                FCurrentPage = other.FCurrentPage;
                DividingLines = other.DividingLines;
                FFirstValue = other.FFirstValue;
                FFontSeriesColor = other.FFontSeriesColor;
                FHorizMargin = other.FHorizMargin;
                FInverted = other.FInverted;
                FLeftPercent = other.FLeftPercent;
                FLegendStyle = other.FLegendStyle;
                FMaxNumRows = other.FMaxNumRows;
                FPosUnits = other.FPosUnits;
                FResizeChart = other.FResizeChart;
                this.Symbol = other.Symbol;
                FTextStyle = other.FTextStyle;
                this.Title = other.FTitle;
                FTopLeftPos = other.FTopLeftPos;
                FTopPercent = other.FTopPercent;
                FVertMargin = other.FVertMargin;
                FVertSpacing = other.FVertSpacing;
            }
            base.Assign(Source);
        }

        /// <summary>
        /// Returns the absolute legend index under point x,y, FirstValue included, or -1. The
        /// legend Font is assigned before CalcItemHeight so row height matches drawing. Horizontal
        /// layouts split the shape width evenly into NumCols columns and compute
        /// row*NumCols+column. Example: width 300 and NumCols 3 give columns of 100; x at Left+150
        /// hits column 1; row 2 gives 7; FirstValue 5 gives 12. A NumCols of 0 leaves -1 and avoids
        /// dividing by zero.
        /// </summary>
        public int Clicked(int x, int y)
        {
            ClickState state = new ClickState();
            state.y = y;
            int result = -1;
            Borland.Vcl.TRect bounds = ClickRect(this);
            if (x >= bounds.Left && state.y >= bounds.Top && x <= bounds.Right && state.y <= bounds.Bottom)
            {
                ParentChart.Canvas.AssignFont(Font);
                state.tmpH = CalcItemHeight();
                if (Vertical)
                {
                    result = ClickedRow(ref state, this);
                    if (result != -1)
                    {
                        result += FirstValue;
                    }
                }
                else if (NumCols > 0)
                {
                    int columnWidth = (ShapeBounds.Right - ShapeBounds.Left) / NumCols;
                    int numCols = NumCols;
                    // The loop does not break on a match, so an x exactly on a shared column edge
                    // resolves to the later column.
                    for (int column = 0; column < numCols; column++)
                    {
                        int left = ShapeBounds.Left + 1 + column * columnWidth;
                        if (x >= left && x <= left + columnWidth)
                        {
                            result = ClickedRow(ref state, this);
                            if (result != -1)
                            {
                                result *= NumCols;
                                // Inverted order mirrors the column and, when the item count is
                                // not a multiple of NumCols, pulls back for the short row.
                                // Example: 7 items and NumCols 3, row result 0, column 0 give
                                // 0+2=2; the remainder 7%3=1 then subtracts 3-1=2, giving 0.
                                if (Inverted)
                                {
                                    result += NumCols - column - 1;
                                    int remainder = (LastValue - FirstValue + 1) % NumCols;
                                    if (remainder > 0)
                                    {
                                        result -= NumCols - remainder;
                                    }
                                }
                                else
                                {
                                    result += column;
                                }
                                // A hit on an empty cell past the last item, as on a short final
                                // row, gives -1 instead of an index.
                                if (result > ITotalItems - 1)
                                {
                                    result = -1;
                                }
                                else
                                {
                                    result += FirstValue;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the series legend text for one value and replaces line separators with spaces, so
        /// each entry stays on a single line. A ValueIndex of -1 gives an empty string.
        /// </summary>
        public string FormattedValue(TeEngine.TChartSeries ASeries, int ValueIndex)
        {
            string result;
            if (ValueIndex != -1)
            {
                result = TeeProcs.Units.TeeProcs.ReplaceChar(ASeries.LegendString(ValueIndex, TextStyle), TeEngine.Units.TeEngine.TeeLineSeparator, ' ');
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Builds the text for item Index from the resolved style. lsSeries uses the series title.
        /// lsValues formats value Index of the legend series. lsLastValues formats the last legend
        /// item of the Index-th legend series. lsSeriesGroups uses the group name. Any other value,
        /// such as an unresolved lsAuto, returns null. The !CheckBoxes argument follows the same
        /// rule CalcTotalItems uses, where inactive series are counted only when CheckBoxes is on.
        /// </summary>
        public string FormattedLegend(int Index)
        {
            string result = null;
            TCustomChart chart = this.ParentChart as TCustomChart;
            TeEngine.TChartSeries series;
            switch (InternalLegendStyle)
            {
                case TLegendStyle.lsSeries:
                    result = chart.SeriesTitleLegend(Index, !CheckBoxes);
                    break;
                case TLegendStyle.lsValues:
                    result = chart.FormattedValueLegend(GetLegendSeries(), Index);
                    break;
                case TLegendStyle.lsLastValues:
                    series = chart.SeriesLegend(Index, !CheckBoxes);
                    result = chart.FormattedValueLegend(series, series.CountLegendItems() - 1);
                    break;
                case TLegendStyle.lsSeriesGroups:
                    result = chart.SeriesList.Groups[Index].Name;
                    break;
            }
            return result;
        }

        /// <summary>
        /// With check boxes in effect the legend is drawn even when no series is active; otherwise
        /// at least one active series is required, along with Visible.
        /// </summary>
        public bool ShouldDraw()
        {
            return Visible && (HasCheckBoxes() || (this.ParentChart as TCustomChart).CountActiveSeries() > 0);
        }

        /// <summary>
        /// ITotalItems is the count from the last layout, not a live count.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int TotalLegendItems
        {
            get { return ITotalItems; }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TRect RectLegend
        {
            get { return GetRectLegend(); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Vertical
        {
            get { return GetVertical(); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendAlignment Alignment
        {
            get { return FAlignment; }
            set { SetAlignment(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool CheckBoxes
        {
            get { return FCheckBoxes; }
            set { SetCheckBoxes(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TCheckBoxesStyle CheckBoxesStyle
        {
            get { return FCheckBoxesStyle; }
            set { SetCheckBoxesStyle(value); }
        }

        /// <summary>
        /// Maps to the symbol's configured width. Drawing uses IColorWidth, which CalcTotalWidth
        /// computes and sets to 0 for series groups.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ColorWidth
        {
            get { return GetSymbolWidth(); }
            set { SetSymbolWidth(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool CurrentPage
        {
            get { return FCurrentPage; }
            set { SetCurrentPage(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TeCanvas.TChartHiddenPen DividingLines
        {
            get { return FDividingLines; }
            set { SetDividingLines(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int FirstValue
        {
            get { return FFirstValue; }
            set { SetFirstValue(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool FontSeriesColor
        {
            get { return FFontSeriesColor; }
            set { SetFontSeriesColor(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int HorizMargin
        {
            get { return FHorizMargin; }
            set { SetHorizMargin(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Inverted
        {
            get { return FInverted; }
            set { SetInverted(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendItem this[int Index]
        {
            get { return GetItem(Index); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendItems Items
        {
            get { return FItems; }
        }

        /// <summary>
        /// Holds -1 until a layout has set the last shown index.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int LastValue
        {
            get { return ILastValue; }
        }

        [System.ComponentModel.Browsable(false)]
        public int LeftPercent
        {
            get { return FLeftPercent; }
            set { SetLeftPercent(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendStyle LegendStyle
        {
            get { return FLegendStyle; }
            set { SetLegendStyle(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int MaxNumRows
        {
            get { return FMaxNumRows; }
            set { SetMaxNumRows(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TeeProcs.TTeeUnits PositionUnits
        {
            get { return FPosUnits; }
            set { SetPosUnits(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool ResizeChart
        {
            get { return FResizeChart; }
            set { SetResizeChart(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TeEngine.TChartSeries Series
        {
            get { return FSeries; }
            set { SetSeries(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendSymbol Symbol
        {
            get { return FSymbol; }
            set { SetSymbol(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TeEngine.TLegendTextStyle TextStyle
        {
            get { return FTextStyle; }
            set { SetTextStyle(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public TLegendTitle Title
        {
            get { return FTitle; }
            set { SetTitle(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int TopPercent
        {
            get { return FTopPercent; }
            set { SetTopPercent(value); }
        }

        /// <summary>
        /// Exposed as TopPos, but CalcHorizBounds reads it as a percentage shift from the centred
        /// position of a horizontal legend.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int TopPos
        {
            get { return FTopLeftPos; }
            set { SetTopLeftPos(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int VertMargin
        {
            get { return FVertMargin; }
            set { SetVertMargin(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int VertSpacing
        {
            get { return FVertSpacing; }
            set { SetVertSpacing(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Runs the Chart.Units.Chart class constructor before any legend static state is used.
        /// </summary>
        static TCustomChartLegend()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }

        /// <summary>
        /// Only ColumnWidths is created here. FSymbol, FTitle, FItems and FDividingLines keep their
        /// null defaults.
        /// </summary>
        public TCustomChartLegend()
        {
            this.ColumnWidths = new int[2];
        }

        /// <summary>
        /// An assigned Symbol OnDraw handler replaces default drawing completely and runs even when
        /// IColorWidth is 0. By default nothing is drawn for a zero width, which is the case for
        /// series groups. With a series, the series draws its own legend mark for AIndex, where -1
        /// means the whole series; with no series, a white symbol is drawn.
        /// </summary>
        private static void DrawSymbol(TCustomChartLegend Self, TeEngine.TChartSeries ASeries, int AIndex, Borland.Vcl.TRect R)
        {
            if (Self.Symbol.FOnDraw == null)
            {
                if (Self.IColorWidth > 0)
                {
                    if (ASeries != null)
                    {
                        ASeries.DrawLegend(AIndex, R);
                    }
                    else
                    {
                        Self.FSymbol.Draw(Borland.Vcl.Units.Graphics.clWhite, R);
                    }
                }
            }
            else
            {
                Self.Symbol.FOnDraw(Self.Symbol, ASeries, AIndex, R);
            }
        }

        /// <summary>
        /// Draws item ItemIndex, the absolute legend index, at ItemOrder, its 0-based place on
        /// screen. Order values at or beyond ITotalItems draw nothing. Text is drawn with a clear
        /// brush and transparent background so the legend fill shows through.
        /// </summary>
        private static void DrawItem(ref LegendLayout layout, TCustomChartLegend Self, int ItemIndex, int ItemOrder)
        {
            ColumnState column = new ColumnState();
            if (ItemOrder < Self.ITotalItems)
            {
                TCustomChart chart = Self.ParentChart as TCustomChart;
                TeCanvas.TCanvas3D canvas = chart.Canvas;
                canvas.Brush.Color = Self.Color;
                canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
                canvas.BackMode = TeCanvas.TCanvasBackMode.cbmTransparent;
                Self.PrepareSymbolPen();
                int posX = layout.XLegendText;
                int offsetX = 0;
                int posY = Self.FirstItemTop() + 1 + layout.ItemsTopMargin;
                int symbolX = layout.XLegendColor;
                int row;
                if (Self.Vertical)
                {
                    row = ItemOrder;
                }
                else
                {
                    // Horizontal layouts place items across columns. The row is ItemOrder /
                    // NumCols, and the x shift is the column times (tmpMaxWidth + IColorWidth +
                    // 8), with 15 more when check boxes are in effect. Example: tmpMaxWidth 60,
                    // IColorWidth 20, NumCols 3 and ItemOrder 4 give row 1, column 1 and an offset
                    // of 88.
                    row = ItemOrder / Self.NumCols;
                    offsetX = layout.tmpMaxWidth + Self.IColorWidth + 4 + 4;
                    if (Self.HasCheckBoxes())
                    {
                        offsetX += 15;
                    }
                    offsetX *= ItemOrder % Self.NumCols;
                    posX += offsetX;
                    symbolX += offsetX;
                }
                // Rows start ItemsTopMargin below FirstItemTop()+1, with half the vertical spacing
                // added, so the spacing splits evenly above and below the text. The chart's
                // OnGetLegendPos handler may then move the text x, the y and the symbol x.
                posY += row * layout.ItemHeight + Self.FVertSpacing / 2;
                if (chart.FOnGetLegendPos != null)
                {
                    chart.FOnGetLegendPos(chart, ItemIndex, ref posX, ref posY, ref symbolX);
                }
                column.PosXLegend = posX - 2;
                // Series-based styles take the font colour from the series at that legend
                // position. The other styles use tmpSeries' colour for this item, where tmpSeries
                // was set by DrawItems.
                if (Self.FontSeriesColor)
                {
                    if (Self.InternalLegendStyle == TLegendStyle.lsSeries || Self.InternalLegendStyle == TLegendStyle.lsLastValues)
                    {
                        canvas.Font.Color = chart.SeriesLegend(ItemIndex, !Self.CheckBoxes).SeriesColor;
                    }
                    else
                    {
                        canvas.Font.Color = layout.tmpSeries.LegendItemColor(ItemIndex);
                    }
                }
                // Draws up to two text columns. For lsSeries, text is always placed at TextAlign
                // 0. In other styles a column whose text style is in the given set is anchored at
                // its right edge. In that case AlignRightColumn already moves PosXLegend by the
                // column width and clears IncPos, so the width is not added twice.
                column.t = 0;
                do
                {
                    string text = ItemText(ref layout, Self, ItemOrder, column.t);
                    column.IncPos = true;
                    if (Self.InternalLegendStyle == TLegendStyle.lsSeries)
                    {
                        canvas.TextAlign = 0;
                    }
                    else if (column.t == 0)
                    {
                        AlignRightColumn(ref column, Self, TextStyleSet.ltsLeftValue | TextStyleSet.ltsLeftPercent | TextStyleSet.ltsXValue | TextStyleSet.ltsValue | TextStyleSet.ltsPercent | TextStyleSet.ltsXAndValue | TextStyleSet.ltsXAndPercent);
                    }
                    else if (column.t == 1)
                    {
                        AlignRightColumn(ref column, Self, TextStyleSet.ltsRightValue | TextStyleSet.ltsRightPercent | TextStyleSet.ltsXAndValue | TextStyleSet.ltsXAndPercent);
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        int textY;
                        if (Self.HasCheckBoxes())
                        {
                            textY = posY + 1;
                        }
                        else
                        {
                            textY = posY;
                        }
                        TLegendItem item = Self[ItemIndex];
                        // Custom item lists take over column 0 position, y, text and alignment,
                        // and the column 1 text, from the stored items. Otherwise the first column
                        // records the computed position, alignment and both texts into the item,
                        // so Items mirrors what was drawn.
                        if (Self.FItems.FCustom && Self.FItems.Count > ItemIndex)
                        {
                            if (column.t == 0)
                            {
                                column.PosXLegend = item.FLeft;
                                textY = item.FTop;
                                text = item.FText;
                                canvas.TextAlign = item.FAlign;
                            }
                            else
                            {
                                text = item.FText2;
                            }
                        }
                        else if (column.t == 0)
                        {
                            item.FLeft = column.PosXLegend;
                            item.FTop = textY;
                            item.FText = text;
                            item.FText2 = ItemText(ref layout, Self, ItemOrder, 1);
                            item.FAlign = canvas.TextAlign;
                        }
                        canvas.TextOut(column.PosXLegend, textY, text, Self.TextFormat == TeeProcs.TTextFormat.ttfHtml);
                    }
                    // The x advances for every column, even when its text is empty, so column 1
                    // keeps its place when column 0 is blank.
                    if (column.IncPos)
                    {
                        column.PosXLegend += Self.ColumnWidths[column.t];
                    }
                    column.PosXLegend += layout.ISpaceWidth;
                    column.t++;
                }
                while (column.t != 2);
                // Custom items reuse their stored symbol rectangle. Otherwise the rectangle spans
                // IColorWidth from symbolX and ItemHeight+1 from posY, inset 2 at the top and
                // 3+FVertSpacing at the bottom. Example: posY 100, ItemHeight 20 and spacing 2
                // give Top 102 and Bottom 116. Continuous symbols drop the insets except at the
                // top of the first item and the bottom of the last, so neighbouring symbols touch.
                Borland.Vcl.TRect symbolRect = new Borland.Vcl.TRect();
                if (Self.FItems.Custom)
                {
                    symbolRect = Self[ItemIndex].FSymbol;
                }
                else
                {
                    symbolRect.Left = symbolX;
                    symbolRect.Right = symbolX + Self.IColorWidth;
                    symbolRect.Top = posY;
                    symbolRect.Bottom = posY + layout.ItemHeight + 1;
                    if (!Self.FSymbol.Continuous || ItemOrder == 0)
                    {
                        symbolRect.Top = symbolRect.Top + 2;
                    }
                    if (!Self.FSymbol.Continuous || ItemOrder == Self.ILastValue - Self.FirstValue)
                    {
                        symbolRect.Bottom = symbolRect.Bottom - (3 + Self.FVertSpacing);
                    }
                    Self[ItemIndex].FSymbol = symbolRect;
                }
                // Group legends draw only a check box, ticked unless the group is gaNo. Series
                // styles with check boxes tie the box to the series' Active flag and then draw its
                // symbol. Value styles map the legend index back to a value index before drawing.
                if (Self.InternalLegendStyle == TLegendStyle.lsSeriesGroups)
                {
                    if (Self.CheckBoxes)
                    {
                        DrawCheckBox(Self, ref layout, !(chart.SeriesList.Groups[ItemIndex].Active == TeEngine.TSeriesGroupActive.gaNo), offsetX, posY);
                    }
                }
                else if (Self.InternalLegendStyle == TLegendStyle.lsSeries || Self.InternalLegendStyle == TLegendStyle.lsLastValues)
                {
                    if (Self.CheckBoxes)
                    {
                        layout.tmpSeries = chart.SeriesLegend(ItemIndex, false);
                        DrawCheckBox(Self, ref layout, layout.tmpSeries.Active, offsetX, posY);
                        DrawSymbol(Self, layout.tmpSeries, -1, symbolRect);
                    }
                    else
                    {
                        DrawSymbol(Self, chart.ActiveSeriesLegend(ItemIndex), -1, symbolRect);
                    }
                }
                else if (layout.tmpSeries != null)
                {
                    DrawSymbol(Self, layout.tmpSeries, layout.tmpSeries.LegendToValueIndex(ItemIndex), symbolRect);
                }
                else
                {
                    DrawSymbol(Self, null, -1, symbolRect);
                }
                // A dividing line goes before every item except the first. It is inset by half of
                // the frame pen width, so a pen of width 3 gives (1+3)/2=2. Vertical legends draw
                // a horizontal line halfway into the spacing above the row. Horizontal legends
                // draw one full-height vertical line per column, from the first row only.
                if (ItemOrder > 0 && Self.FDividingLines.Visible)
                {
                    if (Self.Vertical || row == 0)
                    {
                        Borland.Vcl.TPen pen = Self.FDividingLines;
                        canvas.AssignVisiblePenColor(pen, pen.Color);
                        canvas.BackMode = TeCanvas.TCanvasBackMode.cbmTransparent;
                        int penOffset;
                        if (Self.Pen.Visible)
                        {
                            penOffset = (1 + Self.Pen.Width) / 2;
                        }
                        else
                        {
                            penOffset = 0;
                        }
                        if (Self.Vertical)
                        {
                            canvas.DoHorizLine(Self.ShapeBounds.Left + penOffset, Self.ShapeBounds.Right - penOffset, posY - Self.FVertSpacing / 2);
                        }
                        else
                        {
                            canvas.DoVertLine(Self.ShapeBounds.Left + offsetX + 2, Self.ShapeBounds.Top + penOffset, Self.ShapeBounds.Bottom - penOffset);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the ordinal of FTextStyle as a bit position in ASet, so only styles with an ordinal
        /// below 16 can match. On a match it sets TextAlign to 2 and moves the x to the column's
        /// right edge; otherwise it sets TextAlign to 0.
        /// </summary>
        private static void AlignRightColumn(ref ColumnState column, TCustomChartLegend Self, TextStyleSet ASet)
        {
            int style = (int)Self.FTextStyle;
            if (style < 16 && ((int)ASet & (1 << style)) != 0)
            {
                Self.ParentChart.Canvas.TextAlign = 2;
                column.PosXLegend += Self.ColumnWidths[column.t];
                column.IncPos = false;
            }
            else
            {
                Self.ParentChart.Canvas.TextAlign = 0;
            }
        }

        /// <summary>
        /// Box x is XLegendBox, moved by the column offset in horizontal layouts. Box y is
        /// PosYLegend + (ItemHeight - FVertSpacing - 11)/2 - 1; example: 100, 20 and 2 give
        /// 100+3-1=102. The last argument tells TeeDrawCheckBox whether the style is cbsCheck.
        /// </summary>
        private static void DrawCheckBox(TCustomChartLegend Self, ref LegendLayout layout, bool Checked, int OffsetX, int PosYLegend)
        {
            int left = layout.XLegendBox;
            if (!Self.Vertical)
            {
                left += OffsetX;
            }
            TeeProcs.Units.TeeProcs.TeeDrawCheckBox(left, PosYLegend + (layout.ItemHeight - Self.FVertSpacing - 11) / 2 - 1, Self.ParentChart.Canvas.ReferenceCanvas, Checked, Self.Color, Self.CheckBoxesStyle == TCheckBoxesStyle.cbsCheck);
        }

        /// <summary>
        /// Horizontal inverted legends read the stored rows shifted by ITotalItems - ILastValue -
        /// 1. Example: ITotalItems 10 and ILastValue 7 make order 0 read row 2. All other layouts
        /// read row ItemOrder directly.
        /// </summary>
        private static string ItemText(ref LegendLayout layout, TCustomChartLegend Self, int ItemOrder, int Column)
        {
            if (!Self.Vertical && Self.Inverted)
            {
                return layout.Items[ItemOrder + (Self.ITotalItems - Self.ILastValue - 1)][Column];
            }
            return layout.Items[ItemOrder][Column];
        }

        /// <summary>
        /// Vertical legends are measured against chart height, with ChartRect.Top as offset and
        /// ChartRect.Bottom as limit. Horizontal legends are measured against chart width, with
        /// ChartRect.Right as limit and no offset.
        /// </summary>
        private static int CalcVisibleItems(ref LegendLayout layout, TCustomChartLegend Self, int YLegend, int ItemHeight)
        {
            RowMetrics metrics = new RowMetrics();
            metrics.ItemHeight = ItemHeight;
            metrics.YLegend = YLegend;
            TeeProcs.TCustomTeePanel panel = Self.ParentChart;
            if (Self.Vertical)
            {
                return CalcItemsFit(ref layout, ref metrics, Self, panel.ChartRect.Bottom, panel.ChartHeight, panel.ChartRect.Top);
            }
            return CalcItemsFit(ref layout, ref metrics, Self, panel.ChartRect.Right, panel.ChartWidth, 0);
        }

        /// <summary>
        /// Returns how many rows of ItemHeight fit in the space left after the frame, capped at
        /// TotalLegendItems. It returns 0 when the start is at or past the limit or the height is
        /// not positive, which also avoids dividing by zero. Example: size 400, FrameWidth 1,
        /// YLegend 50, offset 20 and ItemHeight 20 give 368/20 = 18.
        /// </summary>
        private static int CalcItemsFit(ref LegendLayout layout, ref RowMetrics metrics, TCustomChartLegend Self, int limit, int size, int offset)
        {
            int result;
            if (metrics.YLegend < limit && metrics.ItemHeight > 0)
            {
                result = (size - 2 * layout.FrameWidth - metrics.YLegend + offset) / metrics.ItemHeight;
                result = Borland.Vcl.Units.Math.Min(result, Self.TotalLegendItems);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Counts items for the resolved style. Group legends count groups. Series styles count
        /// series shown in the legend that are active, or all of them when CheckBoxes is on. Value
        /// styles count the legend series' items. FirstValue is subtracted in the series and value
        /// cases, and the result never drops below 0; example: 5 items with FirstValue 7 gives 0.
        /// </summary>
        private static int CalcTotalItems(TCustomChartLegend Self)
        {
            int result = 0;
            TCustomChart chart = Self.ParentChart as TCustomChart;
            if (Self.InternalLegendStyle == TLegendStyle.lsSeriesGroups)
            {
                result = chart.SeriesList.Groups.Count;
            }
            else if (Self.InternalLegendStyle == TLegendStyle.lsSeries || Self.InternalLegendStyle == TLegendStyle.lsLastValues)
            {
                int count = chart.SeriesCount();
                for (int i = 0; i < count; i++)
                {
                    TeEngine.TChartSeries series = chart[i];
                    if (Self.CheckBoxes || series.Active)
                    {
                        if (series.ShowInLegend)
                        {
                            result++;
                        }
                    }
                }
                result -= Self.FirstValue;
            }
            else
            {
                TeEngine.TChartSeries series = Self.GetLegendSeries();
                if (series?.ShowInLegend == true)
                {
                    result = series.CountLegendItems() - Self.FirstValue;
                }
            }
            return Borland.Vcl.Units.Math.Max(0, result);
        }

        private static void DrawItems(TCustomChartLegend Self, ref LegendLayout layout)
        {
            layout.tmpSeries = Self.GetLegendSeries();
            if (!Self.FItems.Custom)
            {
                Self.FItems.ClearItems();
            }
            int first = Self.FirstValue;
            int last = Self.ILastValue;
            if (Self.Inverted)
            {
                for (int i = last; i >= first; i--)
                {
                    DrawItem(ref layout, Self, i, Self.ILastValue - i);
                }
            }
            else
            {
                for (int i = first; i <= last; i++)
                {
                    DrawItem(ref layout, Self, i, i - Self.FirstValue);
                }
            }
        }

        /// <summary>
        /// Resizes the text table to ILastValue - FirstValue + 1 rows, with no fewer than 0.
        /// Existing row arrays are kept and new rows get two empty slots. Rows are then filled
        /// using the same order mapping as DrawItems, so row k holds the text for the item drawn at
        /// order k.
        /// </summary>
        private static void FillItems(ref LegendLayout layout, TCustomChartLegend Self)
        {
            int count = System.Math.Max(Self.ILastValue - Self.FirstValue + 1, 0);
            string[][] items = new string[count][];
            int copied = 0;
            if (layout.Items != null)
            {
                copied = System.Math.Min(layout.Items.Length, count);
                if (copied > 0)
                {
                    Array.Copy(layout.Items, items, copied);
                }
            }
            for (int i = copied; i < count; i++)
            {
                items[i] = new string[2];
            }
            layout.Items = items;
            int first = Self.FirstValue;
            int last = Self.ILastValue;
            if (Self.Inverted)
            {
                for (int i = last; i >= first; i--)
                {
                    SplitLegendText(ref layout, Self, Self.ILastValue - i, i);
                }
            }
            else
            {
                for (int i = first; i <= last; i++)
                {
                    SplitLegendText(ref layout, Self, i - Self.FirstValue, i);
                }
            }
        }

        /// <summary>
        /// Splits one item's text at TeeColumnSeparator into at most two columns. Example: "A",
        /// separator, "B", separator, "C" stores A and B; the loop stops once column reaches 2, so
        /// C is dropped. Text with no separator goes whole into column 0. A null formatted legend
        /// is treated as empty, and a slot is written only when text exists for it.
        /// </summary>
        private static void SplitLegendText(ref LegendLayout layout, TCustomChartLegend Self, int AIndex, int APos)
        {
            TCustomChart chart = (TCustomChart)Self.ParentChart;
            string text = chart.InternalFormattedLegend(Self, APos) ?? "";
            string separator = TeEngine.Units.TeEngine.TeeColumnSeparator.ToString();
            int column = 0;
            int separatorPos;
            do
            {
                separatorPos = text.IndexOf(separator, StringComparison.Ordinal);
                if (separatorPos >= 0)
                {
                    layout.Items[AIndex][column] = text.Substring(0, separatorPos);
                    text = text.Substring(separatorPos + 1);
                    column++;
                }
            }
            while (separatorPos >= 0 && text != "" && column <= 1);
            if (text != "" && column <= 1)
            {
                layout.Items[AIndex][column] = text;
            }
        }

        /// <summary>
        /// With the symbol visible on the left, the symbol starts at ALeftPos+6 and the text after
        /// the symbol width plus 6. A horizontal symbol shadow widens that gap; a negative shadow
        /// also moves the symbol right. Example: ALeftPos 100 and IColorWidth 20 give 106 and 132;
        /// a shadow of -3 gives 109 and 135. Otherwise the text starts at ALeftPos+6, or +8 when
        /// the symbol is hidden, and the symbol goes after tmpMaxWidth.
        /// </summary>
        private static void CalcTextPositions(ref LegendLayout layout, TCustomChartLegend Self, int ALeftPos)
        {
            int pos = ALeftPos + 2 + 4;
            if (Self.Symbol.Visible && Self.Symbol.Position == TLegendSymbolPosition.spLeft)
            {
                layout.XLegendColor = pos;
                layout.XLegendText = layout.XLegendColor + Self.IColorWidth + 4 + 2;
                int shadowSize = System.Math.Abs(Self.Symbol.Shadow.HorizSize);
                if (Self.Symbol.Shadow.Visible && shadowSize != 0)
                {
                    layout.XLegendText += shadowSize;
                    if (Self.Symbol.Shadow.HorizSize < 0 && Self.Symbol.Position == TLegendSymbolPosition.spLeft)
                    {
                        layout.XLegendColor += shadowSize;
                    }
                }
            }
            else
            {
                if (!Self.Symbol.Visible)
                {
                    pos += 2;
                }
                layout.XLegendText = pos;
                layout.XLegendColor = layout.XLegendText + layout.tmpMaxWidth;
            }
        }

        /// <summary>
        /// Width covers NumCols cells of text plus symbol, with gaps, column extras and 15 per
        /// column for check boxes. It is widened to the title, capped at the chart width, then
        /// halved; halving truncates odd widths. Example: tmpMaxWidth 60, IColorWidth 20, NumCols 3
        /// and no check boxes give 8+240+16+6 = 270, so halfWidth is 135.
        /// </summary>
        private static void CalcHorizBounds(TCustomChartLegend Self, ref LegendLayout layout)
        {
            int halfWidth = 8 + (layout.tmpMaxWidth + Self.IColorWidth) * Self.NumCols + (6 * (Self.NumCols - 1) + 4);
            if (!Self.Vertical)
            {
                halfWidth += Self.NumCols << 1;
            }
            if (Self.HasCheckBoxes())
            {
                halfWidth += 4 + 15 * Self.NumCols;
            }
            if (Self.IDrawTitle)
            {
                halfWidth = Borland.Vcl.Units.Math.Max(halfWidth, Self.Title.TotalWidth());
            }
            halfWidth = Borland.Vcl.Units.Math.Min(Self.ParentChart.ChartWidth, halfWidth);
            halfWidth /= 2;
            // Non-custom legends are centred, then shifted by FTopLeftPos percent of the free
            // width. Example: bounds 800 wide, full width 270 and TopLeftPos 10 give
            // round(10*530*0.01) = 53.
            if (!Self.CustomPosition)
            {
                int shift = (int)System.Math.Round(1.0 * Self.FTopLeftPos * (Self.ParentChart.ChartBounds.Right - Self.ParentChart.ChartBounds.Left - 2 * halfWidth) * 0.01);
                Self.ShapeBounds.Left = Self.ParentChart.ChartXCenter - halfWidth + shift;
            }
            Self.ShapeBounds.Right = Self.ShapeBounds.Left + 2 * halfWidth;
            int left = Self.ShapeBounds.Left;
            if (Self.HasCheckBoxes())
            {
                layout.XLegendBox = left + 4;
                left += 15;
            }
            CalcTextPositions(ref layout, Self, left);
        }

        /// <summary>
        /// Lets the chart's OnGetLegendRect handler edit a copy of ShapeBounds and stores the
        /// result back. The event is invoked with no null check, so it must be assigned before this
        /// runs.
        /// </summary>
        private static void DoGetLegendRect(TCustomChartLegend Self)
        {
            Borland.Vcl.TRect rect = Self.ShapeBounds;
            TCustomChart chart = Self.ParentChart as TCustomChart;
            chart.FOnGetLegendRect(chart, ref rect);
            Self.ShapeBounds = rect;
        }

        /// <summary>
        /// With automatic widths, each of the two columns takes the widest text among items
        /// FirstValue..ILastValue. Custom items supply their own texts, and HTML text is measured
        /// with HtmlTextExtent. Fixed widths are used as they are. The return value adds
        /// ISpaceWidth + width - 1 for each non-zero column; example: widths 50 and 30 with
        /// ISpaceWidth 4 give 86.
        /// </summary>
        private static int CalcColumnWidths(ref LegendLayout layout, TCustomChartLegend Self, int NumLegendValues)
        {
            if (Self.ColumnWidthAuto)
            {
                for (int column = 0; column < 2; column++)
                {
                    Self.ColumnWidths[column] = 0;
                    TeCanvas.TCanvas3D canvas = Self.ParentChart.Canvas;
                    int first = Self.FirstValue;
                    int last = Self.ILastValue;
                    for (int i = first; i <= last; i++)
                    {
                        string text;
                        int index = i - Self.FirstValue;
                        if (Self.FItems.Custom && Self.FItems.Count > index)
                        {
                            if (column == 0)
                            {
                                text = Self.FItems[index].FText;
                            }
                            else
                            {
                                text = Self.FItems[index].FText2;
                            }
                        }
                        else
                        {
                            text = layout.Items[index][column];
                        }
                        if (!string.IsNullOrEmpty(text))
                        {
                            int width;
                            if (Self.TextFormat == TeeProcs.TTextFormat.ttfNormal)
                            {
                                width = canvas.TextWidth(text);
                            }
                            else
                            {
                                width = TeeHtml.Units.TeeHtml.HtmlTextExtent(Self.ParentChart.Canvas, text).Width;
                            }
                            Self.ColumnWidths[column] = Borland.Vcl.Units.Math.Max(Self.ColumnWidths[column], width);
                        }
                    }
                }
            }
            int total = 0;
            for (int column = 0; column < 2; column++)
            {
                if (Self.ColumnWidths[column] > 0)
                {
                    total += layout.ISpaceWidth + Self.ColumnWidths[column] - 1;
                }
            }
            return total;
        }

        private static void CalcVertBounds(TCustomChartLegend Self, ref LegendLayout layout)
        {
            SizeState size = new SizeState();
            // Left-aligned or custom legends grow rightward from their left edge, which non-custom
            // legends place just inside ChartRect.Left. Otherwise the right edge is placed inside
            // ChartRect.Right, less the shadow and frame, and the left edge is derived from the
            // total width, 15 further left with check boxes.
            if (Self.CustomPosition || Self.Alignment == TLegendAlignment.laLeft)
            {
                if (!Self.CustomPosition)
                {
                    Self.ShapeBounds.Left = Self.ParentChart.ChartRect.Left + layout.FrameWidth + 1;
                }
                CalcTotalWidth(ref size, Self, ref layout);
            }
            else
            {
                Self.ShapeBounds.Right = Self.ParentChart.ChartRect.Right;
                if (Self.Shadow.Visible)
                {
                    Self.ShapeBounds.Right -= Self.Shadow.HorizSize;
                }
                Self.ShapeBounds.Right -= layout.FrameWidth + 1;
                CalcTotalWidth(ref size, Self, ref layout);
                Self.ShapeBounds.Left = Self.ShapeBounds.Right - size.tmpTotalWidth;
                if (Self.HasCheckBoxes())
                {
                    Self.ShapeBounds.Left -= 15;
                }
            }
            // With check boxes, the box sits 4 right of the left edge and the text area 11 after
            // that, 15 in all, matching the 15 reserved above. The right edge is then recomputed
            // from the shifted left. Example: right 595, width 120 and check boxes give left 460,
            // box 464 and content from 475 to 595.
            int left = Self.ShapeBounds.Left;
            if (Self.HasCheckBoxes())
            {
                layout.XLegendBox = left + 4;
                left = layout.XLegendBox + 11;
            }
            Self.ShapeBounds.Right = left + size.tmpTotalWidth;
            CalcTextPositions(ref layout, Self, left);
        }

        /// <summary>
        /// Total width is 12 plus the text columns. Non-group styles add IColorWidth, which
        /// Symbol.CalcWidth derives from the width so far, then 2 and any horizontal shadow when
        /// the symbol is visible. The OnCalcSize handler may then change the width, and a drawn
        /// title sets the minimum. IColorWidth is set here, and later positioning and drawing read
        /// it.
        /// </summary>
        private static void CalcTotalWidth(ref SizeState size, TCustomChartLegend Self, ref LegendLayout layout)
        {
            layout.tmpMaxWidth = CalcColumnWidths(ref layout, Self, Self.NumRows);
            size.tmpTotalWidth = 8 + layout.tmpMaxWidth + 4;
            if (Self.InternalLegendStyle == TLegendStyle.lsSeriesGroups)
            {
                Self.IColorWidth = 0;
            }
            else
            {
                Self.IColorWidth = Self.Symbol.CalcWidth(size.tmpTotalWidth);
                size.tmpTotalWidth += Self.IColorWidth;
                if (Self.Symbol.Visible)
                {
                    size.tmpTotalWidth += 2;
                    if (Self.Symbol.Shadow.Visible)
                    {
                        size.tmpTotalWidth += System.Math.Abs(Self.Symbol.Shadow.HorizSize);
                    }
                }
            }
            if (Self.FOnCalcSize != null)
            {
                Self.FOnCalcSize(Self, ref size.tmpTotalWidth);
            }
            if (Self.IDrawTitle)
            {
                size.tmpTotalWidth = Borland.Vcl.Units.Math.Max(size.tmpTotalWidth, Self.Title.TotalWidth());
            }
        }

        /// <summary>
        /// ItemsTopMargin is 10% of ItemHeight, rounded with Math.Round's round-half-to-even, so
        /// heights 25 and 35 give 2 and 4. Height is 2 + NumRows*ItemHeight + 2*margin, plus
        /// Height+4 for a title. A symbol shadow taller than ItemHeight/6 adds the excess; example:
        /// ItemHeight 20 and NumRows 5 give 106, and shadow 5 over 3 makes 108. Bottom-aligned
        /// non-custom legends keep their bottom edge; all others keep their top.
        /// </summary>
        private static void CalcHeight(TCustomChartLegend Self, ref LegendLayout layout)
        {
            layout.ItemsTopMargin = (int)System.Math.Round(layout.ItemHeight * 0.1);
            int height = 2 + layout.ItemHeight * Self.NumRows + 2 * layout.ItemsTopMargin;
            if (Self.IDrawTitle)
            {
                height += Self.Title.Height + 2 + 2;
                if (!Self.Title.Transparent && Self.Title.Shadow.Visible)
                {
                    height += System.Math.Abs(Self.Title.Shadow.VertSize);
                }
            }
            if (Self.Symbol.Visible && Self.Symbol.Shadow.Visible)
            {
                int sixth = layout.ItemHeight / 6;
                if (Self.Symbol.Shadow.VertSize > sixth)
                {
                    height += Self.Symbol.Shadow.VertSize - sixth;
                }
            }
            if (Self.Alignment == TLegendAlignment.laBottom && !Self.CustomPosition)
            {
                Self.ShapeBounds.Top = Self.ShapeBounds.Bottom - height;
            }
            else
            {
                Self.ShapeBounds.Bottom = Self.ShapeBounds.Top + height;
            }
        }

        /// <summary>
        /// Moves the plot edges only when the chart rectangle is not custom, but always has the
        /// chart recompute its width and height afterwards.
        /// </summary>
        private static void AdjustChartRect(TCustomChartLegend Self)
        {
            if (!Self.ParentChart.CustomChartRect)
            {
                ResizeChartRect(Self);
            }
            Self.ParentChart.ReCalcWidthHeight();
        }

        /// <summary>
        /// A margin of 0 means a default percentage of ASize, using integer division; example: 3
        /// and 500 give 15. Any non-zero margin is used as given.
        /// </summary>
        private static int MarginSize(int AMargin, int ADefault, int ASize)
        {
            if (AMargin == 0)
            {
                return ADefault * ASize / 100;
            }
            return AMargin;
        }

        /// <summary>
        /// Only when ResizeChart is on and the position is not custom, the plot rectangle's facing
        /// edge is moved to the legend's opposite edge. A gap is then added: HorizMargin, or 3% of
        /// chart width, for side legends, and VertMargin, or 4% of chart height, for top and
        /// bottom. A top legend also clears the panel shadow.
        /// </summary>
        private static void ResizeChartRect(TCustomChartLegend Self)
        {
            if (Self.ResizeChart && !Self.CustomPosition)
            {
                TeeProcs.TCustomTeePanel panel = Self.ParentChart;
                switch (Self.Alignment)
                {
                    case TLegendAlignment.laLeft:
                        panel.ChartRect.Left = Self.ShapeBounds.Right;
                        break;
                    case TLegendAlignment.laRight:
                        panel.ChartRect.Right = Self.ShapeBounds.Left;
                        break;
                    case TLegendAlignment.laTop:
                        panel.ChartRect.Top = Self.ShapeBounds.Bottom;
                        if (panel.Shadow.Visible)
                        {
                            panel.ChartRect.Top += panel.Shadow.VertSize;
                        }
                        break;
                    case TLegendAlignment.laBottom:
                        panel.ChartRect.Bottom = Self.ShapeBounds.Top;
                        break;
                }
                int margin;
                if (Self.Vertical)
                {
                    margin = MarginSize(Self.HorizMargin, 3, panel.ChartWidth);
                    if (Self.Alignment == TLegendAlignment.laLeft)
                    {
                        panel.ChartRect.Left += margin;
                    }
                    else
                    {
                        panel.ChartRect.Right -= margin;
                    }
                }
                else
                {
                    margin = MarginSize(Self.VertMargin, 4, panel.ChartHeight);
                    if (Self.Alignment == TLegendAlignment.laTop)
                    {
                        panel.ChartRect.Top += margin;
                    }
                    else
                    {
                        panel.ChartRect.Bottom -= margin;
                    }
                }
            }
        }

        /// <summary>
        /// Scans NumRows bands of height tmpH starting at FirstItemTop()+1. Band edges are
        /// inclusive and the scan stops at the first match, so a y on a shared edge picks the upper
        /// row. Inverted legends mirror the row; example: row 0 of 5 gives 4.
        /// </summary>
        private static int ClickedRow(ref ClickState state, TCustomChartLegend Self)
        {
            int result = -1;
            int numRows = Self.NumRows;
            for (int row = 0; row < numRows; row++)
            {
                int top = Self.FirstItemTop() + 1 + row * state.tmpH;
                if (state.y >= top && state.y <= top + state.tmpH)
                {
                    result = row;
                    if (Self.Inverted)
                    {
                        result = Self.NumRows - row - 1;
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Calls OnCalcSize with 0 and removes the resulting amount from the right edge, so width
        /// added by that handler does not count as a click on the legend.
        /// </summary>
        private static Borland.Vcl.TRect ClickRect(TCustomChartLegend Self)
        {
            Borland.Vcl.TRect result = Self.ShapeBounds;
            if (Self.FOnCalcSize != null)
            {
                int extra = 0;
                Self.FOnCalcSize(Self, ref extra);
                result.Right -= extra;
            }
            return result;
        }
    }
}
