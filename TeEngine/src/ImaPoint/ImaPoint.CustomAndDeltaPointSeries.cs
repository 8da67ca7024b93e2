/*
 * Draws point series with a picture in place of the usual marker. TCustomImagePointSeries holds
 * one picture, ImagePoint, that is drawn centred on each point in a box sized by the pointer. An
 * optional OnGetImage handler may change that picture before each point is drawn.
 * TDeltaPointSeries builds on this: before each point it copies one of three pictures into
 * ImagePoint, based on whether the value rose, fell or stayed the same against the previous point.
 * It then lets the base class draw it. Each picture's change notice is wired to CanvasChanged.
 * Both classes have class objects that create instances.
 */
namespace ImaPoint {
    
    
    [Borland.Delphi.TUnitNameAttribute("ImaPoint")]
    public partial class TCustomImagePointSeries : Series.TPointSeries {
        
        internal void SetImagePoint([System.Runtime.InteropServices.InAttribute()] TeCanvas.TTeePicture Value) {
            // The picture is copied into the owned FImagePoint, not kept by reference. A positive
            // width or height also becomes the pointer size, so later boxes match the picture. A
            // zero size leaves the pointer size as it was.
            this.FImagePoint.Assign(Value);
            if ((Value != null)) {
                if ((Value.Width > 0)) {
                    this.Pointer.HorizSize = Value.Width;
                }
                if ((Value.Height > 0)) {
                    this.Pointer.VertSize = Value.Height;
                }
            }
        }
        
        internal void SetImageTransp([System.Runtime.InteropServices.InAttribute()] bool Value) {
            TeEngine.TCustomChartElement element = this;
            // Repaints only when the flag really changes, so setting the same value draws nothing
            // again.
            if ((this.FImageTransp != Value)) {
                this.FImageTransp = Value;
                element.Repaint();
            }
        }
        
        /// <summary>
        /// Draws the picture centred on the point, or the normal marker when no graphic is loaded
        /// and the OnGetImage handler assigns none.
        /// The box comes from the pointer sizes, not the picture, so a picture of another size is
        /// stretched to fit.
        /// </summary>
        protected internal override void DrawValue(int ValueIndex) {
            Borland.Vcl.TGraphic LGraph;
            TeCanvas.TCanvas3D Canvas;
            TeEngine.TCustomAxisPanel PChart;
            TeCanvas.TCanvas3D G;
            Borland.Vcl.TRect R = new Borland.Vcl.TRect();
            // The handler runs before the graphic is tested and the box and the filtered graphic
            // are taken, so a picture it assigns for this point is the one drawn.
            if ((this.FOnGetImage != null)) {
                this.FOnGetImage(this, ValueIndex, this.FImagePoint);
            }
            if ((this.FImagePoint.Graphic == null)) {
                base.DrawValue(ValueIndex);
            }
            else {
                PChart = this.ParentChart;
                G = PChart.Canvas;
                // The box is centred on the point using integer halves. For HorizSize 15 at x =
                // 100, Left = 100 - 7 = 93 and Right = 108.
                R.Left = (this.CalcXPos(ValueIndex) 
                            - (this.Pointer.HorizSize / 2));
                R.Right = (R.Left + this.Pointer.HorizSize);
                R.Top = (this.CalcYPos(ValueIndex) 
                            - (this.Pointer.VertSize / 2));
                R.Bottom = (R.Top + this.Pointer.VertSize);
                LGraph = this.FImagePoint.Filtered();
                LGraph.Transparent = this.FImageTransp;
                Canvas = this.ParentChart.Canvas;
                // The box is mapped to screen space at the series' depth, which can change its
                // size in 3D views. That is why the size check comes after this step.
                R = Canvas.CalcRect3D(R, this.StartZ);
                // The picture is drawn unscaled only when the mapped box matches it exactly.
                // Otherwise it is stretched to fill the box.
                if ((((R.Right - R.Left) 
                            == LGraph.Width) 
                            && ((R.Bottom - R.Top) == LGraph.Height))) {
                    Canvas.Draw(R.Left, R.Top, LGraph);
                }
                else {
                    Canvas.StretchDraw(R, LGraph);
                }
            }
        }
        
