/*
 * Declares the left wall of a chart, shaped like the bottom wall: a TChartWall exposing Picture to
 * designers. Its factory stores an instance in cdt and can build left walls bound to a panel or
 * standalone.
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
    public partial class TChartLeftWall : Chart.TChartWall
    {
        [Browsable(true)]
        public new TBackImage Picture
        {
            get { return base.Picture; }
            set { base.Picture = value; }
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ChartLeftWallFactory : Chart.TChartWall.ChartWallFactory
        {
            public ChartLeftWallFactory()
            {
                this.FInstanceTypeHandle = typeof(Chart.TChartLeftWall).TypeHandle;
                this.FClassParent = TChartWall.ChartWallFactory.cdq;
            }
            static ChartLeftWallFactory()
            {
                // The factory instance is built before the TChartLeftWall class constructor is
                // forced, which in turn forces the Chart.Units.Chart class constructor.
                Chart.TChartLeftWall.ChartLeftWallFactory.cdt = new Chart.TChartLeftWall.ChartLeftWallFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartLeftWall).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new Chart.TChartLeftWall(AOwner);
            }
            
            /// <summary>
            /// Builds a left wall with no owner panel, unlike CreateShape.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new Chart.TChartLeftWall();
            }
        }
        
        static TChartLeftWall()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        public TChartLeftWall(TCustomTeePanel AOwner) : 
            base((TeeProcs.TCustomTeePanel) (AOwner))
        {
        }
        
        /// <summary>
        /// Leaves the wall without the owner constructor's defaults, since the chain ends at the
        /// empty TCustomChartWall() body.
        /// </summary>
        public TChartLeftWall() : 
            base()
        {
        }
    }
}
