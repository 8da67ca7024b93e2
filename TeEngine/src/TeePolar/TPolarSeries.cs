using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace TeePolar
{
   /// <summary>
   ///  Draws a polar series. <p>A polar chart is a series of points located
   /// with an angle and a radius.</p>
   /// </summary>
    [Borland.Delphi.TUnitName("TeePolar")]
    public partial class TPolarSeries : TCustomPolarSeries
    {
        static TPolarSeries()
        {
            // Forces the unit-level class constructor to run before any TPolarSeries member is
            // used, so initialization done at unit level is in place no matter which type the
            // program touches first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePolar.Units.TeePolar).TypeHandle);
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class PolarSeriesFactory : PolarSeriesFactoryBase
        {
            public PolarSeriesFactory()
            {
                // The factory records the concrete series type it produces, so the type handle
                // must match the object CreateInstance returns.
                FInstanceTypeHandle = typeof(TPolarSeries).TypeHandle;
                // Links this factory to the base factory's shared instance as its parent class,
                // giving a chain of factories that follows the class hierarchy.
                FClassParent = PolarSeriesFactoryBase.SharedInstance;
            }

            static PolarSeriesFactory()
            {
                // The shared factory instance is created once per application domain, the first
                // time the factory type is touched, and later readers of SharedInstance see this
                // object.
                SharedInstance = new PolarSeriesFactory();
                // Running the series class constructor here means creating instances through the
                // factory also triggers the unit initialization chained from TPolarSeries.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPolarSeries).TypeHandle);
            }

            /// <summary>
            /// Builds a series owned by AOwner through the normal constructor; the owner is passed
            /// through unchanged, including when it is null.
            /// </summary>
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new TPolarSeries(AOwner);
            }
        }
        /// <summary>
        ///  Adds a new angle/radius pair of values to the PolarSeries</summary>
        /// <param name="Angle">
        /// Angle of the point to add.
        /// </param>
        /// <param name="Value">
        /// Radius (value) of the point to add.
        /// </param>
        /// <param name="ALabel">
        /// Text label string for the point added.
        /// </param>
        /// <param name="AColor">
        /// Color to draw the point added.
        /// </param>
        /// <returns>
        /// Integer index to the point added.
        /// </returns>
        public int AddPolar([System.Runtime.InteropServices.In] double Angle, [System.Runtime.InteropServices.In] double Value, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue("")] string ALabel, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TColor) (536870912))] Borland.Vcl.TColor AColor)
        {
            // The returned index is the position AddXY reports, which can differ from the last
            // index when the series keeps its values sorted.
            int Result = default(int);
            // A polar point is stored as an X/Y pair, with the angle as X and the radius as Y, so
            // AngleValues and RadiusValues hold the same points that AddXY adds.
            Result = AddXY(Angle, Value, ALabel, AColor);
            return Result;
        }

        /// <summary>
        /// The default value attribute uses -1 because a Delphi Boolean true maps to -1 here; the
        /// property's design-time default is true.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) (-1))]
        public new bool Active
        {
            get
            {
                bool Result = default(bool);
                Result = base.Active;
                return Result;

            }

            set
            {
                base.Active = value;
            }
        }

        /// <summary>
        /// A default of 0 means false; the value is stored only when it differs from that.
        /// </summary>
        [DefaultValue((short) (0))]
        [Browsable(true)]
        public new bool ColorEachPoint
        {
            get
            {
                bool Result = default(bool);
                Result = base.ColorEachPoint;
                return Result;

            }

            set
            {
                base.ColorEachPoint = value;
            }
        }

        /// <summary>
        /// The default is the ordinal value 1 of the horizontal axis enumeration, not an axis
        /// object.
        /// </summary>
        [DefaultValue((short) (1))]
        [Browsable(true)]
        public new TeEngine.THorizAxis HorizAxis
        {
            get
            {
                TeEngine.THorizAxis Result = default(TeEngine.THorizAxis);
                Result = base.HorizAxis;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.HorizAxis = value;
            }
        }

        /// <summary>
        /// SeriesColor has no default attribute; whether it is written out is decided by
        /// stored_SeriesColor instead.
        /// </summary>
        public new Borland.Vcl.TColor SeriesColor
        {
            get
            {
                Borland.Vcl.TColor Result = default(Borland.Vcl.TColor);
                Result = base.SeriesColor;
                return Result;

            }

            set
            {
                base.SeriesColor = value;
            }
        }
        /// <summary>
        /// TPolarSeries.stored_SeriesColor
        /// </summary>
        /// <returns>
        /// Delphi:
        /// function stored_SeriesColor: Boolean;
        /// </returns>
        public new bool stored_SeriesColor()
        {
            // Defers to the base rule for deciding whether the color is streamed, so a color that
            // matches the base default is left out.
            bool Result = default(bool);
            Result = base.stored_SeriesColor();
            return Result;
        }

        /// <summary>
        /// The default is the ordinal value 0 of the vertical axis enumeration.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new TeEngine.TVertAxis VertAxis
        {
            get
            {
                TeEngine.TVertAxis Result = default(TeEngine.TVertAxis);
                Result = base.VertAxis;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.VertAxis = value;
            }
        }
        /// <summary>
        /// Angle increment for automatically filled series (i.e. adding points at runtime).</summary>
        [Browsable(true)]
        public new double AngleIncrement
        {
            get
            {
                double Result = default(double);
                Result = base.AngleIncrement;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                // The increment is used only when points are added automatically; points added
                // through AddPolar carry their own angle.
                base.AngleIncrement = value;
            }
        }

        [Browsable(true)]
        public new TeEngine.TChartValueList AngleValues
        {
            get
            {
                TeEngine.TChartValueList Result = default(TeEngine.TChartValueList);
                Result = base.AngleValues;
                return Result;

            }

            set
            {
                // Replacing the list goes through the base setter, which owns the value list for
                // this series.
                base.AngleValues = value;
            }
        }

        /// <summary>
        /// Brush used to fill the radial legs.</summary>
        [Browsable(true)]
        public new TeCanvas.TChartBrush Brush
        {
            get
            {
                TeCanvas.TChartBrush Result = default(TeCanvas.TChartBrush);
                Result = base.Brush;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.Brush = value;
            }
        }
        /// <summary>
        /// Color of the radial circle drawn to create the interior angles of the polar
        /// chart.</summary>
        [Browsable(true)]
        [DefaultValue(536870912)]
        public new Borland.Vcl.TColor CircleBackColor
        {
            get
            {
                Borland.Vcl.TColor Result = default(Borland.Vcl.TColor);
                Result = base.CircleBackColor;
                return Result;

            }

            set
            {
                base.CircleBackColor = value;
            }
        }
        /// <summary>
        /// Gradient effect to circle background.</summary>
        [Browsable(true)]
        public new TeCanvas.TTeeGradient CircleGradient
        {
            get
            {
                TeCanvas.TTeeGradient Result = default(TeCanvas.TTeeGradient);
                Result = base.CircleGradient;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                // The gradient object is owned by the series; this setter hands it to the base
                // class rather than keeping its own reference.
                base.CircleGradient = value;
            }
        }
        /// <summary>
        /// Shows Series values as formatted labels inside circles.</summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new bool CircleLabels
        {
            get
            {
                bool Result = default(bool);
                Result = base.CircleLabels;
                return Result;

            }

            set
            {
                base.CircleLabels = value;
            }
        }
        /// <summary>
        /// Font to use for CircleLabels text drawing.</summary>
        [Browsable(true)]
        public new TeCanvas.TTeeFont CircleLabelsFont
        {
            get
            {
                TeCanvas.TTeeFont Result = default(TeCanvas.TTeeFont);
                Result = base.CircleLabelsFont;
                return Result;

            }

            set
            {
                base.CircleLabelsFont = value;
            }
        }
        /// <summary>
        /// Shows series values as formatted (inside the polar chart) labels.</summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new bool CircleLabelsInside
        {
            get
            {
                bool Result = default(bool);
                Result = base.CircleLabelsInside;
                return Result;

            }

            // Applies only when CircleLabels is on; this flag alone puts no labels on the chart.
            [param: System.Runtime.InteropServices.In]
set
            {
                base.CircleLabelsInside = value;
            }
        }
        /// <summary>
        /// Orients CircleLabels at zero degree or clockwise.</summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new bool CircleLabelsRotated
        {
            get
            {
                bool Result = default(bool);
                Result = base.CircleLabelsRotated;
                return Result;

            }

            set
            {
                base.CircleLabelsRotated = value;
            }
        }
        /// <summary>
        /// Pen for the radial circles to draw the interior angles.</summary>
        [Browsable(true)]
        public new TeCanvas.TChartPen CirclePen
        {
            get
            {
                TeCanvas.TChartPen Result = default(TeCanvas.TChartPen);
                Result = base.CirclePen;
                return Result;

            }

            set
            {
                base.CirclePen = value;
            }
        }
        /// <summary>
        /// Makes Angle labels clockwise or not.</summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new bool ClockWiseLabels
        {
            get
            {
                bool Result = default(bool);
                Result = base.ClockWiseLabels;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.ClockWiseLabels = value;
            }
        }
        /// <summary>
        /// Draws a circle (rather than lines) when the radius values for all Angles are
        /// equal.</summary>
        [Browsable(true)]
        [DefaultValue((short) (-1))]
        public new bool CloseCircle
        {
            // Here too -1 in the attribute stands for a default of true.
            get
            {
                bool Result = default(bool);
                Result = base.CloseCircle;
                return Result;

            }

            set
            {
                base.CloseCircle = value;
            }
        }
        /// <summary>
        /// Distance from axis to the outer labels drawn.</summary>
        [Browsable(true)]
        [DefaultValue(3)]
        public new int LabelsMargin
        {
            // The margin is in pixels, measured from the axis, with a default of 3.
            get
            {
                int Result = default(int);
                Result = base.LabelsMargin;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.LabelsMargin = value;
            }
        }
        /// <summary>
        /// Pen used for each radial line drawn.</summary>
        [Browsable(true)]
        public new TeCanvas.TChartPen Pen
        {
            get
            {
                TeCanvas.TChartPen Result = default(TeCanvas.TChartPen);
                Result = base.Pen;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.Pen = value;
            }
        }
        /// <summary>
        /// Pointer drawn at each series point.</summary>
        [Browsable(true)]
        public new TeEngine.TSeriesPointer Pointer
        {
            get
            {
                TeEngine.TSeriesPointer Result = default(TeEngine.TSeriesPointer);
                Result = base.Pointer;
                return Result;

            }

            set
            {
                base.Pointer = value;
            }
        }
        /// <summary>
        /// Radius increment for automatically filled series (i.e. adding points at runtime).</summary>
        [Browsable(true)]
        public new double RadiusIncrement
        {
            get
            {
                double Result = default(double);
                Result = base.RadiusIncrement;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.RadiusIncrement = value;
            }
        }
        /// <summary>
        /// TPolarSeries.get_RadiusValues
        /// </summary>
        /// <returns>
        /// Delphi:
        /// function Get_RadiusValues: TChartValueList;
        /// </returns>
        public new TeEngine.TChartValueList RadiusValues
        {
            // RadiusValues is the Y value list, so it shares its index with AngleValues: point i
            // has angle AngleValues[i] and radius RadiusValues[i].
            get
            {
                TeEngine.TChartValueList Result = default(TeEngine.TChartValueList);
                Result = base.RadiusValues;
                return Result;

            }

            set
            {
                base.RadiusValues = value;
            }
        }
        /// <summary>
        /// TPolarSeries.stored_RadiusValues
        /// </summary>
        /// <returns>
        /// Delphi:
        /// function stored_RadiusValues: Boolean;
        /// </returns>
        public new bool stored_RadiusValues()
        {
            // Defers to the base rule that decides whether the radius list is written out when the
            // component is saved.
            bool Result = default(bool);
            Result = base.stored_RadiusValues();
            return Result;
        }

        /// <summary>
        /// Degree rotation of all angles for this series. By default, no rotation (0).</summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public new int RotationAngle
        {
            // The angle is in degrees and is added to every point's angle; for example, 90 draws a
            // point stored at 0 degrees where 90 degrees would be.
            get
            {
                int Result = default(int);
                Result = base.RotationAngle;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.RotationAngle = value;
            }
        }
        /// <summary>
        /// Changes Series transparency (percentage transparent) when drawing.</summary>
        [Browsable(true)]
        [DefaultValue((short) (0))]
        public new TeCanvas.TTeeTransparency Transparency
        {
            // The value is a percentage where 0 means opaque, the default.
            get
            {
                TeCanvas.TTeeTransparency Result = default(TeCanvas.TTeeTransparency);
                Result = base.Transparency;
                return Result;

            }

            set
            {
                base.Transparency = value;
            }
        }
        /// <summary>
        ///  Treat null values as origin or ignores null values.</summary>
        [Browsable(true)]
        [DefaultValue((short) (2))]
        public new Series.TTreatNullsStyle TreatNulls
        {
            // The default is the ordinal value 2 of TTreatNullsStyle, not a count of points.
            get
            {
                Series.TTreatNullsStyle Result = default(Series.TTreatNullsStyle);
                Result = base.TreatNulls;
                return Result;

            }

            [param: System.Runtime.InteropServices.In]
set
            {
                base.TreatNulls = value;
            }
        }
        /// <summary>
        /// event OnGetCircleLabel
        /// </summary>
        /// <returns>
        /// Delphi:
        /// property OnGetCircleLabel: TOnGetPolarLabel read Get_OnGetCircleLabel
        /// write Set_OnGetCircleLabel;
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new TOnGetPolarLabel get_OnGetCircleLabel()
        {
            // Synchronized takes a lock on this instance, so reads and writes of the handler
            // through these accessors happen one at a time.
            TOnGetPolarLabel Result = default(TOnGetPolarLabel);
            Result = base.get_OnGetCircleLabel();
            return Result;
        }

        /// <summary>
        /// event OnGetCircleLabel
        /// </summary>
        /// <param name="Value">
        /// Delphi:
        /// property OnGetCircleLabel: TOnGetPolarLabel read Get_OnGetCircleLabel
        /// write Set_OnGetCircleLabel;
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetCircleLabel(TOnGetPolarLabel Value)
        {
            // Assigning a handler replaces the current one; passing null clears it.
            base.set_OnGetCircleLabel(Value);
        }

        /// <summary>
        /// event OnGetCircleLabel
        /// </summary>
        public new event TOnGetPolarLabel OnGetCircleLabel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
            {
                // Both add and remove lock on the instance and pass the handler through to the
                // base event, so both paths share one handler store.
                base.OnGetCircleLabel += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
            {
                base.OnGetCircleLabel -= value;
            }
        }

        /// <summary>
        /// event OnGetPointerStyle
        /// </summary>
        /// <returns>
        /// Delphi:
        /// property OnGetPointerStyle: TOnGetPointerStyle read Get_OnGetPointerStyle
        /// write Set_OnGetPointerStyle;
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Series.TOnGetPointerStyle get_OnGetPointerStyle()
        {
            // The pointer style handler shares the same per-instance lock as the circle label
            // handler, so the two never update at the same time.
            Series.TOnGetPointerStyle Result = default(Series.TOnGetPointerStyle);
            Result = base.get_OnGetPointerStyle();
            return Result;
        }

        /// <summary>
        /// event OnGetPointerStyle
        /// </summary>
        /// <param name="Value">
        /// Delphi:
        /// property OnGetPointerStyle: TOnGetPointerStyle read Get_OnGetPointerStyle
        /// write Set_OnGetPointerStyle;
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnGetPointerStyle(Series.TOnGetPointerStyle Value)
        {
            base.set_OnGetPointerStyle(Value);
        }

        /// <summary>
        /// event OnGetPointerStyle
        /// </summary>
        public new event Series.TOnGetPointerStyle OnGetPointerStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
add
            {
                // Subscribing adds to the base event, so handlers attached through
                // TCustomPolarSeries are also run.
                base.OnGetPointerStyle += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
remove
            {
                base.OnGetPointerStyle -= value;
            }
        }
        /// <summary>
        /// TPolarSeries.Create
        /// </summary>
        /// <param name="AOwner">
        /// Delphi:
        /// constructor Create(AOwner: TComponent); override;
        /// </param>
        public TPolarSeries(Component AOwner) : base(AOwner)
        {
        }
    }

}