        protected internal override void PrepareForGallery(bool IsEnabled) {
            base.PrepareForGallery(IsEnabled);
            // Gallery previews of this series are forced into an orthogonal 3D view.
            this.ParentChart.View3DOptions.Orthogonal = true;
        }
        
        public TCustomImagePointSeries(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            this.FImagePoint = new TeCanvas.TTeePicture();
            // Any change to the picture, such as a new graphic, goes to CanvasChanged.
            this.FImagePoint.OnChange = new Borland.Vcl.TNotifyEvent(this.CanvasChanged);
        }
        
        public override void Dispose() {
            // The Disposed_ flag makes a second Dispose do nothing, so the picture is freed only
            // once.
            if ((this.Disposed_ == false)) {
                this.FImagePoint.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TeCanvas.TTeePicture ImagePoint {
            get {
                TeCanvas.TTeePicture result = this.FImagePoint;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetImagePoint(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public bool ImageTransparent {
            get {
                bool result = this.FImageTransp;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetImageTransp(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetImageEvent get_OnGetImage() {
            TGetImageEvent result = this.FOnGetImage;
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetImage(TGetImageEvent Value) {
            this.FOnGetImage = Value;
        }
        
        [System.ComponentModel.Browsable(false)]
        public event TGetImageEvent OnGetImage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetImage(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.set_OnGetImage(null);
            }
        }
        
        static TCustomImagePointSeries() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImaPoint.Units.ImaPoint).TypeHandle);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class ImagePointSeriesClass : Series.TPointSeries.PointSeriesGallery {
            
            public ImagePointSeriesClass() : 
                    base() {
                // Ties this class object to TCustomImagePointSeries and sets the point series
                // gallery class object as its parent.
                this.FInstanceTypeHandle = typeof(TCustomImagePointSeries).TypeHandle;
                this.FClassParent = Series.TPointSeries.PointSeriesGallery.Instance;
            }
            
            static ImagePointSeriesClass() {
                // Creates the single Instance on first use, then runs the series type's static
                // constructor.
                ImaPoint.TCustomImagePointSeries.ImagePointSeriesClass.Instance = new ImaPoint.TCustomImagePointSeries.ImagePointSeriesClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomImagePointSeries).TypeHandle);
            }
            
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object result = new TCustomImagePointSeries(AOwner);
                return result;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("ImaPoint")]
    public partial class TDeltaPointSeries : TCustomImagePointSeries {
        
        internal void SetEqualImage([System.Runtime.InteropServices.InAttribute()] TeCanvas.TTeePicture Value) {
            // The three pictures are copied, not shared. Changing the source after assignment has
            // no effect on this series.
            this.FEqualImage.Assign(Value);
        }
        
        internal void SetGreaterImage([System.Runtime.InteropServices.InAttribute()] TeCanvas.TTeePicture Value) {
            this.FGreaterImage.Assign(Value);
        }
        
        internal void SetImageStyle([System.Runtime.InteropServices.InAttribute()] TDeltaImageStyle Value) {
            this.FImageStyle = Value;
            // disHands loads the hand bitmaps. Every other style loads the smile bitmaps. All
            // three pictures are reloaded on every call, even if the style is unchanged.
            if ((Value == TDeltaImageStyle.disHands)) {
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FEqualImage.Bitmap, "TeeEqualHand");
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FGreaterImage.Bitmap, "TeeGreaterHand");
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FLowerImage.Bitmap, "TeeLowerHand");
            }
            else {
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FEqualImage.Bitmap, "TeeEqualSmile");
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FGreaterImage.Bitmap, "TeeGreaterSmile");
                ImageBar.Units.ImageBar.LoadBitmapFromResourceName(this.FLowerImage.Bitmap, "TeeLowerSmile");
            }
        }
        
        internal void SetLowerImage([System.Runtime.InteropServices.InAttribute()] TeCanvas.TTeePicture Value) {
            this.FLowerImage.Assign(Value);
        }
        
