/*
 * Draws a candle series whose marks show four labels per candle instead of one: open to the left,
 * close to the right, high above and low below. DrawMark moves the mark box once for each value
 * and draws it through the inherited mark drawing, formatting each value with ValueFormat.
 * HorizGap and VertGap set the spacing, and the constructor turns marks on with no callout line.
 * BigCandleSeriesClass is the class object that names this type, links to the candle class object
 * and creates new instances.
 */
namespace BigCandl {
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    [Borland.Delphi.TUnitNameAttribute("BigCandl")]
    public partial class TBigCandleSeries : CandleCh.TCandleSeries {
        
        /// <summary>
        /// The incoming St text is not shown. Each of the four labels is formatted from its own
        /// value. LeftTop is rewritten before each of the four calls, so each call draws at the
        /// spot set just before it. LHoriz keeps the original left edge for all four. With a box 40
        /// wide and 12 high and the default gaps, GapX = 40/2 + 20 = 40 and GapY = 12 + 6 = 18.
        /// </summary>
        protected internal override unsafe void DrawMark(int ValueIndex, [System.Runtime.InteropServices.InAttribute()] string St, TeEngine.TSeriesMarkPosition APosition) {
            SeriesMarkLocation location;
            location.APosition = APosition;
            location.ValueIndex = ValueIndex;
            int LHoriz;
            int GapX = ((location.APosition.Width / 2) + this.FHorizGap);
            int GapY = (location.APosition.Height + this.FVertGap);
            LHoriz = location.APosition.LeftTop.X;
            fixed(TPoint* openPoint = &location.APosition.LeftTop) {
                double openValue = this.OpenValues.Value[location.ValueIndex];
                int openY = this.GetVertAxis.CalcYPosValue(openValue);
                // Centres the box on the open price. Open and close labels share their price's Y,
                // and only their X moves sideways.
                openPoint->Y = (openY - (location.APosition.Height / 2));
                // The left edge moves GapX left of the original, so in the example the open label
                // starts 40 pixels left of it.
                openPoint->X = (LHoriz - GapX);
                BigCandl.TBigCandleSeries.DrawValueMark(ref location, this, this.OpenValues.Value[location.ValueIndex]);
            }
            fixed(TPoint* closePoint = &location.APosition.LeftTop) {
                double closeValue = this.CloseValues.Value[location.ValueIndex];
                int closeY = this.GetVertAxis.CalcYPosValue(closeValue);
                closePoint->Y = (closeY - (location.APosition.Height / 2));
                // The close label mirrors the open one, with its left edge GapX to the right.
                closePoint->X = (LHoriz + GapX);
                BigCandl.TBigCandleSeries.DrawValueMark(ref location, this, this.CloseValues.Value[location.ValueIndex]);
            }
            double highValue = this.HighValues.Value[location.ValueIndex];
            int highY = this.GetVertAxis.CalcYPosValue(highValue);
            // X goes back to the original left edge, so high and low sit in the middle column. The
            // low label keeps this X as well.
            location.APosition.LeftTop.X = LHoriz;
            // The top is GapY above the high. The box's bottom edge then sits VertGap (6) above
            // the high point.
            location.APosition.LeftTop.Y = (highY - GapY);
            BigCandl.TBigCandleSeries.DrawValueMark(ref location, this, this.HighValues.Value[location.ValueIndex]);
            double lowValue = this.LowValues.Value[location.ValueIndex];
            int lowY = this.GetVertAxis.CalcYPosValue(lowValue);
            // The top is placed so the label starts VertGap below the low. In the example that is
            // lowY + 18 - 12 = lowY + 6.
            location.APosition.LeftTop.Y = ((lowY + GapY) 
                        - location.APosition.Height);
            BigCandl.TBigCandleSeries.DrawValueMark(ref location, this, this.LowValues.Value[location.ValueIndex]);
        }
        
        protected internal void SetHorizGap(int Value) {
            this.SetIntegerProperty(ref this.FHorizGap, Value);
        }
        
        protected internal void SetVertGap(int Value) {
            this.SetIntegerProperty(ref this.FVertGap, Value);
        }
        
        public TBigCandleSeries(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            // Default spacing is 20 pixels sideways and 6 vertically. Marks are visible from the
            // start, with a zero callout length so no line joins a label to its candle.
            this.FHorizGap = 20;
            this.FVertGap = 6;
            this.Marks.Visible = true;
            this.Marks.Callout.Length = 0;
        }
        
        [System.ComponentModel.Browsable(true)]
        public int HorizGap {
            get {
                int result = this.FHorizGap;
                return result;
            }
            set {
                this.SetHorizGap(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public int VertGap {
            get {
                int result = this.FVertGap;
                return result;
            }
            set {
                this.SetVertGap(value);
            }
        }
        
        static TBigCandleSeries() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BigCandl.Units.BigCandl).TypeHandle);
        }
        
        /// <summary>
        /// Exposes the base mark drawing to the static helper, which cannot call base directly.
        /// </summary>
        private void DrawInheritedMark(int ValueIndex, string St, TeEngine.TSeriesMarkPosition APosition) {
            base.DrawMark(ValueIndex, St, APosition);
        }
        
        /// <summary>
        /// Formats AValue with the series' ValueFormat and draws it at the position already stored
        /// in location.
        /// </summary>
        private static void DrawValueMark([System.Runtime.InteropServices.InAttribute()] ref SeriesMarkLocation location, [System.Runtime.InteropServices.InAttribute()] TBigCandleSeries Self, [System.Runtime.InteropServices.InAttribute()] double AValue) {
            Self.DrawInheritedMark(location.ValueIndex, SysUtils.FormatFloat(Self.ValueFormat, AValue), location.APosition);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class BigCandleSeriesClass : CandleCh.TCandleSeries.CandleSeriesClass {
            
            public BigCandleSeriesClass() : 
                    base() {
                // Ties this class object to TBigCandleSeries and sets the candle series class
                // object as its parent.
                this.FInstanceTypeHandle = typeof(TBigCandleSeries).TypeHandle;
                this.FClassParent = CandleCh.TCandleSeries.CandleSeriesClass.Instance;
            }
            
            static BigCandleSeriesClass() {
                // The single Instance is created when the class is first used. The series type's
                // own static constructor is then run.
                BigCandl.TBigCandleSeries.BigCandleSeriesClass.Instance = new BigCandl.TBigCandleSeries.BigCandleSeriesClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBigCandleSeries).TypeHandle);
            }
            
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object result = new TBigCandleSeries(AOwner);
                return result;
            }
        }
    }
}
