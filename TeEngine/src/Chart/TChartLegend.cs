/*
 * Publishes the legend settings of TCustomChartLegend to designers. Each property or
 * accessor-style method is redeclared with new and forwards its get and set to the base member
 * unchanged, adding only attributes: Browsable, DefaultValue and In. A nested factory stores an
 * instance in cdv, links to the TCustomChartLegend factory instance as parent, and builds legends
 * either bound to a panel or parameterless. Static constructors force the Chart.Units.Chart class
 * constructor to run before the type is first used.
 */
namespace Chart
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using TeeProcs;
    using TeEngine;
    using TeCanvas;

    [TUnitName("Chart")]
    public partial class TChartLegend : Chart.TCustomChartLegend
    {
        /// <summary>
        /// Browsable(true) lists the property in designer grids. DefaultValue is the value a
        /// designer treats as unchanged; for Alignment that value is given as 1.
        /// </summary>
        [Browsable(true), DefaultValue((short)1)]
        public new TLegendAlignment Alignment
        {
            get { return base.Alignment; }
            // [param:In] puts InAttribute on the setter's implicit value parameter. It affects
            // only interop marshaling, not how C# callers pass the value.
            [param:In]
            set { base.Alignment = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new TBevelCut Bevel
        {
            get { return base.Bevel; }
            set { base.Bevel = value; }
        }
        
        [Browsable(true), DefaultValue(2)]
        public new TBevelWidth BevelWidth
        {
            get { return base.BevelWidth; }
            set { base.BevelWidth = value; }
        }
        
        /// <summary>
        /// Object-valued settings such as Brush carry no DefaultValue, so only Browsable is added,
        /// and the setter hands the new object to the base.
        /// </summary>
        [Browsable(true)]
        public new TChartBrush Brush
        {
            get { return base.Brush; }
            set { base.Brush = value; }
        }
        
        /// <summary>
        /// CheckBoxes and CheckBoxesStyle are independent pass-throughs; setting the style alone
        /// does not change CheckBoxes here.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
        public new bool CheckBoxes
        {
            get { return base.CheckBoxes; }
            [param:In]
            set { base.CheckBoxes = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new TCheckBoxesStyle CheckBoxesStyle
        {
            get { return base.CheckBoxesStyle; }
            [param:In]
            set { base.CheckBoxesStyle = value; }
        }
        
        [Browsable(true), DefaultValue(16777215)]
        public new TColor Color
        {
            get { return base.Color; }
            set { base.Color = value; }
        }
        
        [Browsable(true), DefaultValue(20)]
        public new int ColorWidth
        {
            get { return base.ColorWidth; }
            [param:In]
            set { base.ColorWidth = value; }
        }
        
        /// <summary>
        /// DefaultValue on bool properties is written as a short, either 0 or -1, here -1. The same
        /// encoding appears on Dark3D in TChartWall, whose owner constructor sets it true.
        /// </summary>
        [Browsable(true), DefaultValue((short)(-1))]
        public new bool CurrentPage
        {
            get { return base.CurrentPage; }
            [param:In]
            set { base.CurrentPage = value; }
        }
        
        /// <summary>
        /// Exposed as accessor-style methods marked SpecialName instead of a C# property, each
        /// paired with a stored_ method. Left, Top and Transparent follow the same pattern.
        /// </summary>
        [SpecialName]
        public new bool get_CustomPosition()
        {
            return base.CustomPosition;
        }
        
        [SpecialName]
        public new void set_CustomPosition([In] bool Value) { base.CustomPosition = Value; }
        /// <summary>
        /// Only forwards to the base stored_CustomPosition, so the answer comes entirely from
        /// TCustomChartLegend.
        /// </summary>
        public new bool stored_CustomPosition()
        {
            return base.stored_CustomPosition() ;
        }
        
        [Browsable(true)]
        public new TChartHiddenPen DividingLines
        {
            get { return base.DividingLines; }
            [param:In]
            set { base.DividingLines = value; }
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int FirstValue
        {
            get { return base.FirstValue; }
            [param:In]
            set { base.FirstValue = value; }
        }
        
        [Browsable(true)]
        public new TTeeFont Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new bool FontSeriesColor
        {
            get { return base.FontSeriesColor; }
            [param:In]
            set { base.FontSeriesColor = value; }
        }
        
        [Browsable(true)]
        public new TChartPen Frame
        {
            get { return base.Frame; }
            set { base.Frame = value; }
        }
        
        [Browsable(true)]
        public new TTeeGradient Gradient
        {
            get { return base.Gradient; }
            set { base.Gradient = value; }
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int HorizMargin
        {
            get { return base.HorizMargin; }
            [param:In]
            set { base.HorizMargin = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new bool Inverted
        {
            get { return base.Inverted; }
            [param:In]
            set { base.Inverted = value; }
        }
        
        /// <summary>
        /// Uses the same get, set and stored_ trio as CustomPosition, and the value read and
        /// written is the base Left.
        /// </summary>
        [SpecialName]
        public new int get_Left()
        {
            return base.Left;
        }
        
        [SpecialName]
        public new void set_Left([In] int Value) { base.Left = Value; }
        public new bool stored_Left()
        {
            return base.stored_Left() ;
        }
        
        /// <summary>
        /// LeftPercent and TopPercent, unlike Left and Top, are plain properties with DefaultValue
        /// 0.
        /// </summary>
        [Browsable(true), DefaultValue(0)]
        public new int LeftPercent
        {
            get { return base.LeftPercent; }
            [param:In]
            set { base.LeftPercent = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new TLegendStyle LegendStyle
        {
            get { return base.LegendStyle; }
            [param:In]
            set { base.LegendStyle = value; }
        }
        
        /// <summary>
        /// MaxNumRows and TopPos both declare 10 as the designer default.
        /// </summary>
        [Browsable(true), DefaultValue(10)]
        public new int MaxNumRows
        {
            get { return base.MaxNumRows; }
            [param:In]
            set { base.MaxNumRows = value; }
        }
        
        [Browsable(true)]
        public new TBackImage Picture
        {
            get { return base.Picture; }
            set { base.Picture = value; }
        }
        
        /// <summary>
        /// PositionUnits declares default 1, as do Alignment and TextStyle.
        /// </summary>
        [Browsable(true), DefaultValue((short)1)]
        public new TTeeUnits PositionUnits
        {
            get { return base.PositionUnits; }
            [param:In]
            set { base.PositionUnits = value; }
        }
        
        [Browsable(true), DefaultValue((short)(-1))]
        public new bool ResizeChart
        {
            get { return base.ResizeChart; }
            [param:In]
            set { base.ResizeChart = value; }
        }
        
        [Browsable(true)]
        public new TTeeShadow Shadow
        {
            get { return base.Shadow; }
            set { base.Shadow = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new TChartObjectShapeStyle ShapeStyle
        {
            get { return base.ShapeStyle; }
            set { base.ShapeStyle = value; }
        }
        
        [Browsable(true)]
        public new TLegendSymbol Symbol
        {
            get { return base.Symbol; }
            [param:In]
            set { base.Symbol = value; }
        }
        
        [Browsable(true), DefaultValue((short)1)]
        public new TLegendTextStyle TextStyle
        {
            get { return base.TextStyle; }
            [param:In]
            set { base.TextStyle = value; }
        }
        
        [Browsable(true)]
        public new TLegendTitle Title
        {
            get { return base.Title; }
            [param:In]
            set { base.Title = value; }
        }
        
        /// <summary>
        /// Top repeats the Left pattern, and stored_Top likewise defers to the base.
        /// </summary>
        [SpecialName]
        public new int get_Top()
        {
            return base.Top;
        }
        
        [SpecialName]
        public new void set_Top([In] int Value) { base.Top = Value; }
        public new bool stored_Top()
        {
            return base.stored_Top() ;
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int TopPercent
        {
            get { return base.TopPercent; }
            [param:In]
            set { base.TopPercent = value; }
        }
        
        [Browsable(true), DefaultValue(10)]
        public new int TopPos
        {
            get { return base.TopPos; }
            [param:In]
            set { base.TopPos = value; }
        }
        
        [Browsable(true), DefaultValue((short)0)]
        public new TTeeTransparency Transparency
        {
            get { return base.Transparency; }
            set { base.Transparency = value; }
        }
        
        [SpecialName]
        public new bool get_Transparent()
        {
            return base.Transparent;
        }
        
        [SpecialName]
        public new void set_Transparent(bool Value) { base.Transparent = Value; }
        /// <summary>
        /// Resolves to TCustomChartLegend's stored_Transparent, not the wall classes' version,
        /// since TChartLegend derives from the legend base.
        /// </summary>
        public new bool stored_Transparent()
        {
            return base.stored_Transparent() ;
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int VertMargin
        {
            get { return base.VertMargin; }
            [param:In]
            set { base.VertMargin = value; }
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int VertSpacing
        {
            get { return base.VertSpacing; }
            [param:In]
            set { base.VertSpacing = value; }
        }
        
        /// <summary>
        /// Visible carries -1 like CurrentPage and ResizeChart, while bool settings such as
        /// CheckBoxes, Inverted and FontSeriesColor carry 0.
        /// </summary>
        [Browsable(true), DefaultValue((short)(-1))]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ChartLegendFactory : Chart.TCustomChartLegend.LegendFactory
        {
            public ChartLegendFactory()
            {
                // Records TChartLegend as the type built and links cdw, the TCustomChartLegend
                // factory instance, as parent. Reading cdw first runs that factory's static
                // constructor if needed.
                this.FInstanceTypeHandle = typeof(Chart.TChartLegend).TypeHandle;
                this.FClassParent = TCustomChartLegend.LegendFactory.cdw;
            }
            static ChartLegendFactory()
            {
                // cdv gets the factory instance here, before TChartLegend's class constructor is
                // forced to run.
                Chart.TChartLegend.ChartLegendFactory.cdv = new Chart.TChartLegend.ChartLegendFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartLegend).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                // Builds a legend bound to the given panel through the owner constructor.
                return new Chart.TChartLegend(AOwner);
            }
            
            public virtual object CreateInstance()
            {
                // Builds a legend with no owner, through the parameterless constructor.
                return new Chart.TChartLegend();
            }
        }
        
        static TChartLegend()
        {
            // Forces the Chart.Units.Chart class constructor to run before TChartLegend is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        /// <summary>
        /// Adds nothing, so all legend defaults come from the base owner constructor.
        /// </summary>
        public TChartLegend(TCustomTeePanel AOwner) : 
            base((TeeProcs.TCustomTeePanel) (AOwner))
        {
        }
        
        public TChartLegend() : 
            base()
        {
        }
    }
}
