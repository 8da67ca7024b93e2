/*
 * Defines a chart series whose points each carry an X value, a high value and a low value. The
 * high values live in the inherited YValues list, and the low values live in a separate list,
 * FLow, that the constructor creates. AddHighLow puts the low into FLow.TempValue and then hands
 * the X and high values to AddXY, so both lists grow through the base add path. MaxYValue and
 * MinYValue fold FLow into the vertical range. Most other members re-expose inherited events and
 * properties with synchronized accessors or designer attributes, and a nested class builds
 * instances on request.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using TeCanvas;
using TeeProCo.Units;

namespace ErrorBar
{
    [TUnitName("ErrorBar")]
    public partial class TBaseHighLowSeries : TeEngine.TChartSeries
    {
        /// <summary>
        /// Like every accessor marked Synchronized in this class, this runs under a lock on the
        /// series instance, so calls on one series from different threads do not overlap. The
        /// handler itself is stored and read only by the base class.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_AfterDrawValues()
        {
            return base.get_AfterDrawValues();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_AfterDrawValues(TNotifyEvent Value)
        {
            base.set_AfterDrawValues(Value);
        }

        /// <summary>
        /// The add and remove accessors forward to the inherited event, so a handler attached here
        /// or on the base type ends up in the same place. The same pattern repeats for each event
        /// below.
        /// </summary>
        public new event TNotifyEvent AfterDrawValues
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.AfterDrawValues += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterDrawValues -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_BeforeDrawValues()
        {
            return base.get_BeforeDrawValues();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_BeforeDrawValues(TNotifyEvent Value)
        {
            base.set_BeforeDrawValues(Value);
        }

        public new event TNotifyEvent BeforeDrawValues
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeDrawValues += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeDrawValues -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesOnAfterAdd get_OnAfterAdd()
        {
            return base.get_OnAfterAdd();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnAfterAdd(TeEngine.TSeriesOnAfterAdd Value)
        {
            base.set_OnAfterAdd(Value);
        }

        /// <summary>
        /// Forwards to the inherited event that fires after a point is added. AddHighLow and
        /// AddSampleValues both add points through AddXY, so handlers here run for those adds too.
        /// </summary>
        public new event TeEngine.TSeriesOnAfterAdd OnAfterAdd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnAfterAdd += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAfterAdd -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesOnBeforeAdd get_OnBeforeAdd()
        {
            return base.get_OnBeforeAdd();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnBeforeAdd(TeEngine.TSeriesOnBeforeAdd Value)
        {
            base.set_OnBeforeAdd(Value);
        }

        public new event TeEngine.TSeriesOnBeforeAdd OnBeforeAdd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnBeforeAdd += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnBeforeAdd -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesOnClear get_OnClearValues()
        {
            return base.get_OnClearValues();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClearValues(TeEngine.TSeriesOnClear Value)
        {
            base.set_OnClearValues(Value);
        }

        public new event TeEngine.TSeriesOnClear OnClearValues
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnClearValues += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClearValues -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesClick get_OnClick()
        {
            return base.get_OnClick();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnClick(TeEngine.TSeriesClick Value)
        {
            base.set_OnClick(Value);
        }

        public new event TeEngine.TSeriesClick OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesClick get_OnDblClick()
        {
            return base.get_OnDblClick();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TeEngine.TSeriesClick Value)
        {
            base.set_OnDblClick(Value);
        }

        public new event TeEngine.TSeriesClick OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnDblClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TeEngine.TSeriesOnGetMarkText get_OnGetMarkText()
        {
            return base.get_OnGetMarkText();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnGetMarkText(TeEngine.TSeriesOnGetMarkText Value)
        {
            base.set_OnGetMarkText(Value);
        }

        public new event TeEngine.TSeriesOnGetMarkText OnGetMarkText
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetMarkText += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetMarkText -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

        public new event TNotifyEvent OnMouseEnter
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseEnter += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseEnter -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnMouseLeave()
        {
            return base.get_OnMouseLeave();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(TNotifyEvent Value)
        {
            base.set_OnMouseLeave(Value);
        }

        public new event TNotifyEvent OnMouseLeave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseLeave += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseLeave -= value;
            }
        }

        /// <summary>
        /// Exposes the inherited YValues list under the high-values name. Reads go through GetHigh
        /// and writes go through SetHigh, so HighValues and YValues always refer to the same list.
        /// </summary>
        [Browsable(true)]
        public TeEngine.TChartValueList HighValues
        {
            get
            {
                return GetHigh();
            }
            [param: In]
            set
            {
                SetHigh(value);
            }
        }

        /// <summary>
        /// Reads return the FLow field directly. Writes go through SetLow, which calls Assign on
        /// the existing list and never replaces the reference, so the list built in the constructor
        /// stays the one the series holds.
        /// </summary>
        [Browsable(true)]
        public TeEngine.TChartValueList LowValues
        {
            get
            {
                return FLow;
            }
            [param: In]
            set
            {
                SetLow(value);
            }
        }

        /// <summary>
        /// Like the other property overrides below, this only forwards to the base property. The
        /// redeclaration exists to attach Browsable and DefaultValue metadata for designers and
        /// serialization.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool Active
        {
            get
            {
                return base.Active;
            }
            set
            {
                base.Active = value;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool ColorEachPoint
        {
            get
            {
                return base.ColorEachPoint;
            }
            set
            {
                base.ColorEachPoint = value;
            }
        }

        [Browsable(true)]
        public new string ColorSource
        {
            get
            {
                return base.ColorSource;
            }
            [param: In]
            set
            {
                base.ColorSource = value;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TCursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }

        [DefaultValue(-1)]
        [Browsable(true)]
        public new int Depth
        {
            get
            {
                return base.Depth;
            }
            [param: In]
            set
            {
                base.Depth = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public new TeEngine.THorizAxis HorizAxis
        {
            get
            {
                return base.HorizAxis;
            }
            [param: In]
            set
            {
                base.HorizAxis = value;
            }
        }

        [Browsable(true)]
        public new TeEngine.TSeriesMarks Marks
        {
            get
            {
                return base.Marks;
            }
            set
            {
                base.Marks = value;
            }
        }

        /// <summary>
        /// This get/set/stored trio exposes ParentChart as plain methods instead of a property. The
        /// stored_ method returns whatever the base reports for whether the value should be
        /// persisted.
        /// </summary>
        public TeEngine.TCustomAxisPanel get_ParentChart()
        {
            return base.ParentChart;
        }

        public void set_ParentChart([In] TeEngine.TCustomAxisPanel Value)
        {
            base.ParentChart = Value;
        }

        public new bool stored_ParentChart()
        {
            return base.stored_ParentChart();
        }

        [Browsable(true)]
        public new Component DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
            }
        }

        [Browsable(true)]
        public new TChartPen Pen
        {
            get
            {
                return base.Pen;
            }
            [param: In]
            set
            {
                base.Pen = value;
            }
        }

        /// <summary>
        /// Same get/set/stored pattern as ParentChart, forwarding PercentFormat to the base series.
        /// The trios for SeriesColor and ValueFormat below work the same way.
        /// </summary>
        public string get_PercentFormat()
        {
            return base.PercentFormat;
        }

        public void set_PercentFormat([In] string Value)
        {
            base.PercentFormat = Value;
        }

        public new bool stored_PercentFormat()
        {
            return base.stored_PercentFormat();
        }

        public TColor get_SeriesColor()
        {
            return base.SeriesColor;
        }

        public void set_SeriesColor(TColor AColor)
        {
            base.SeriesColor = AColor;
        }

        public new bool stored_SeriesColor()
        {
            return base.stored_SeriesColor();
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ShowInLegend
        {
            get
            {
                return base.ShowInLegend;
            }
            set
            {
                base.ShowInLegend = value;
            }
        }

        [Browsable(true)]
        public new string Title
        {
            get
            {
                return base.Title;
            }
            [param: In]
            set
            {
                base.Title = value;
            }
        }

        public string get_ValueFormat()
        {
            return base.ValueFormat;
        }

        public void set_ValueFormat([In] string Value)
        {
            base.ValueFormat = Value;
        }

        public new bool stored_ValueFormat()
        {
            return base.stored_ValueFormat();
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TeEngine.TVertAxis VertAxis
        {
            get
            {
                return base.VertAxis;
            }
            [param: In]
            set
            {
                base.VertAxis = value;
            }
        }

        [Browsable(true)]
        public new string XLabelsSource
        {
            get
            {
                return base.XLabelsSource;
            }
            [param: In]
            set
            {
                base.XLabelsSource = value;
            }
        }

        [Browsable(true)]
        public new TeEngine.TChartValueList XValues
        {
            get
            {
                return base.XValues;
            }
            set
            {
                base.XValues = value;
            }
        }

        /// <summary>
        /// Backs HighValues. The high column is the inherited YValues list, not a separate list
        /// like FLow.
        /// </summary>
        internal TeEngine.TChartValueList GetHigh()
        {
            return YValues;
        }

        /// <summary>
        /// Passes both the series' own YValues list and the incoming list to SetChartValueList.
        /// Unlike SetLow, this does not call Assign directly.
        /// </summary>
        internal void SetHigh([In] TeEngine.TChartValueList Value)
        {
            SetChartValueList(YValues, Value);
        }

        /// <summary>
        /// Copies from Value through FLow.Assign instead of storing Value. Callers keep ownership
        /// of the list they pass in.
        /// </summary>
        internal void SetLow([In] TeEngine.TChartValueList Value)
        {
            FLow.Assign(Value);
        }

        /// <summary>
        /// Fills the series with NumValues random points that drift as a walk. If NumValues is zero
        /// or negative, the loop body never runs and no point is added.
        /// </summary>
        protected internal override void AddSampleValues(int NumValues, [DefaultParameterValue(false)] bool OnlyMandatory)
        {
            // RandomBounds supplies the starting X (tmpX), the X step (StepX) and the vertical
            // spread (DifY) that scale every random value below.
            TeEngine.TSeriesRandomBounds random = RandomBounds(NumValues);
            // Seeds the walk with a random value bounded by DifY rounded to an integer. For
            // example, DifY = 100 passes 100 here.
            double num = RandomValue(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TBaseHighLowSeries.BaseHighLowSeriesClass, (int)Math.Round(random.DifY));
            // The counter runs from NumValues down to 1, so the loop runs exactly NumValues times.
            // For NumValues = 3 it runs with num2 = 3, 2 and 1.
            for (int num2 = NumValues, num3 = 1; num2 >= num3; num2--)
            {
                // Each step adds a random value bounded by DifY/5 and subtracts DifY/10. With DifY
                // = 100, num becomes num + RandomValue(20) - 10, so the walk can move either way
                // around its previous value.
                num = num + RandomValue(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TBaseHighLowSeries.BaseHighLowSeriesClass, (int)Math.Round(random.DifY / 5.0)) - random.DifY / 10.0;
                // The current walk value becomes the high, and the low is that value minus a
                // second random value bounded by DifY/5. With DifY = 100 the low is num -
                // RandomValue(20). The empty label and the colour constant match the defaults
                // declared on AddHighLow.
                AddHighLow(random.tmpX, num, num - RandomValue(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TBaseHighLowSeries.BaseHighLowSeriesClass, (int)Math.Round(random.DifY / 5.0)), "", (TColor)536870912);
                // Advances X by StepX, so the points are evenly spaced starting from tmpX.
                random.tmpX += random.StepX;
            }
        }

        /// <summary>
        /// Runs the base constructor first, which makes HighValues (the inherited YValues)
        /// available to rename on the next line.
        /// </summary>
        public TBaseHighLowSeries(Component AOwner)
            : base(AOwner)
        {
            // Only the display name of the existing high list changes here. No new list is created
            // for the highs.
            HighValues.Name = TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh;
            // FLow is assigned only here, after the base constructor has run. The series is passed
            // in as the owner, and the low list gets its own message-based name.
            FLow = new TeEngine.TChartValueList(this, TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow);
        }

        /// <summary>
        /// Adds one point and returns AddXY's result. The low is handed over only through
        /// FLow.TempValue, so it has to be set before AddXY performs the add, and swapping these
        /// two lines would attach the wrong low. The AColor default is the same constant that
        /// AddSampleValues passes.
        /// </summary>
        public int AddHighLow([In] double AX, [In] double AHigh, [In] double ALow, [In] [DefaultParameterValue("")] string AXLabel, [DefaultParameterValue((TColor)536870912)] TColor AColor)
        {
            FLow.TempValue = ALow;
            return AddXY(AX, AHigh, AXLabel, AColor);
        }

        /// <summary>
        /// Accepts only TBaseHighLowSeries instances and subclasses as sources. A null Value gives
        /// false, because the is test fails on null.
        /// </summary>
        public override bool IsValidSourceOf(TeEngine.TChartSeries Value)
        {
            return Value is TBaseHighLowSeries;
        }

        /// <summary>
        /// Widens the inherited maximum to cover the low list. For example, a base maximum of 50
        /// and a FLow maximum of 40 give 50, while a FLow maximum of 60 gives 60.
        /// </summary>
        public override double MaxYValue()
        {
            return Math.Max(base.MaxYValue(), FLow.MaxValue);
        }

        /// <summary>
        /// The mirror of MaxYValue. For example, a base minimum of 10 and a FLow minimum of 5 give
        /// 5, so axes that use this range also show the low ends.
        /// </summary>
        public override double MinYValue()
        {
            return Math.Min(base.MinYValue(), FLow.MinValue);
        }

        /// <summary>
        /// Acts as a class reference for TBaseHighLowSeries, so code holding only the class object
        /// can create series of this type.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BaseHighLowSeriesClass : TeEngine.TChartSeries.SeriesClass
        {
            /// <summary>
            /// Ignores the class reference it is called on and always builds a TBaseHighLowSeries,
            /// passing AOwner through to the public constructor.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                object result = new TBaseHighLowSeries(AOwner);
                return result;
            }

            /// <summary>
            /// Records the series type handle and links to the parent class object cbx from
            /// SeriesClass, which places this class under it in the class chain.
            /// </summary>
            public BaseHighLowSeriesClass()
            {
                FInstanceTypeHandle = typeof(TBaseHighLowSeries).TypeHandle;
                this.FClassParent = TeEngine.TChartSeries.SeriesClass.cbx;
            }

            /// <summary>
            /// Creates the shared instance stored in ckw, then forces the TBaseHighLowSeries static
            /// constructor to run, so the class object exists before the series type is first used.
            /// </summary>
            static BaseHighLowSeriesClass()
            {
                ckw = new BaseHighLowSeriesClass();
                RuntimeHelpers.RunClassConstructor(typeof(TBaseHighLowSeries).TypeHandle);
            }
        }

        /// <summary>
        /// Forces the static constructor of the ErrorBar unit class to run before this series type
        /// is used, so that unit's initialization happens first.
        /// </summary>
        static TBaseHighLowSeries()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::ErrorBar.Units.ErrorBar).TypeHandle);
        }
    }
}
