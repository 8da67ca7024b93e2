/*
 * Draws an area series laid out sideways, with each mark placed to the right of its point. The
 * constructor sets the orientation and value ordering. DrawMark rewrites the mark geometry, then
 * hands drawing to the base class. The nested class-info type builds new series for an owner.
 */
namespace Series
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Vcl;
    using Borland.VclRtl;
    using TeCanvas;
    using TeeProcs;
    using TeEngine;
    
    
    [Borland.Delphi.TUnitNameAttribute("Series")]
    public class THorizAreaSeries : TAreaSeries {
        
        /// <summary>
        /// Moves the label to the right of the point. With Callout.Length 10, Distance 5 and a
        /// label 40 wide, ALength is 15 and LeftTop.X grows by 35. The arrow tip moves 15 right and
        /// the arrow start moves 5 right. Both share the point's Y, so the arrow is horizontal.
        /// </summary>
        protected internal override void DrawMark(int ValueIndex, [In()] string St, TSeriesMarkPosition APosition) {
            int ALength;
            int H;
            H = (APosition.Height / 2);
            ALength = (this.Marks.Callout.Length + this.Marks.Callout.Distance);
            // Centres the label on the point's Y, using half the label height.
            APosition.LeftTop.Y = (APosition.ArrowFrom.Y - H);
            APosition.LeftTop.X = (APosition.LeftTop.X + (ALength + (APosition.Width / 2)));
            APosition.ArrowTo.X = (APosition.ArrowTo.X + ALength);
            APosition.ArrowTo.Y = APosition.ArrowFrom.Y;
            APosition.ArrowFrom.X = (APosition.ArrowFrom.X + this.Marks.Callout.Distance);
            base.DrawMark(ValueIndex, St, APosition);
        }
        
        public THorizAreaSeries(Component AOwner) : 
                base(AOwner) {
            this.SetHorizontal();
            // Y values are kept sorted ascending and X values are left unsorted, so Y is the
            // ordered axis here.
            this.XValues.Order = TChartListOrder.loNone;
            this.YValues.Order = TChartListOrder.loAscending;
            this.FGradient.Direction = TGradientDirection.gdRightLeft;
        }
        
        public override int NumSampleValues() {
            int Result;
            Result = 10;
            return Result;
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HorizAreaSeriesClassInfo : TAreaSeries.SeriesClassInfo {
            public HorizAreaSeriesClassInfo() {
                this.FInstanceTypeHandle = typeof(THorizAreaSeries).TypeHandle;
                this.FClassParent = TAreaSeries.SeriesClassInfo.cez;
            }
            
            static HorizAreaSeriesClassInfo() {
                // Builds one instance when the type is first used and stores it in cfa.
                THorizAreaSeries.HorizAreaSeriesClassInfo.cfa = new THorizAreaSeries.HorizAreaSeriesClassInfo();
            }
            
            public override object CreateSeries(Component AOwner) {
                object Result;
                Result = new THorizAreaSeries(AOwner);
                return Result;
            }
        }
    }
}
