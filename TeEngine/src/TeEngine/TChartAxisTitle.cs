using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace TeEngine
{
	[TUnitName("TeEngine")]
	public sealed class TChartAxisTitle : TeeProcs.TTeeCustomShape
	{
		/// <summary>
		/// The angle is persisted only when it differs from IDefaultAngle.
		/// </summary>
		internal bool IsAngleStored()
		{
			var result = (FAngle
				!= this.IDefaultAngle);
			return result;
		}
		
		/// <summary>
		/// Reduces the angle modulo 360 before storing it. C# keeps the sign of the left operand:
		/// 450 becomes 90, 360 becomes 0, and -450 becomes -90. Needs ParentChart to be set.
		/// </summary>
		internal void SetAngle([In] int Value)
		{
			this.ParentChart.SetIntegerProperty(ref this.FAngle, Value % 360);
		}
		
		internal void SetCaption([In] string Value)
		{
			this.ParentChart.SetStringProperty(ref this.FCaption, Value);
		}
		
		/// <summary>
		/// Marks true both as the current transparency and as the default. A new axis title
		/// therefore starts with no background drawn.
		/// </summary>
		public TChartAxisTitle(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
			this.set_Transparent(true);
			this.DefaultTransparent = true;
		}
		
		/// <summary>
		/// Angle and caption are copied straight into the fields, bypassing SetAngle and
		/// SetCaption. The value is therefore not reduced modulo 360 and not passed through the
		/// parent chart. Shape properties are then copied by base.Assign. A source of another type
		/// gets only the base copy.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if((Source is TChartAxisTitle)) {
				var S = Source as TChartAxisTitle;
				this.FAngle = S.FAngle;
				this.FCaption = S.FCaption;
			}
			base.Assign(Source);
		}
		
		/// <summary>
		/// True when the Point "x,y" is clicked.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
		public bool Clicked(int x, int y)
		{
			bool result, Temp;
			var AuxPolygon = new Borland.Vcl.TPoint[4];
			result = false;
			// A hidden title, or one whose caption is null or empty, never counts as clicked,
			// whatever its bounds.
			if(this.Visible && !string.IsNullOrEmpty(this.Caption)) {
				// Only an angle of exactly 0 takes the rectangle test. A value such as -360 or 360
				// copied in through Assign goes through the polygon path instead.
				if(this.get_Angle() == 0) {
					var R = this.ShapeBounds;
					// The bounds test is inclusive, so a point on any edge of ShapeBounds counts
					// as a hit.
					if((x >= R.Left) && (y >= R.Top) && (x <= R.Right) && (y <= R.Bottom))
						Temp = true;
					else
						Temp = false;
					result = Temp;
				} else {
					// For a rotated title, ShapeBounds is turned into four corner points at the
					// current angle. The click is then tested against that polygon.
					TeeProcs.Units.TeeProcs.RectToFourPoints(this.ShapeBounds, this.get_Angle(), ref AuxPolygon);
					Borland.Vcl.TPoint ClickPoint;
					ClickPoint.X = x;
					ClickPoint.Y = y;
					if(TeeProcs.Units.TeeProcs.PointInPolygon(ClickPoint, AuxPolygon))
						result = true;
				}
			}
			return result;
		}
		
			
	#region "Generated .NET for Delphi implementation"
		
		
		static TChartAxisTitle() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}
		
		/// <summary>
		/// Unlike the owner constructor, this one sets neither Transparent nor DefaultTransparent.
		/// </summary>
		public TChartAxisTitle() : base()
		{
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class ChartAxisTitleClassRef : TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory
		{
			static ChartAxisTitleClassRef() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartAxisTitle).TypeHandle);
			}
			public ChartAxisTitleClassRef() : base()
			{
				this.FInstanceTypeHandle = typeof(TChartAxisTitle).TypeHandle;
				this.FClassParent = TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory.cbj;
			}
			static ChartAxisTitleClassRef SingletonInstance = new ChartAxisTitleClassRef();
			
			/// <summary>
			/// Shapes built through this factory get an owner and the transparent defaults.
			/// CreateInstance uses the parameterless constructor and gets neither.
			/// </summary>
			public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
				{ return new TChartAxisTitle(AOwner); }
			
			public new virtual object CreateInstance() { return new TChartAxisTitle(); }
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public int get_Angle() { var result = FAngle; return result; }
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Angle([In] int Value) { this.SetAngle(Value); }
		
		public bool stored_Angle() { var result = this.IsAngleStored(); return result; }

		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>
		/// The caption.
		/// </value>
		[System.ComponentModel.Browsable(true)]
		public string Caption
		{
			get { var result = FCaption; return result; }
			[param: In]
			set { this.SetCaption(value); }
		}
		
		/// <summary>
		/// Gets or sets the text font.
		/// </summary>
		/// <value>
		/// The text font.
		/// </value>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeFont Font
		{
			get { var result = base.Font; return result; }
			set { base.Font = value; }
		}
		
		/// <summary>
		/// Gets or sets whether the shape is visible or not.
		/// </summary>
		/// <value>
		/// <c>true</c> if visible; otherwise, <c>false</c>.
		/// </value>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool Visible
		{
			get { var result = base.Visible; return result; }
			set { base.Visible = value; }
		}
		
		/// <summary>
		/// Gets or sets the background Bevel of the text box
		/// </summary>
		/// <value>
		/// The bevel.
		/// </value>
		/// <remarks>
		/// Determines the type of bevel to use when drawing a shape.
		/// </remarks>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new Borland.Vcl.TBevelCut Bevel
		{
			get { var result = base.Bevel; return result; }
			set { base.Bevel = value; }
		}
		
		/// <summary>
		/// Gets or sets the width of the border around the background of the text box.
		/// </summary>
		/// <value>
		/// The width of the bevel.
		/// </value>
		/// <remarks>
		/// Determines the width in pixels of the bevel when a shape is drawn
		/// </remarks>
		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Browsable(true)]
		public new Borland.Vcl.TBevelWidth BevelWidth
		{
			get { var result = base.BevelWidth; return result; }
			set { base.BevelWidth = value; }
		}
		
		/// <summary>
		/// Gets or sets the background brush of the text box.
		/// </summary>
		/// <value>
		/// The brush.
		/// </value>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TChartBrush Brush
		{
			get { var result = base.Brush; return result; }
			set { base.Brush = value; }
		}
		
		/// <summary>
		/// Gets or sets the pen used to draw the line around the background of the text box.
		/// </summary>
		/// <value>
		/// The pen.
		/// </value>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TChartPen Pen
		{
			get { var result = base.Pen; return result; }
			set { base.Pen = value; }
		}
		
		/// <summary>
		/// Gets or sets the radius of the rounded corners.
		/// </summary>
		/// <value>
		/// The size of the round.
		/// </value>
		/// <remarks>
		/// Determines the size of the corners when a shape is drawn with one of 
		/// the rounded shape styles.
		/// </remarks>
		[System.ComponentModel.DefaultValue(16)]
		[System.ComponentModel.Browsable(true)]
		public new int RoundSize
		{
			get { var result = base.RoundSize; return result; }
			set { base.RoundSize = value; }
		}
		
		/// <summary>
		/// Gets or sets the shape of box drawn around the axis title.
		/// </summary>
		/// <value>
		/// The style of the shape.
		/// </value>
		/// <remarks>
		/// Determines the style of the shape that when drawn.
		/// </remarks>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TeeProcs.TChartObjectShapeStyle ShapeStyle
		{
			get { var result = base.ShapeStyle; return result; }
			set { base.ShapeStyle = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(16777215)]
		public new Borland.Vcl.TColor Color
		{
			get { var result = base.Color; return result; }
			set { base.Color = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeGradient Gradient
		{
			get { var result = base.Gradient; return result; }
			set { base.Gradient = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public new TeeProcs.TBackImage Picture
		{
			get { var result = base.Picture; return result; }
			set { base.Picture = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeShadow Shadow
		{
			get { var result = base.Shadow; return result; }
			set { base.Shadow = value; }
		}
		
		/// <summary>
		/// Gets or sets intensity percentage (0 to 100) of the transparency of a shape
		/// </summary>
		/// <value>
		/// The transparency.
		/// </value>
		/// <remarks>
		/// Shapes can either be transparent or opaque.
		/// </remarks>
		/// <example>
		/// <code>
		/// Chart1.Legend.Transparency := 50;
		/// </code>
		/// </example>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeTransparency Transparency
		{
			get { var result = base.Transparency; return result; }
			set { base.Transparency = value; }
		}
		
		/// <summary>
		/// Gets or sets whenever the shape is transparent.
		/// </summary>
		/// <value>
		/// <c>true</c> if transparent; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// Shapes can either be transparent or opaque.
		/// </remarks>
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Transparent() { var result = base.Transparent; return result; }
		
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Transparent(bool Value) { base.Transparent = Value; }
		
		public new bool stored_Transparent() { var result = base.stored_Transparent(); return result; }
		
	#endregion
	
	} /* TChartAxisTitle */
}
