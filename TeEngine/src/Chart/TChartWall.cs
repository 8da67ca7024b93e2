/*
 * Publishes the wall settings of TCustomChartWall to designers. Each member is redeclared with
 * new, properties are marked Browsable(true) where the base hides them, and every member forwards
 * to the base, so setters still reach the base Set methods. It is the common parent of the back,
 * bottom and left walls, whose factories link to the ChartWallFactory instance kept in cdq.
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
    public partial class TChartWall : Chart.TCustomChartWall
    {
        /// <summary>
        /// The base declares AutoHide with Browsable(false), and this redeclaration makes it
        /// visible. Its DefaultValue 0 matches the false the field starts with.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
        public new bool AutoHide
        {
            get { return base.AutoHide; }
            [param:In]
            set { base.AutoHide = value; }
        }
        
        [Browsable(true)]
        public new TChartBrush Brush
        {
            get { return base.Brush; }
            set { base.Brush = value; }
        }
        
        [SpecialName]
        public new TColor get_Color()
        {
            return base.Color;
        }
        
        [SpecialName]
        public new void set_Color(TColor Value) { base.Color = Value; }
        /// <summary>
        /// Defers to TCustomChartWall.stored_Color, which is true only when Color differs from
        /// DefaultColor.
        /// </summary>
        public new bool stored_Color()
        {
            return base.stored_Color() ;
        }
        
        /// <summary>
        /// -1 is paired with Dark3D's owner-constructor default of true, while AutoHide's 0 goes
        /// with false.
        /// </summary>
        [DefaultValue((short)(-1)), Browsable(true)]
        public new bool Dark3D
        {
            get { return base.Dark3D; }
            [param:In]
            set { base.Dark3D = value; }
        }
        
        /// <summary>
        /// 100, together with the StartPosition default 0, are the values at which CalcPositions
        /// leaves the wall's end and start unchanged.
        /// </summary>
        [Browsable(true), DefaultValue(100)]
        public new int EndPosition
        {
            get { return base.EndPosition; }
            [param:In]
            set { base.EndPosition = value; }
        }
        
        [Browsable(true)]
        public new TTeeGradient Gradient
        {
            get { return base.Gradient; }
            set { base.Gradient = value; }
        }
        
        /// <summary>
        /// Pen reads and writes the base Frame, through GetPen and SetPen.
        /// </summary>
        [Browsable(true)]
        public new TChartPen Pen
        {
            get { return base.Pen; }
            [param:In]
            set { base.Pen = value; }
        }
        
        /// <summary>
        /// The Size default 0 matches FSize, which no constructor shown sets.
        /// </summary>
        [Browsable(true), DefaultValue(0)]
        public new int Size
        {
            get { return base.Size; }
            [param:In]
            set { base.Size = value; }
        }
        
        [Browsable(true), DefaultValue(0)]
        public new int StartPosition
        {
            get { return base.StartPosition; }
            [param:In]
            set { base.StartPosition = value; }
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
        public new bool stored_Transparent()
        {
            return base.stored_Transparent() ;
        }
        
        [DefaultValue((short)(-1)), Browsable(true)]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ChartWallFactory : Chart.TCustomChartWall.CustomChartWallFactory
        {
            public ChartWallFactory()
            {
                // Links cdr, the TCustomChartWall factory instance, as parent, so the wall
                // factories chain back to TTeeCustomShape's.
                this.FInstanceTypeHandle = typeof(Chart.TChartWall).TypeHandle;
                this.FClassParent = TCustomChartWall.CustomChartWallFactory.cdr;
            }
            static ChartWallFactory()
            {
                // Assigns cdq, which the back, bottom and left wall factories read as their
                // parent. The runtime runs this constructor before that first read.
                Chart.TChartWall.ChartWallFactory.cdq = new Chart.TChartWall.ChartWallFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartWall).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new Chart.TChartWall(AOwner);
            }
            
            public virtual object CreateInstance()
            {
                return new Chart.TChartWall();
            }
        }
        
        static TChartWall()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        /// <summary>
        /// Passes the owner straight to TCustomChartWall, which sets the Dark3D, EndPosition and
        /// color defaults.
        /// </summary>
        public TChartWall(TCustomTeePanel AOwner) : 
            base((TeeProcs.TCustomTeePanel) (AOwner))
        {
        }
        
        public TChartWall() : 
            base()
        {
        }
    }
}
