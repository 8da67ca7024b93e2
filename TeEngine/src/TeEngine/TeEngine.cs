/*
 * Holds the pens and the custom label list used to draw chart axes. TChartAxisPen and TAxisGridPen
 * add line mode, grid centering, draw-every and Z position settings to base pens. Their setters
 * call Changed only when the value actually differs. TAxisItems keeps an axis's own label items
 * together with one shared Format shape. Adding any item turns automatic labelling off, and Clear
 * frees every item and then asks the parent chart to redraw.
 */
namespace TeEngine {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using TeeProcs;
    using TeCanvas;

    [TUnitNameAttribute("TeEngine")]
    public sealed class TChartAxisPen : TChartPen {
        /// <summary>
        /// Starts at the enum's zero value, which matches DefaultValue((short)0) on LineMode.
        /// </summary>
        internal TPenLineMode FLineMode;

        /// <summary>
        /// Comparing before assigning means the change event fires only on a real edit, not when
        /// the same value is set again.
        /// </summary>
        internal void SetLineMode([In] TPenLineMode Value) {
            if (( this.FLineMode != Value )) {
                this.FLineMode = Value;
                this.Changed();
            }
        }

        public TChartAxisPen(TNotifyEvent OnChangeEvent) : 
                base(OnChangeEvent) {
            // Keeps the constructed width in step with DefaultValue(2) on Width, so a fresh pen
            // counts as holding its default.
            this.Width = 2;
        }

        [Browsable(true), DefaultValue((short)0)]
        public TPenLineMode LineMode {
            get {
                TPenLineMode result = this.FLineMode;
                return result;
            }
            [param: In]
            set {
                this.SetLineMode(value);
            }
        }

        [Browsable(true), DefaultValue(2)]
        public new int Width {
            get {
                int result = base.Width;
                return result;
            }
            set {
                base.Width = value;
            }
        }
    }

    [TUnitNameAttribute("TeEngine")]
    public sealed class TAxisGridPen : TDottedGrayPen {
        internal bool FCentered = false;
        internal int FDrawEvery = 1;
        internal double zPosition = 0;
        /// <summary>
        /// The baseline that IsZStored compares against. Both fields start at 0, so ZPosition
        /// counts as stored only after it is set to something other than 0.
        /// </summary>
        internal double IDefaultZ = 0;

        /// <summary>
        /// Example: with zPosition 0.5 and IDefaultZ 0, this returns true; after SetZ(0) it returns
        /// false again.
        /// </summary>
        internal bool IsZStored() {
            bool result = !(( this.zPosition == this.IDefaultZ ));

            return result;
        }

        internal void SetCentered([In] bool Value) {
            if (( this.FCentered != Value )) {
                this.FCentered = Value;
                this.Changed();
            }
        }

        internal void SetDrawEvery([In] int Value) {
            if (( this.FDrawEvery != Value )) {
                this.FDrawEvery = Value;
                this.Changed();
            }
        }

        internal void SetZ([In] double Value) {
            if (( this.zPosition != Value )) {
                this.zPosition = Value;
                this.Changed();
            }
        }

        public TAxisGridPen(TNotifyEvent OnChangeEvent) : 
                base(OnChangeEvent) {
            this.FDrawEvery = 1;
        }

        /// <summary>
        /// Copies the three grid fields directly, without raising Changed, and then lets the base
        /// class copy the inherited pen settings.
        /// </summary>
        public override void Assign(System.MarshalByRefObject Source) {
            if (Source is TAxisGridPen) {
                TAxisGridPen tmp = Source as TAxisGridPen;
                this.FCentered = tmp.FCentered;
                this.FDrawEvery = tmp.FDrawEvery;
                this.zPosition = tmp.zPosition;
            }

            base.Assign(Source);
        }

        [Browsable(false)]
        public bool Centered {
            get {
                bool result = this.FCentered;
                return result;
            }
            [param: In]
            set {
                this.SetCentered(value);
            }
        }

        [Browsable(true), DefaultValue(1)]
        public int DrawEvery {
            get {
                int result = this.FDrawEvery;
                return result;
            }
            [param: In]
            set {
                this.SetDrawEvery(value);
            }
        }

        public double ZPosition {
            get {
                double result = this.zPosition;
                return result;
            }
            [param: In]
            set {
                this.SetZ(value);
            }
        }

        /// <summary>
        /// A public wrapper around IsZStored that reports whether ZPosition differs from its
        /// default.
        /// </summary>
        public bool stored_ZPosition() {
            bool result = this.IsZStored();
            return result;
        }
    }

    [TUnitNameAttribute("TeEngine")]
    public sealed partial class TAxisItems : TList {
        internal bool FAuto = false;
        internal TChartAxis IAxis;

        internal TAxisItem Get(int Index) {
            TAxisItem result = (base[Index] as TAxisItem);
            return result;
        }

        public TAxisItems(TChartAxis Axis) {
            this.IAxis = Axis;
            this.FAuto = true;
            // The shape is created for the axis's parent chart and starts transparent. Destroy
            // frees it.
            this.FFormat = new TTeeShape(this.IAxis.ParentChart);
            this.FFormat.DefaultTransparent = true;
            this.FFormat.Transparent = true;
        }

        public override void Destroy() {
            // Disposed_ makes a second Destroy call do nothing, so FFormat is never freed twice.
            if (!( this.Disposed_ )) {
                this.FFormat.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Any manual addition switches the list out of automatic mode. Each item gets a back
        /// reference to this list and starts transparent.
        /// </summary>
        public TAxisItem Add([In] double Value) {
            this.FAuto = false;
            TAxisItem tmp = new TAxisItem(this.IAxis.ParentChart);
            tmp.IAxisItems = this;
            tmp.DefaultTransparent = true;
            tmp.Transparent = true;
            tmp.FValue = Value;
            base.Add(tmp);
            TAxisItem result = tmp;

            return result;
        }

        /// <summary>
        /// Goes through the single-value Add, so this overload also clears Automatic.
        /// </summary>
        public TAxisItem Add([In] double Value, [In] string Text) {
            TAxisItem tmp = Add(Value);
            tmp.FText = Text;
            TAxisItem result = tmp;

            return result;
        }

        /// <summary>
        /// Clears this list first and then adds new items built from each source value and text.
        /// For example, a source holding 0 and 10 gives two new items, not shared ones.
        /// </summary>
        public void CopyFrom(TAxisItems Source) {
            this.Format.Assign(Source.Format);
            this.Clear();
            {
                int last = ( Source.Count - 1 );
                for (int Z = 0; ((Z <= last)); Z ++) {
                    TAxisItem Tmp = Source[Z];
                    this.Add(Tmp.Value, Tmp.Text);
                }
            }
        }

        /// <summary>
        /// Each item is freed before base.Clear removes the references. The chart is invalidated
        /// even when the list was already empty.
        /// </summary>
        public override void Clear() {
            {
                int last = ( this.Count - 1 );
                for (int T = 0; ((T <= last)); T ++) {
                    this[T].Free();
                }
            }

            base.Clear();
            this.IAxis.ParentChart.Invalidate();
        }

        [Browsable(false)]
        public bool Automatic {
            get {
                bool result = this.FAuto;
                return result;
            }
            set {
                this.FAuto = value;
            }
        }

        [Browsable(false)]
        public TTeeShape Format {
            get {
                TTeeShape result = this.FFormat;
                return result;
            }
        }

        [Browsable(false)]
        public TAxisItem this[int Index] {
            get {
                TAxisItem result = this.Get(Index);
                return result;
            }
        }
    }

}