        protected internal override void DrawValue(int ValueIndex) {
            // The first point has no previous value, so it always gets the equal picture.
            if ((ValueIndex == 0)) {
                this.FImagePoint.Assign(this.FEqualImage);
            }
            else {
                double V1;
                double V2;
                // Compares each value with the one before it. Values 5, 7, 7, 3 give equal,
                // greater, equal, lower. A NaN on either side fails both tests, so it falls
                // through to equal.
                V1 = this.MandatoryValueList.Value[(ValueIndex - 1)];
                V2 = this.MandatoryValueList.Value[ValueIndex];
                if ((V2 > V1)) {
                    this.FImagePoint.Assign(this.FGreaterImage);
                }
                else {
                    if ((V2 < V1)) {
                        this.FImagePoint.Assign(this.FLowerImage);
                    }
                    else {
                        this.FImagePoint.Assign(this.FEqualImage);
                    }
                }
            }
            // The pointer takes the chosen picture's size when that size is positive. The base
            // class then builds its box at that size and draws the picture unscaled.
            if ((this.FImagePoint.Width > 0)) {
                this.Pointer.ChangeHorizSize(this.FImagePoint.Width);
            }
            if ((this.FImagePoint.Height > 0)) {
                this.Pointer.ChangeVertSize(this.FImagePoint.Height);
            }
            // The base still runs OnGetImage first, so a handler can replace the picture chosen
            // here.
            base.DrawValue(ValueIndex);
        }
        
        public TDeltaPointSeries(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            this.FEqualImage = new TeCanvas.TTeePicture();
            this.FEqualImage.OnChange = new Borland.Vcl.TNotifyEvent(this.CanvasChanged);
            this.FGreaterImage = new TeCanvas.TTeePicture();
            this.FGreaterImage.OnChange = new Borland.Vcl.TNotifyEvent(this.CanvasChanged);
            this.FLowerImage = new TeCanvas.TTeePicture();
            this.FLowerImage.OnChange = new Borland.Vcl.TNotifyEvent(this.CanvasChanged);
            // Set through the property so that the smile bitmaps are loaded at once. This must
            // come after the three pictures are created.
            this.ImageStyle = TDeltaImageStyle.disSmiles;
        }
        
        public override void Dispose() {
            if ((this.Disposed_ == false)) {
                // Only the three delta pictures are freed here. The base Dispose frees ImagePoint.
                this.FEqualImage.Free();
                this.FLowerImage.Free();
                this.FGreaterImage.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public TeCanvas.TTeePicture EqualImage {
            get {
                TeCanvas.TTeePicture result = this.FEqualImage;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetEqualImage(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public TeCanvas.TTeePicture GreaterImage {
            get {
                TeCanvas.TTeePicture result = this.FGreaterImage;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetGreaterImage(value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short)(0)))]
        public TDeltaImageStyle ImageStyle {
            get {
                TDeltaImageStyle result = this.FImageStyle;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetImageStyle(value);
            }
        }
        
        /// <summary>
        /// Redeclared only to show it as browsable with a default. Reads and writes go straight to
        /// the base flag, which repaints on change.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(((short)(0)))]
        public bool ImageTransparent {
            get {
                bool result = base.ImageTransparent;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                base.ImageTransparent = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        public TeCanvas.TTeePicture LowerImage {
            get {
                TeCanvas.TTeePicture result = this.FLowerImage;
                return result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetLowerImage(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetImageEvent get_OnGetImage() {
            TGetImageEvent result = base.get_OnGetImage();
            return result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetImage(TGetImageEvent Value) {
            base.set_OnGetImage(Value);
        }
        
        /// <summary>
        /// Forwards to the base event, so the single-handler rule there still applies.
        /// </summary>
        public event TGetImageEvent OnGetImage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                base.OnGetImage += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                base.OnGetImage -= value;
            }
        }
        
        static TDeltaPointSeries() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImaPoint.Units.ImaPoint).TypeHandle);
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public partial class DeltaPointSeriesClass : ImaPoint.TCustomImagePointSeries.ImagePointSeriesClass {
            
            public DeltaPointSeriesClass() : 
                    base() {
                this.FInstanceTypeHandle = typeof(TDeltaPointSeries).TypeHandle;
                // The parent is the image point class object, so this type is listed under it.
                this.FClassParent = ImaPoint.TCustomImagePointSeries.ImagePointSeriesClass.Instance;
            }
            
            static DeltaPointSeriesClass() {
                ImaPoint.TDeltaPointSeries.DeltaPointSeriesClass.Instance = new ImaPoint.TDeltaPointSeries.DeltaPointSeriesClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDeltaPointSeries).TypeHandle);
            }
            
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object result = new TDeltaPointSeries(AOwner);
                return result;
            }
        }
    }
}
