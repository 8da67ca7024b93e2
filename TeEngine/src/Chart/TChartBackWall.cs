/*
 * Defines the back wall of a chart: a TChartWall subclass that republishes Picture, Shadow, Color
 * and Transparent as pass-throughs to the base. When built for an owner panel, it gives itself its
 * own color, transparency and shadow defaults. The nested factory's static constructor stores an
 * instance in cds, and the factory builds back walls with or without an owner.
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
    public partial class TChartBackWall : Chart.TChartWall
    {
        [Browsable(true)]
        public new TBackImage Picture
        {
            get { return base.Picture; }
            set { base.Picture = value; }
        }
        
        [Browsable(true)]
        public new TTeeShadow Shadow
        {
            get { return base.Shadow; }
            set { base.Shadow = value; }
        }
        
        [SpecialName]
        public new TColor get_Color()
        {
            return base.Color;
        }
        
        [SpecialName]
        public new void set_Color(TColor Value) { base.Color = Value; }
        /// <summary>
        /// Goes through TChartWall to TCustomChartWall.IsColorStored. It is false while Color
        /// equals DefaultColor, as it does right after the owner constructor, and true once a
        /// different color is set.
        /// </summary>
        public new bool stored_Color()
        {
            return base.stored_Color() ;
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
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ChartBackWallFactory : Chart.TChartWall.ChartWallFactory
        {
            public ChartBackWallFactory()
            {
                // Links cdq, the TChartWall factory instance, as parent. Reading cdq runs
                // ChartWallFactory's static constructor first if it has not yet run.
                this.FInstanceTypeHandle = typeof(Chart.TChartBackWall).TypeHandle;
                this.FClassParent = TChartWall.ChartWallFactory.cdq;
            }
            static ChartBackWallFactory()
            {
                Chart.TChartBackWall.ChartBackWallFactory.cds = new Chart.TChartBackWall.ChartBackWallFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartBackWall).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new Chart.TChartBackWall(AOwner);
            }
            
            public virtual object CreateInstance()
            {
                return new Chart.TChartBackWall();
            }
        }
        
        static TChartBackWall()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        public TChartBackWall(TCustomTeePanel AOwner) : 
            base((TeeProcs.TCustomTeePanel) (AOwner))
        {
            // InitColor writes Color and DefaultColor together, so this wall starts with its own
            // color counted as the default.
            this.InitColor((TColor) 12632256);
            this.DefaultTransparent = true;
            this.Transparent = true;
            this.Shadow.Visible = false;
            // Each shadow default is copied from the value just assigned. A new back wall's shadow
            // therefore starts equal to its defaults: hidden, with the color set on the line
            // before.
            this.Shadow.DefaultVisible = this.Shadow.Visible;
            this.Shadow.Color = (TColor) 8421504;
            this.Shadow.DefaultColor = this.Shadow.Color;
        }
        
        /// <summary>
        /// Chains to the empty TCustomChartWall() body, so none of the owner constructor's defaults
        /// are applied.
        /// </summary>
        public TChartBackWall() : 
            base()
        {
        }
    }
}
