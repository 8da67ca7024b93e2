/*
 * Links a scroll bar to a chart so the thumb mirrors the visible range of the chart's axes, or its
 * current page when paging is on, and moving the thumb shifts those axes or changes the page.
 * Assigning Chart hooks the chart's page-change, scroll, zoom and undo-zoom events, keeping the
 * previous handlers to call afterwards and to restore on detach; each hook calls RecalcPosition.
 * RecalcPosition clears IScrollAxes while it sets Position and PageSize, so the Change these
 * assignments fire does not write back to the axes; other position changes reach ApplyScrollToAxes
 * through Change. Kind picks the bottom/top or left/right pair, and Axis picks which of the pair
 * is used.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeScroB
{
    [Borland.Delphi.TUnitNameAttribute("TeeScroB")]
    public class TChartScrollBar : TScrollBar
    {
        /// <summary>
        /// Chooses which axis of the pair is synchronised: sbSame the first, sbOther the second,
        /// sbBoth both.
        /// </summary>
        internal TScrollBarAxis FAxis;
        internal Chart.TCustomChart FChart;
        internal bool FInverted;
        /// <summary>
        /// Handlers the chart had before this bar hooked it; each is called after the bar updates
        /// and is put back when the chart is detached.
        /// </summary>
        internal TNotifyEvent FOldOnPageChange;
        internal TNotifyEvent FOldOnScroll;
        internal TNotifyEvent FOldOnUndoZoom;
        internal TNotifyEvent FOldOnZoom;
        /// <summary>
        /// Mirrors the page size last sent to Windows; SetPageSize updates the control only when
        /// the value changes.
        /// </summary>
        internal int FPageSize;
        /// <summary>
        /// When false, Change does not move the axes; RecalcPosition clears it during its own
        /// updates.
        /// </summary>
        internal bool IScrollAxes;

        /// <summary>
        /// Paging is on when the chart limits points per page; the bar then selects a page instead
        /// of scrolling axes.
        /// </summary>
        internal bool HasPaging()
        {
            bool result;
            result = FChart.Pages.MaxPointsPerPage > 0;
            return result;
        } // HasPaging

        /// <summary>
        /// The wrapped handler receives the chart as sender, not the original sender; the other
        /// three hooks do the same.
        /// </summary>
        internal void ChartOnPageChange(System.Object Sender)
        {
            RecalcPosition(false);
            if (FOldOnPageChange != null)
                FOldOnPageChange(FChart);
        } // ChartOnPageChange

        internal void ChartOnScroll(System.Object Sender)
        {
            RecalcPosition(false);
            if (FOldOnScroll != null)
                FOldOnScroll(FChart);
        } // ChartOnScroll

        internal void ChartOnUndoZoom(System.Object Sender)
        {
            RecalcPosition(false);
            if (FOldOnUndoZoom != null)
                FOldOnUndoZoom(FChart);
        } // ChartOnUndoZoom

        internal void ChartOnZoom(System.Object Sender)
        {
            RecalcPosition(false);
            if (FOldOnZoom != null)
                FOldOnZoom(FChart);
        } // ChartOnZoom

        /// <summary>
        /// Gets the axis's full data range by switching it to automatic for the calculation. It
        /// then restores the Automatic flag and, for a manual axis, the earlier minimum and
        /// maximum, so the visible range is unchanged.
        /// </summary>
        internal void CalcTotals(TeEngine.TChartAxis Axis, ref double AMin, ref double AMax)
        {
            bool OldAuto;
            double OldMin;
            double OldMax;
            OldAuto = Axis.Automatic;
            OldMin = Axis.Minimum;
            OldMax = Axis.Maximum;
            Axis.Automatic = true;
            try
            {
                Axis.CalcMinMax(out AMin, out AMax);
            }
            finally
            {
                Axis.Automatic = OldAuto;
                if (!Axis.Automatic)
                    Axis.SetMinMax(OldMin, OldMax);
            }
        } // CalcTotals

        /// <summary>
        /// Does nothing when the chart is unchanged. Detaching restores the old chart's handlers
        /// and drops the free notification. Attaching saves the new chart's handlers before
        /// replacing them and registers for notification so the bar hears when the chart is freed.
        /// The bar is enabled only if the chart has series.
        /// </summary>
        internal void SetChart(Chart.TCustomChart Value)
        {
            if (!System.Object.Equals(FChart, Value))
            {
                if (FChart != null)
                {
                    FChart.set_OnPageChange(FOldOnPageChange);
                    FChart.set_OnScroll(FOldOnScroll);
                    FChart.set_OnZoom(FOldOnZoom);
                    FChart.set_OnUndoZoom(FOldOnUndoZoom);
                    FChart.RemoveFreeNotification(this);
                }
                FChart = Value;
                if (FChart != null)
                {
                    FOldOnPageChange = FChart.get_OnPageChange();
                    FChart.set_OnPageChange(ChartOnPageChange);
                    FOldOnScroll = FChart.get_OnScroll();
                    FChart.set_OnScroll(ChartOnScroll);
                    FOldOnZoom = FChart.get_OnZoom();
                    FChart.set_OnZoom(ChartOnZoom);
                    FOldOnUndoZoom = FChart.get_OnUndoZoom();
                    FChart.set_OnUndoZoom(ChartOnUndoZoom);
                    FChart.FreeNotification(this);
                    Enabled = FChart.SeriesCount() > 0;
                    RecalcPosition();
                }
                else
                {
                    // Without a chart the bar is disabled and no saved handlers are kept.
                    Enabled = false;
                    FOldOnScroll = null;
                    FOldOnZoom = null;
                    FOldOnUndoZoom = null;
                    FOldOnPageChange = null;
                }
            }
        } // SetChart

        internal void SetInverted(bool Value)
        {
            if (FInverted != Value)
            {
                FInverted = Value;
                RecalcPosition();
            }
        } // SetInverted

        internal void SetPageSize(int Value)
        {
            if (FPageSize != Value)
            {
                FPageSize = Value;
                Borland.Vcl.tagSCROLLINFO PageInfo = new Borland.Vcl.tagSCROLLINFO();
                PageInfo.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.tagSCROLLINFO));
                PageInfo.nPage = (uint)FPageSize;
                // Mask 2 (SIF_PAGE) makes Windows read only nPage, and bar type 2 (SB_CTL) targets
                // this scroll bar control itself; the last argument requests a redraw.
                PageInfo.fMask = 2;
                Borland.Vcl.Units.Windows.SetScrollInfo(Handle, 2, ref PageInfo, unchecked((Borland.Delphi.LongBool)(-1)));
            }
        } // SetPageSize

        /// <summary>
        /// Counts the series of the axis's chart that use this axis; the update and apply routines
        /// skip an axis with none.
        /// </summary>
        protected internal int AssociatedSeries(TeEngine.TChartAxis Axis)
        {
            int I, tmp;
            TeEngine.TCustomAxisPanel Panel;
            int result = 0;
            Panel = Axis.ParentChart;
            tmp = Panel.SeriesCount() - 1;
            I = 0;
            if (tmp >= I)
            {
                tmp += 1;
                do
                {
                    if (Panel[I].AssociatedToAxis(Axis))
                        result += 1;
                    ++I;
                } while (I != tmp);
            }
            return result;
        } // AssociatedSeries

        protected internal override void Change()
        {
            base.Change();
            // State is fresh on each call and carries the thumb position from ApplyScrollToAxes to
            // ApplyAxisScroll.
            ScrollPositionState State = default(ScrollPositionState);
            if (IScrollAxes && FChart != null)
                ApplyScrollToAxes(ref State, this);
        } // Change

        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // When the attached chart is being removed, Chart is set to null, so the bar detaches
            // and disables itself.
            if (Operation == TOperation.opRemove && FChart != null)
            {
                if (System.Object.Equals(AComponent, FChart))
                    Chart = null;
            }
        } // Notification

        /// <summary>
        /// Range is 0..30000 with steps of 3000 and 300; the bar stays disabled until a chart with
        /// series is attached.
        /// </summary>
        public TChartScrollBar(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            IScrollAxes = true;
            FAxis = TScrollBarAxis.sbBoth;
            SetParams(0, 0, 30000);
            LargeChange = (TScrollBarInc)3000;
            SmallChange = (TScrollBarInc)300;
            Enabled = false;
            FInverted = false;
        } // Create

        /// <summary>
        /// With ScrollAxes false (the default, and what every caller in this class passes), a
        /// Change raised while Position and PageSize are set leaves the axes alone. The finally
        /// block sets IScrollAxes back to true even if the update throws.
        /// </summary>
        public void RecalcPosition(bool ScrollAxes = false)
        {
            IScrollAxes = ScrollAxes;
            try
            {
                if (FChart != null)
                {
                    Chart.TCustomChart tmpChart = FChart;
                    if (Kind == TScrollBarKind.sbHorizontal)
                        UpdateScrollBarForAxes(this, tmpChart.BottomAxis, tmpChart.TopAxis);
                    else
                        UpdateScrollBarForAxes(this, tmpChart.LeftAxis, tmpChart.RightAxis);
                }
            }
            finally
            {
                IScrollAxes = true;
            }
        } // RecalcPosition

        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public new TAlign Align
        {
            get
            {
                return base.Align;
            }
            set
            {
                base.Align = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)TScrollBarAxis.sbBoth), System.ComponentModel.Browsable(true)]
        public TScrollBarAxis Axis
        {
            get
            {
                return FAxis;
            }
            set
            {
                FAxis = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public Chart.TCustomChart Chart
        {
            get
            {
                return FChart;
            }
            set
            {
                SetChart(value);
            }
        }
        new public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }
        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public bool Inverted
        {
            get
            {
                return FInverted;
            }
            set
            {
                SetInverted(value);
            }
        }
        [System.ComponentModel.DefaultValue((short)500), System.ComponentModel.Browsable(true)]
        public new TScrollBarInc LargeChange
        {
            get
            {
                return base.LargeChange;
            }
            set
            {
                base.LargeChange = value;
            }
        }
        [System.ComponentModel.DefaultValue(30000), System.ComponentModel.Browsable(true)]
        public new int Max
        {
            get
            {
                return base.Max;
            }
            set
            {
                base.Max = value;
            }
        }
        [System.ComponentModel.DefaultValue((short)50), System.ComponentModel.Browsable(true)]
        public new TScrollBarInc SmallChange
        {
            get
            {
                return base.SmallChange;
            }
            set
            {
                base.SmallChange = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int PageSize
        {
            get
            {
                return FPageSize;
            }
            set
            {
                SetPageSize(value);
            }
        }

        /// <summary>
        /// For paging, the thumb position becomes the current page. For a manual axis, half the
        /// page size (integer division) is added to get the thumb centre, which is mapped into the
        /// axis's full data range; the axis keeps its span and is centred there. E.g. Min 0, Max
        /// 30000, PageSize 3000 and tmpPos 12000 give 13500; with data 0..100, Center = 100 * 13500
        /// / 30000 = 45, so an axis showing 10 units becomes 40..50. Automatic axes are left as
        /// they are.
        /// </summary>
        private static void ApplyAxisScroll(ref ScrollPositionState State, TChartScrollBar Self, TeEngine.TChartAxis Axis)
        {
            if (Self.AssociatedSeries(Axis) > 0)
            {
                if (Self.HasPaging())
                    Self.FChart.Pages.Current = State.tmpPos;
                else if (Axis.Automatic == false)
                {
                    double tmpPos = State.tmpPos + (Self.FPageSize / 2);
                    double Min = 0;
                    double Max = 0;
                    Self.CalcTotals(Axis, ref Min, ref Max);
                    double Center = Min + (Max - Min) * tmpPos / (Self.Max - Self.Min);
                    double HalfRange = (Axis.Maximum - Axis.Minimum) * 0.5;
                    Axis.SetMinMax(Center - HalfRange, Center + HalfRange);
                }
            }
        } // ApplyAxisScroll

        /// <summary>
        /// Nothing happens while the chart is panning. Horizontal bars use Position unchanged
        /// unless inverted. Vertical bars use Max - Position unless inverted, so the thumb at the
        /// top (Position 0) maps to the high end of the data range.
        /// </summary>
        private static void ApplyScrollToAxes(ref ScrollPositionState State, TChartScrollBar Self)
        {
            if (!Self.FChart.IPanning.Active)
            {
                if (Self.Kind == TScrollBarKind.sbHorizontal)
                {
                    if (Self.Inverted)
                        State.tmpPos = Self.Max - Self.Position;
                    else
                        State.tmpPos = Self.Position;
                    // With sbBoth, both axes of the pair are moved to the same thumb position.
                    if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbSame)
                        ApplyAxisScroll(ref State, Self, Self.FChart.BottomAxis);
                    if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbOther)
                        ApplyAxisScroll(ref State, Self, Self.FChart.TopAxis);
                }
                else
                {
                    if (Self.Inverted)
                        State.tmpPos = Self.Position;
                    else
                        State.tmpPos = Self.Max - Self.Position;
                    if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbSame)
                        ApplyAxisScroll(ref State, Self, Self.FChart.LeftAxis);
                    if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbOther)
                        ApplyAxisScroll(ref State, Self, Self.FChart.RightAxis);
                }
            }
        } // ApplyScrollToAxes

        /// <summary>
        /// Paging: the range becomes 1..NumPages with steps of 1 and a one-page thumb at the
        /// current page, and Min stays 1 afterwards. Automatic axis: a centred thumb fills the
        /// whole range. Manual axis: the thumb's centre and size are proportional to where the
        /// visible range sits within the full data range; nothing changes if that full range is no
        /// larger than MinAxisRange.
        /// </summary>
        private static void UpdateScrollBarForAxis(TChartScrollBar Self, TeEngine.TChartAxis Axis)
        {
            int NewPos;
            double TotalAxis;
            double MidAxis;
            double Minimum = 0;
            double Maximum = 0;
            if (Self.AssociatedSeries(Axis) > 0)
            {
                if (Self.HasPaging())
                {
                    Self.Min = 1;
                    Self.Max = Self.FChart.NumPages();
                    Self.SmallChange = (TScrollBarInc)1;
                    Self.LargeChange = (TScrollBarInc)1;
                    Self.Position = Self.FChart.Pages.Current;
                    Self.PageSize = 1;
                }
                else if (Axis.Automatic)
                {
                    Self.Position = (Self.Min + Self.Max) / 2;
                    Self.PageSize = Self.Max - Self.Min + 1;
                }
                else
                {
                    Self.CalcTotals(Axis, ref Minimum, ref Maximum);
                    TotalAxis = Maximum - Minimum;
                    if (TotalAxis > TeEngine.Units.TeEngine.MinAxisRange)
                    {
                        MidAxis = (Axis.Minimum + Axis.Maximum) * 0.5;
                        // E.g. data 0..100, axis 40..50 and Max 30000: MidAxis 45 gives NewPos
                        // 13500, and PageSize = 10 * 30000 / 100 = 3000. On a horizontal bar
                        // Position = 13500 - 1500 = 12000, which ApplyAxisScroll maps back to
                        // centre 45.
                        NewPos = (int)Math.Round(Self.Max * (MidAxis - Minimum) / TotalAxis);
                        if (NewPos > Self.Max)
                            NewPos = Self.Max;
                        if (NewPos < Self.Min)
                            NewPos = Self.Min;
                        // Vertical non-inverted and horizontal inverted bars measure from the far
                        // end, so NewPos is flipped around Max.
                        if ((Self.Kind == TScrollBarKind.sbVertical && Self.FInverted == false)
                            || (Self.Kind == TScrollBarKind.sbHorizontal && Self.FInverted))
                            NewPos = Self.Max - NewPos;
                        Self.PageSize = (int)Math.Round((Axis.Maximum - Axis.Minimum) * (Self.Max - Self.Min) / TotalAxis);
                        Self.Position = NewPos - Self.PageSize / 2;
                    }
                }
            }
        } // UpdateScrollBarForAxis

        /// <summary>
        /// With sbBoth both axes are processed in order, so when both have series the second axis's
        /// values overwrite those set for the first.
        /// </summary>
        private static void UpdateScrollBarForAxes(TChartScrollBar Self, TeEngine.TChartAxis Axis1, TeEngine.TChartAxis Axis2)
        {
            if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbSame)
                UpdateScrollBarForAxis(Self, Axis1);
            if (Self.FAxis == TScrollBarAxis.sbBoth || Self.FAxis == TScrollBarAxis.sbOther)
                UpdateScrollBarForAxis(Self, Axis2);
        } // UpdateScrollBarForAxes
    } // TChartScrollBar
} // TeeScroB
