/*
 * Declares the bottom wall of a chart as a TChartWall that adds only a designer-visible Picture.
 * Its factory's static constructor stores an instance in cdu, and the factory builds bottom walls
 * with or without an owner panel.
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
    public partial class TChartBottomWall : Chart.TChartWall
    {
        /// <summary>
        /// Browsable(true) shows the inherited Picture in designer property lists; both accessors
        /// pass straight to the base.
        /// </summary>
        [Browsable(true)]
        public new TBackImage Picture
        {
            get { return base.Picture; }
            set { base.Picture = value; }
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class ChartBottomWallFactory : Chart.TChartWall.ChartWallFactory
        {
            public ChartBottomWallFactory()
            {
                this.FInstanceTypeHandle = typeof(Chart.TChartBottomWall).TypeHandle;
                // Records TChartBottomWall as the type built and links cdq, the TChartWall factory
                // instance, as parent.
                this.FClassParent = TChartWall.ChartWallFactory.cdq;
            }
            static ChartBottomWallFactory()
            {
                Chart.TChartBottomWall.ChartBottomWallFactory.cdu = new Chart.TChartBottomWall.ChartBottomWallFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartBottomWall).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new Chart.TChartBottomWall(AOwner);
            }
            
            public virtual object CreateInstance()
            {
                return new Chart.TChartBottomWall();
            }
        }
        
        static TChartBottomWall()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        /// <summary>
        /// Takes every wall default from TCustomChartWall's owner constructor. Unlike the back
        /// wall, it sets no color, transparency or shadow of its own.
        /// </summary>
        public TChartBottomWall(TCustomTeePanel AOwner) : 
            base((TeeProcs.TCustomTeePanel) (AOwner))
        {
        }
        
        public TChartBottomWall() : 
            base()
        {
        }
    }
}
