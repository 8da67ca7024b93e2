/*
 * Draws a candle series and then overlays a set of filled rectangles ("boxes") on it, optionally
 * blended with transparency, and finds which box contains a clicked point. DrawAllValues lets the
 * base class draw the candles, calls CalculateBoxes to fill BoxesRect, then paints entries 0 to
 * NumBoxes-1 with the box brush and pen. ClickedBox reads the same BoxesRect array, so its answer
 * matches the rectangles from the most recent draw. Most other members re-expose base-class
 * properties and events with designer attributes. A nested factory class creates instances on
 * request.
 */
using CandleCh;
namespace CandleCh
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;

	/// <summary>
	/// Candle series whose boxes keep their own brush and pen, separate from the candle Brush
	/// inherited from the base class.
	/// </summary>
	[Borland.Delphi.TUnitName("CandleCh")]
		public class TDarvasSeries : CandleCh.TCandleSeries
	{

		/// <summary>
		/// Copies the settings of Value into the existing FBoxBrush instead of replacing the field,
		/// so the object built in the constructor stays owned by this series and is freed in
		/// Dispose.
		/// </summary>
		internal void SetBoxBrush([System.Runtime.InteropServices.In] TeCanvas.TChartBrush Value)
		{
			FBoxBrush.Assign(Value);
		}

		/// <summary>
		/// Like SetBoxBrush, this copies into the pen created by CreateChartPen rather than storing
		/// Value itself.
		/// </summary>
		internal void SetBoxPen([System.Runtime.InteropServices.In] TeCanvas.TChartPen Value)
		{
			FBoxPen.Assign(Value);
		}

		/// <summary>
		/// Paints the boxes over the candles, so the boxes appear on top of them. The box
		/// rectangles are rebuilt on every call, so BoxesRect reflects the current data each time
		/// this runs.
		/// </summary>
		protected internal override void DrawAllValues()
		{
			int Count;
			Borland.Vcl.TColor BrushColor;
			TeCanvas.TChartBrush TempBrush;
			TeCanvas.TTeeBlend tmpBlend;
			TeCanvas.TCanvas3D tmp;

			// The candles must be drawn first; drawing them after this step would hide the boxes
			// underneath.
			base.DrawAllValues();

			// Rebuilds BoxesRect and the box count before anything reads them; the loop below and
			// later ClickedBox calls both depend on this having run.
			CalculateBoxes();
			tmp = ParentChart.Canvas;

			// Transparency 0 means opaque drawing, so no blend object is created and every
			// tmpBlend check below is skipped. With the default of 70 a blend is started with an
			// empty rectangle, and each box sets its real rectangle before it is drawn.
			if ( Transparency != 0 )
			{
				tmpBlend = tmp.BeginBlending(TeCanvas.Units.TeCanvas.TeeZeroRect, Transparency);
			}
			else
			{
				tmpBlend = null;
			}
			// The try/finally ensures that EndBlending runs even if drawing a box throws, so the
			// canvas is never left in blending mode.
			try
			{
				Borland.Vcl.TPen tmp1;
				tmp1 = FBoxPen;

				// The pen is set once before the loop because every box uses the same outline.
				tmp.AssignVisiblePenColor(tmp1, tmp1.Color);
				{System.Int32 stop = NumBoxes - 1; Count = 0;while ( Count <= stop )
				{
					// Each box sets the blend area to its own rectangle. In 3D the flat rectangle
					// is first projected at StartZ, the same depth that RectangleWithZ uses below,
					// so the blended area lines up with the drawn box.
					if (tmpBlend != null)
					{
						if (ParentChart.View3D)
							tmpBlend.SetRectangle(tmp.RectFromRectZ(BoxesRect[Count],StartZ));
						else
							tmpBlend.SetRectangle(BoxesRect[Count]);
					}

					// The constructor sets BackColor to this same constant. While it still holds
					// that value, the fill falls back to the chart's default colour for index 1
					// instead of using it directly.
					BrushColor = FBoxBrush.BackColor;

					if ( BrushColor == (Borland.Vcl.TColor) 536870912 )
						BrushColor = ParentChart.GetDefaultColor(1);

					TempBrush = FBoxBrush;

					// TempBrush is the same object as FBoxBrush, so the last argument is simply
					// the box brush's own Color.
					tmp.AssignBrush(FBoxBrush, BrushColor, TempBrush.Color);

					// 3D charts draw the box at depth StartZ, and 2D charts draw it from the four
					// edges of the same rectangle.
					if (ParentChart.View3D)
						tmp.RectangleWithZ(BoxesRect[Count],StartZ);
					else
					{
						tmp.Rectangle(BoxesRect[Count].Left,
							BoxesRect[Count].Top,
							BoxesRect[Count].Right,
							BoxesRect[Count].Bottom);
					};

					// DoBlend runs after every box except the last. The last box is followed only
					// by the EndBlending call in the finally block. For example, with 3 boxes,
					// DoBlend runs after boxes 0 and 1.
					if (Count < NumBoxes - 1)
					{
						if (tmpBlend != null)
							tmpBlend.DoBlend(Transparency);
					}

					Count++; };};
			}

			finally
			{

				// tmpBlend is null exactly when Transparency was 0 at the start, so EndBlending is
				// paired only with a BeginBlending call that actually ran.
				if (tmpBlend != null)
					tmp.EndBlending(tmpBlend);
			}
		}

		/// <summary>
		/// Builds the box brush and pen, then sets Transparency to 70. This matches the
		/// DefaultValue on the Transparency property, so a freshly created series stores no
		/// transparency value.
		/// </summary>
		public TDarvasSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// CanvasChanged is passed as the brush's change handler, so editing the box brush is
			// reported through that handler.
			FBoxBrush = new TeCanvas.TChartBrush(CanvasChanged);
			// Marks the fill colour as unset, so that DrawAllValues substitutes the chart's
			// default colour for it.
			FBoxBrush.BackColor = (Borland.Vcl.TColor) 536870912;
			FBoxPen = CreateChartPen();
			Transparency = (TeCanvas.TTeeTransparency) 70;
		}

		public override void Dispose()
		{

			// Disposed_ turns every call after the first into a no-op, so the brush and pen are
			// freed once and base.Dispose runs once.
			if ( ! Disposed_ )
			{
				((Borland.Vcl.TGraphicsObject) this.FBoxBrush).Free();
				((Borland.Vcl.TGraphicsObject) FBoxPen).Free();
				// The box arrays are dropped before base.Dispose runs.
				Boxes = null;
				BoxesRect = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// When the source is another TDarvasSeries, its box brush and pen settings are copied
		/// through the setters, which call Assign on them. Then base.Assign copies the inherited
		/// settings for any source type.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			TDarvasSeries DarvasSource;

			if (Source is TDarvasSeries)
			{
				DarvasSource = (TDarvasSeries) Source;

				this.BoxBrush = DarvasSource.FBoxBrush;

				BoxPen = DarvasSource.FBoxPen;
			};

			base.Assign(Source);
		}

		/// <summary>
		/// Returns the index of the first box in BoxesRect whose rectangle contains the point, or
		/// -1 if none does. The result depends on the rectangles from the last DrawAllValues call.
		/// </summary>
		public int ClickedBox(int x, int y)
		{
			int Count;
			bool tmpBool;
			int tmpResult;

			tmpResult = -1;
			// With a parent chart, x and y are converted to 2D positions at StartZ, the depth at
			// which the boxes are drawn. Without a parent chart, the raw values are tested as
			// given.
			if ( ParentChart != null )
				ParentChart.Canvas.Calculate2DPosition(ref x, ref y, StartZ);

			{System.Int32 stop = NumBoxes - 1; Count = 0;while ( Count <= stop )
			{
				// All four edges are inclusive. For a box with Left 10, Top 20, Right 30, Bottom
				// 50, the point (30, 50) is a hit and (31, 50) is not.
				tmpBool = ((x >= BoxesRect[Count].Left) && (y >= BoxesRect[Count].Top) && (x <= BoxesRect[Count].Right) && (y <= BoxesRect[Count].Bottom));;

				if ( tmpBool )
				{
					// Breaking on the first hit means that where boxes overlap, the lowest index
					// wins.
					tmpResult = Count;
					break;
				};

				Count = Count+1; };};

			return tmpResult;
		}
		/// <summary>
		/// Read-only count of the entries in BoxesRect that DrawAllValues paints and ClickedBox
		/// tests. When it is 0, both loops skip their bodies.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int NumBoxes
		{
			get
			{
				int stmpResult = FNumBoxes;

				return stmpResult;
			}
		}

		/// <summary>
		/// This property and the ones after it forward straight to the base class. They only add
		/// designer attributes such as Browsable and DefaultValue.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public bool Active
		{
			get
			{
				bool stmpResult = base.Active;

				return stmpResult;
			}
			set
			{
				base.Active = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartBrush BoxBrush
		{
			set
			{
				SetBoxBrush(value);
			}
			get
			{
				TeCanvas.TChartBrush stmpResult;

				stmpResult = FBoxBrush;

				return stmpResult;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartPen BoxPen
		{
			set
			{
				SetBoxPen(value);
			}
			get
			{
				TeCanvas.TChartPen stmpResult;

				stmpResult = FBoxPen;

				return stmpResult;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartBrush Brush
		{
			set
			{
				base.Brush = value;
			}
			get
			{
				TeCanvas.TChartBrush stmpResult = base.Brush;

				return stmpResult;
			}
		}

		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public bool ColorEachPoint
		{
			get
			{
				bool stmpResult = base.ColorEachPoint;

				return stmpResult;
			}
			set
			{
				base.ColorEachPoint = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string ColorSource
		{
			set
			{
				base.ColorSource = value;
			}
			get
			{
				string stmpResult = base.ColorSource;

				return stmpResult;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public Borland.Vcl.TCursor Cursor
		{
			get
			{
				Borland.Vcl.TCursor stmpResult = base.Cursor;

				return stmpResult;
			}
			set
			{
				base.Cursor = value;
			}
		}

		[System.ComponentModel.DefaultValue(-1)]
		[System.ComponentModel.Browsable(true)]
		public int Depth
		{
			set
			{
				base.Depth = value;
			}
			get
			{
				int stmpResult = base.Depth;

				return stmpResult;
			}
		}

		[System.ComponentModel.DefaultValue((short) 1)]
		[System.ComponentModel.Browsable(true)]
		public TeEngine.THorizAxis HorizAxis
		{
			set
			{
				base.HorizAxis = value;
			}
			get
			{
				TeEngine.THorizAxis stmpResult = base.HorizAxis;

				return stmpResult;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public TeEngine.TSeriesMarks Marks
		{
			get
			{
				TeEngine.TSeriesMarks stmpResult = base.Marks;

				return stmpResult;
			}
			set
			{
				base.Marks = value;
			}
		}

		/// <summary>
		/// Hides the base ParentChart with the same getter and setter, so calls through a
		/// TDarvasSeries reference still reach the base value.
		/// </summary>
		public new TeEngine.TCustomAxisPanel ParentChart
		{
			get
			{
				TeEngine.TCustomAxisPanel stmpResult = base.ParentChart;

				return stmpResult;
			}
			set
			{
				base.ParentChart = value;
			}
		}

		/// <summary>
		/// Forwards the base decision on whether ParentChart is stored; the stored_ methods below
		/// follow the same pattern.
		/// </summary>
		public new bool stored_ParentChart()
		{
			bool stmpResult = base.stored_ParentChart();

			return stmpResult;
		}

		[System.ComponentModel.Browsable(true)]
		public System.ComponentModel.Component DataSource
		{
			set
			{
				base.DataSource = value;
			}
			get
			{
				System.ComponentModel.Component stmpResult = base.DataSource;

				return stmpResult;
			}
		}

		public string PercentFormat
		{
			get
			{
				string stmpResult = base.PercentFormat;

				return stmpResult;
			}
			set
			{
				base.PercentFormat = value;
			}
		}

		public new bool stored_PercentFormat()
		{
			bool stmpResult = base.stored_PercentFormat();

			return stmpResult;
		}

		public Borland.Vcl.TColor SeriesColor
		{
			get
			{
				Borland.Vcl.TColor stmpResult = base.SeriesColor;

				return stmpResult;
			}
			set
			{
				base.SeriesColor = value;
			}
		}

		public new bool stored_SeriesColor()
		{
			bool stmpResult = base.stored_SeriesColor();

			return stmpResult;
		}

		[System.ComponentModel.DefaultValue((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public bool ShowInLegend
		{
			get
			{
				bool stmpResult = base.ShowInLegend;

				return stmpResult;
			}
			set
			{
				base.ShowInLegend = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Title
		{
			set
			{
				base.Title = value;
			}
			get
			{
				string stmpResult = base.Title;

				return stmpResult;
			}
		}

		/// <summary>
		/// The DefaultValue of 70 matches the value assigned in the constructor.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 70)]
		public TeCanvas.TTeeTransparency Transparency
		{
			set
			{
				base.Transparency = value;
			}
			get
			{
				TeCanvas.TTeeTransparency stmpResult = base.Transparency;

				return stmpResult;
			}
		}

		public string ValueFormat
		{
			get
			{
				string stmpResult = base.ValueFormat;

				return stmpResult;
			}
			set
			{
				base.ValueFormat = value;
			}
		}

		public new bool stored_ValueFormat()
		{
			bool stmpResult = base.stored_ValueFormat();

			return stmpResult;
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public TeEngine.TVertAxis VertAxis
		{
			set
			{
				base.VertAxis = value;
			}
			get
			{
				TeEngine.TVertAxis stmpResult = base.VertAxis;

				return stmpResult;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string XLabelsSource
		{
			get
			{
				string stmpResult = base.XLabelsSource;

				return stmpResult;
			}
			set
			{
				base.XLabelsSource = value;
			}
		}

		/// <summary>
		/// Adding and removing handlers go straight to the base event. The Synchronized attribute
		/// makes each accessor take a lock on the instance while it runs.
		/// </summary>
		[System.ComponentModel.Category("Events")]
		public event Borland.Vcl.TNotifyEvent AfterDrawValues
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.AfterDrawValues+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.AfterDrawValues-=value;
			}
		}
		/// <summary>
		/// Get and set methods for the handler, paired with the event above and likewise forwarded
		/// to the base class under the same lock. The same pattern repeats for each event below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_AfterDrawValues()
		{
			Borland.Vcl.TNotifyEvent stmpResult = base.get_AfterDrawValues();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_AfterDrawValues(Value);
		}

		[System.ComponentModel.Category("Events")]
		public event Borland.Vcl.TNotifyEvent BeforeDrawValues
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.BeforeDrawValues+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.BeforeDrawValues-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_BeforeDrawValues()
		{
			Borland.Vcl.TNotifyEvent stmpResult = base.get_BeforeDrawValues();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_BeforeDrawValues(Value);
		}

		public event TeEngine.TSeriesOnAfterAdd OnAfterAdd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnAfterAdd+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnAfterAdd-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesOnAfterAdd get_OnAfterAdd()
		{
			TeEngine.TSeriesOnAfterAdd stmpResult = base.get_OnAfterAdd();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAfterAdd(TeEngine.TSeriesOnAfterAdd Value)
		{
			base.set_OnAfterAdd(Value);
		}

		public event TeEngine.TSeriesOnBeforeAdd OnBeforeAdd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnBeforeAdd+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnBeforeAdd-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesOnBeforeAdd get_OnBeforeAdd()
		{
			TeEngine.TSeriesOnBeforeAdd stmpResult = base.get_OnBeforeAdd();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforeAdd(TeEngine.TSeriesOnBeforeAdd Value)
		{
			base.set_OnBeforeAdd(Value);
		}

		public event TeEngine.TSeriesOnClear OnClearValues
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnClearValues+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnClearValues-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesOnClear get_OnClearValues()
		{
			TeEngine.TSeriesOnClear stmpResult = base.get_OnClearValues();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClearValues(TeEngine.TSeriesOnClear Value)
		{
			base.set_OnClearValues(Value);
		}

		public event TeEngine.TSeriesClick OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnClick+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnClick-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesClick get_OnClick()
		{
			TeEngine.TSeriesClick stmpResult = base.get_OnClick();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnClick(TeEngine.TSeriesClick Value)
		{
			base.set_OnClick(Value);
		}

		public event TeEngine.TSeriesClick OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnDblClick+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnDblClick-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesClick get_OnDblClick()
		{
			TeEngine.TSeriesClick stmpResult = base.get_OnDblClick();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TeEngine.TSeriesClick Value)
		{
			base.set_OnDblClick(Value);
		}

		public event TeEngine.TSeriesOnGetMarkText OnGetMarkText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnGetMarkText+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnGetMarkText-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TeEngine.TSeriesOnGetMarkText get_OnGetMarkText()
		{
			TeEngine.TSeriesOnGetMarkText stmpResult = base.get_OnGetMarkText();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetMarkText(TeEngine.TSeriesOnGetMarkText Value)
		{
			base.set_OnGetMarkText(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnMouseEnter+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnMouseEnter-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseEnter()
		{
			Borland.Vcl.TNotifyEvent stmpResult = base.get_OnMouseEnter();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public event Borland.Vcl.TNotifyEvent OnMouseLeave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
                base.OnMouseLeave+=value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
                base.OnMouseLeave-=value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseLeave()
		{
			Borland.Vcl.TNotifyEvent stmpResult = base.get_OnMouseLeave();

			return stmpResult;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		/// <summary>
		/// Forces the class constructor of CandleCh.Units.CandleCh to run before this type is used
		/// for the first time.
		/// </summary>
		static TDarvasSeries()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CandleCh.Units.CandleCh).TypeHandle);
		}

		/// <summary>
		/// Factory that the series registry can use to create TDarvasSeries instances without
		/// knowing the concrete type.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class DarvasSeriesFactory : CandleCh.TCandleSeries.SeriesClassInfo
		{
			public DarvasSeriesFactory()
			{
				// Records the handle of the type this factory produces.
				this.FInstanceTypeHandle = typeof(CandleCh.TDarvasSeries).TypeHandle;
				this.FClassParent = SeriesClassInfo.cjx;
			}

			/// <summary>
			/// Stores a single factory instance in cjz when the class is first touched, then makes
			/// sure the TDarvasSeries static constructor, and with it the CandleCh unit setup, has
			/// run.
			/// </summary>
			static DarvasSeriesFactory()
			{
				cjz = new CandleCh.TDarvasSeries.DarvasSeriesFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CandleCh.TDarvasSeries).TypeHandle);
			}
			/// <summary>
			/// Each call returns a new series owned by AOwner.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object stmpResult = new TDarvasSeries(AOwner);
				return stmpResult;
			}
		}
	}
}
