/*
 * Defines a line chart series and a horizontal variant of it, both built on the custom series base
 * class. The line series constructor sets the base class up for line drawing: line on, pointer
 * hidden, a 2D pen required, single points not allowed and drawing between points. Most of the
 * class re-declares inherited properties, accessor methods and events with `new` and designer
 * attributes, and each one forwards straight to the base. A nested prototype class per series type
 * registers it with the series factory, lists sub-gallery variants and builds instances. The
 * horizontal variant turns the series sideways, keeps Y values in ascending order, and moves marks
 * to the side away from the origin.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

using TeEngine;
using TeCanvas;

using TeeConst.Units;
using Series.Units;

namespace Series
{
	[TUnitName("Series")]
	public partial class TLineSeries : TCustomSeries
	{
		/// <summary>
		/// Makes the legend symbol match the drawn line: the canvas pen is taken from LinePen
		/// through AssignVisiblePen, and BrushStyle is replaced with LineBrush. BackColor is passed
		/// back unchanged.
		/// </summary>
		protected internal override void PrepareLegendCanvas(int ValueIndex, ref TColor BackColor, ref TBrushStyle BrushStyle)
		{
			ParentChart.Canvas.AssignVisiblePen(LinePen);
			BrushStyle = LineBrush;
		}

		/// <summary> 
		///  Creates a new TeeChart line series component.
		/// </summary>
		public TLineSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// With the line drawn and the pointer hidden, a new series shows only a connected line
			// with no point markers. The sub-gallery "Points" entry (index 2) turns the pointer
			// back on.
			FDrawLine = true;
			AllowSinglePoint = false;
			FPointer.Hide();
			IMandatoryPen2D = true;
			DrawBetweenPoints = true;
		}

		/// <summary>
		/// Copies the base state first, then sets this class's own rules on top of whatever
		/// base.Assign copied.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			base.Assign(Source);
			// The pointer is hidden only when Source is neither an instance of this object's
			// runtime class nor a TLineSeries. For example, copying from another TLineSeries keeps
			// its pointer visibility, while copying from a different custom series subclass hides
			// the pointer.
			if((!(ClassType().InstanceType().IsInstanceOfType(Source)))  && !(Source is TLineSeries))
			{
				FPointer.Hide();
			}
			// These two flags are reset after every Assign whatever the source held, so a copied
			// series never keeps an area fill and always draws its line.
			FDrawArea = false;
			FDrawLine = true;
		}

		/// <summary>
		/// From here on, each property re-declared with `new` only reads and writes the same-named
		/// base member, and this class keeps no state of its own. The attributes mark the property
		/// as browsable and give the default value the designer compares against.
		/// </summary>
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool Active
		{
			get
			{
				bool Result = base.Active;
				return Result;
			}
			set
			{
				base.Active = value;
			}
		}

		[DefaultValue((short) - 1)]
		[Browsable(true)]
		public new bool ColorEachLine
		{
			get
			{
				bool Result = base.ColorEachLine;
				return Result;
			}
			[param: In]
			set
			{
				base.ColorEachLine = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool ColorEachPoint
		{
			get
			{
				bool Result = base.ColorEachPoint;
				return Result;
			}
			set
			{
				base.ColorEachPoint = value;
			}
		}

		[Browsable(true)]
		public new string ColorSource
		{
			get
			{
				string Result = base.ColorSource;
				return Result;
			}
			[param: In]
			set
			{
				base.ColorSource = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TCursor Cursor
		{
			get
			{
				TCursor Result = base.Cursor;
				return Result;
			}
			set
			{
				base.Cursor = value;
			}
		}

		[DefaultValue(-1)]
		[Browsable(true)]
		public new int Depth
		{
			get
			{
				int Result = base.Depth;
				return Result;
			}
			[param: In]
			set
			{
				base.Depth = value;
			}
		}

		[Browsable(true)]
		public new TTeeGradient Gradient
		{
			get
			{
				TTeeGradient Result = base.Gradient;
				return Result;
			}
			set
			{
				base.Gradient = value;
			}
		}

		[DefaultValue((short)1)]
		[Browsable(true)]
		public new THorizAxis HorizAxis
		{
			get
			{
				THorizAxis Result = base.HorizAxis;
				return Result;
			}
			[param: In]
			set
			{
				base.HorizAxis = value;
			}
		}

		[Browsable(true)]
		public new TSeriesMarks Marks
		{
			get
			{
				TSeriesMarks Result = base.Marks;
				return Result;
			}
			set
			{
				base.Marks = value;
			}
		}

		/// <summary>
		/// ParentChart is exposed through explicit SpecialName accessor methods instead of a
		/// property. stored_ParentChart passes on the base class's answer about whether the value
		/// must be saved, and the same pattern is repeated below for PercentFormat, SeriesColor and
		/// ValueFormat.
		/// </summary>
		[SpecialName]
		public new TCustomAxisPanel get_ParentChart()
		{
			TCustomAxisPanel Result = base.ParentChart;
			return Result;
		}

		[SpecialName]
		public new void set_ParentChart([In] TCustomAxisPanel Value)
		{
			base.ParentChart = Value;
		}

		public new bool stored_ParentChart()
		{
			bool Result = base.stored_ParentChart();
			return Result;
		}

		[Browsable(true)]
		public new Component DataSource
		{
			get
			{
				Component Result = base.DataSource;
				return Result;
			}
			set
			{
				base.DataSource = value;
			}
		}

		[SpecialName]
		public new string get_PercentFormat()
		{
			string Result = base.PercentFormat;
			return Result;
		}

		[SpecialName]
		public new void set_PercentFormat([In] string Value)
		{
			base.PercentFormat = Value;
		}

		public new bool stored_PercentFormat()
		{
			bool Result = base.stored_PercentFormat();
			return Result;
		}

		[SpecialName]
		public new TColor get_SeriesColor()
		{
			TColor Result = base.SeriesColor;
			return Result;
		}

		[SpecialName]
		public new void set_SeriesColor(TColor AColor)
		{
			base.SeriesColor = AColor;
		}

		public new bool stored_SeriesColor()
		{
			bool Result = base.stored_SeriesColor();
			return Result;
		}

		[Browsable(true)]
		public new TTeeShadow Shadow
		{
			get
			{
				TTeeShadow Result = base.Shadow;
				return Result;
			}
			set
			{
				base.Shadow = value;
			}
		}

		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool ShowInLegend
		{
			get
			{
				bool Result = base.ShowInLegend;
				return Result;
			}
			set
			{
				base.ShowInLegend = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TCustomSeriesStack Stacked
		{
			get
			{
				TCustomSeriesStack Result = base.Stacked;
				return Result;
			}
			set
			{
				base.Stacked = value;
			}
		}

		[Browsable(true)]
		public new string Title
		{
			get
			{
				string Result = base.Title;
				return Result;
			}
			[param: In]
			set
			{
				base.Title = value;
			}
		}

		[SpecialName]
		public new string get_ValueFormat()
		{
			string Result = base.ValueFormat;
			return Result;
		}

		[SpecialName]
		public new void set_ValueFormat([In] string Value)
		{
			base.ValueFormat = Value;
		}

		public new bool stored_ValueFormat()
		{
			bool Result = base.stored_ValueFormat();
			return Result;
		}

		[DefaultValue( (short)0)]
		[Browsable(true)]
		public new TVertAxis VertAxis
		{
			get
			{
				TVertAxis Result = base.VertAxis;
				return Result;
			}
			[param: In]
			set
			{
				base.VertAxis = value;
			}
		}

		[Browsable(true)]
		public new string XLabelsSource
		{
			get
			{
				string Result = base.XLabelsSource;
				return Result;
			}
			[param: In]
			set
			{
				base.XLabelsSource = value;
			}
		}

		/// <summary>
		/// Each event has a get/set pair for its whole handler plus add/remove accessors, and all
		/// of them forward to the base. MethodImplOptions.Synchronized makes every call hold a lock
		/// on this instance for its duration, so handler changes made from different threads run
		/// one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_AfterDrawValues()
		{
			TNotifyEvent Result = base.get_AfterDrawValues();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_AfterDrawValues(TNotifyEvent Value)
		{
			base.set_AfterDrawValues(Value);
		}

		/// <summary>
		///  This event is triggered after all the Series values are painted.      
		/// </summary>
		public new event TNotifyEvent AfterDrawValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.AfterDrawValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterDrawValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_BeforeDrawValues()
		{
			TNotifyEvent Result = base.get_BeforeDrawValues();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_BeforeDrawValues(TNotifyEvent Value)
		{
			base.set_BeforeDrawValues(Value);
		}

		/// <summary>
		///  This event is triggered before painting all Series values
		/// </summary>
		public new event TNotifyEvent BeforeDrawValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeDrawValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeDrawValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesOnAfterAdd get_OnAfterAdd()
		{
			TSeriesOnAfterAdd Result = base.get_OnAfterAdd();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnAfterAdd(TSeriesOnAfterAdd Value)
		{
			base.set_OnAfterAdd(Value);
		}

		/// <summary>
		///   This event is triggered after each value is added to the Series.   
		/// </summary>
		public new event TSeriesOnAfterAdd OnAfterAdd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAfterAdd += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAfterAdd -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesOnBeforeAdd get_OnBeforeAdd()
		{
			TSeriesOnBeforeAdd Result = base.get_OnBeforeAdd();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnBeforeAdd(TSeriesOnBeforeAdd Value)
		{
			base.set_OnBeforeAdd(Value);
		}

		/// <summary>
		///   This event is triggered before adding a new value to the Series.   
		/// </summary>
		public new event TSeriesOnBeforeAdd OnBeforeAdd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnBeforeAdd += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnBeforeAdd -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesOnClear get_OnClearValues()
		{
			TSeriesOnClear Result = base.get_OnClearValues();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClearValues(TSeriesOnClear Value)
		{
			base.set_OnClearValues(Value);
		}

		/// <summary>
		///  This event is triggered after all Series values are cleared.      
		/// </summary>
		public new event TSeriesOnClear OnClearValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClearValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClearValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesClick get_OnClick()
		{
			TSeriesClick Result = base.get_OnClick();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClick(TSeriesClick Value)
		{
			base.set_OnClick(Value);
		}

		public new event TSeriesClick OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesClick get_OnDblClick()
		{
			TSeriesClick Result = base.get_OnDblClick();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TSeriesClick Value)
		{
			base.set_OnDblClick(Value);
		}

		public new event TSeriesClick OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDblClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDblClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesOnGetMarkText get_OnGetMarkText()
		{
			TSeriesOnGetMarkText Result = base.get_OnGetMarkText();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnGetMarkText(TSeriesOnGetMarkText Value)
		{
			base.set_OnGetMarkText(Value);
		}

		public new event TSeriesOnGetMarkText OnGetMarkText
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetMarkText += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetMarkText -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseEnter()
		{
			TNotifyEvent Result = base.get_OnMouseEnter();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public new event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseLeave()
		{
			TNotifyEvent Result = base.get_OnMouseLeave();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		public new event TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseLeave += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseLeave -= value;
			}
		}

		[Browsable(true)]
		public new TChartBrush Brush
		{
			get
			{
				TChartBrush Result = base.Brush;
				return Result;
			}
			[param: In]
			set
			{
				base.Brush = value;
			}
		}

		[DefaultValue((short) - 1)]
		[Browsable(true)]
		public new bool ClickableLine
		{
			get
			{
				bool Result = base.ClickableLine;
				return Result;
			}
			set
			{
				base.ClickableLine = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short) - 1)]
		public new bool Dark3D
		{
			get
			{
				bool Result = base.Dark3D;
				return Result;
			}
			set
			{
				base.Dark3D = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool InvertedStairs
		{
			get
			{
				bool Result = base.InvertedStairs;
				return Result;
			}
			set
			{
				base.InvertedStairs = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TBrushStyle LineBrush
		{
			get
			{
				TBrushStyle Result = base.LineBrush;
				return Result;
			}
			set
			{
				base.LineBrush = value;
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public new int LineHeight
		{
			get
			{
				int Result = base.LineHeight;
				return Result;
			}
			set
			{
				base.LineHeight = value;
			}
		}

		/// <summary>
		/// LinePen forwards to the base in the same way. It is the pen that PrepareLegendCanvas
		/// uses for the legend symbol.
		/// </summary>
		[Browsable(true)]
		public TChartPen LinePen
		{
			get
			{
				TChartPen Result = base.LinePen;
				return Result;
			}
			[param: In]
			set
			{
				base.LinePen = value;
			}
		}

		[Browsable(true)]
		public new TChartHiddenPen OutLine
		{
			get
			{
				TChartHiddenPen Result = base.OutLine;
				return Result;
			}
			[param: In]
			set
			{
				base.OutLine = value;
			}
		}

		[Browsable(true)]
		public new TSeriesPointer Pointer
		{
			get
			{
				TSeriesPointer Result = base.Pointer;
				return Result;
			}
			set
			{
				base.Pointer = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Stairs
		{
			get
			{
				bool Result = base.Stairs;
				return Result;
			}
			set
			{
				base.Stairs = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TTreatNullsStyle TreatNulls
		{
			get
			{
				TTreatNullsStyle Result = base.TreatNulls;
				return Result;
			}
			[param: In]
			set
			{
				base.TreatNulls = value;
			}
		}

		[Browsable(true)]
		public new TChartValueList XValues
		{
			get
			{
				TChartValueList Result = base.XValues;
				return Result;
			}
			set
			{
				base.XValues = value;
			}
		}

		[Browsable(true)]
		public new TChartValueList YValues
		{
			get
			{
				TChartValueList Result = base.YValues;
				return Result;
			}
			set
			{
				base.YValues = value;
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new TTeeTransparency Transparency
		{
			get
			{
				TTeeTransparency Result = base.Transparency;
				return Result;
			}
			[param: In]
			set
			{
				base.Transparency = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TSeriesClickPointerEvent get_OnClickPointer()
		{
			TSeriesClickPointerEvent Result = base.get_OnClickPointer();
			return Result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClickPointer(TSeriesClickPointerEvent Value)
		{
			base.set_OnClickPointer(Value);
		}

		public new event TSeriesClickPointerEvent OnClickPointer
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClickPointer += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClickPointer -= value;
			}
		}

		/// <summary>
		/// Makes sure the static constructor of Series.Units.Series has run before TLineSeries is
		/// first used, so any unit-level setup there is in place first.
		/// </summary>
		static TLineSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class LineSeriesPrototype : TCustomSeries.SeriesFactory
		{
			/// <summary>
			/// Records TLineSeries as the type this factory builds, with the custom series
			/// prototype as its parent in the factory chain.
			/// </summary>
			public LineSeriesPrototype()
			{
				FInstanceTypeHandle = typeof(TLineSeries).TypeHandle;
				FClassParent = TCustomSeries.SeriesFactory.Prototype;
			}

			/// <summary>
			/// Creates the prototype instance as soon as the nested class is first used, then runs
			/// TLineSeries's own static constructor.
			/// </summary>
			static LineSeriesPrototype()
			{
				Prototype = new LineSeriesPrototype();
				RuntimeHelpers.RunClassConstructor(typeof(TLineSeries).TypeHandle);
			}

			/// <summary>
			/// The base gallery entries are added first, then these eight names in this exact
			/// order. Their positions are the indexes SetSubGallery switches on, so adding or
			/// reordering a name here requires the same change in that switch.
			/// </summary>
			protected internal override void CreateSubGallery(TChartSubGalleryProc AddSubChart)
			{
				base.CreateSubGallery(AddSubChart);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Stairs);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Points);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Height);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Hollow);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Colors);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Marks);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_NoBorder);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Outline);
			}

			protected internal override void SetSubGallery(TChartSeries ASeries, int Index)
			{
                // Index 0 and any index outside 1 to 8 leave the series unchanged. Indexes 1 to 8
                // need ASeries to be a TLineSeries, because the as-cast gives null for any other
                // type.
                TLineSeries LineSeries = ASeries as TLineSeries;
				switch (Index)
				{
					case 0:
						// None
						break;
					case 1:
						// Cases 1 to 8 match the eight names added in CreateSubGallery, in order:
						// Stairs, Points, Height, Hollow, Colors, Marks, NoBorder, Outline.
						LineSeries.Stairs = true;
						break;
					case 2:
						LineSeries.Pointer.Visible = true;
						break;
					case 3:
						// "Height" variant: raises LineHeight from its declared default of 0 to 5.
						LineSeries.LineHeight = 5;
						break;
					case 4:
						// "Hollow" variant: a clear brush leaves the line's body unfilled.
						LineSeries.LineBrush = TBrushStyle.bsClear;
						break;
					case 5:
						LineSeries.ColorEachPoint = true;
						break;
					case 6:
						LineSeries.Marks.Visible = true;
						break;
					case 7:
						// "NoBorder" variant: hides the series Pen, which is a separate object
						// from LinePen.
						LineSeries.Pen.Hide();
						break;
					case 8:
						// "Outline" variant: shows the OutLine pen, which is of a hidden-pen type.
						LineSeries.OutLine.Show();
						break;
				}
			}

			/// <summary>
			/// The factory calls this to build a new line series owned by AOwner.
			/// </summary>
			public override object CreateInstance(Component AOwner)
			{
				object Result = new TLineSeries(AOwner);
				return Result;
			}
		}
	}

	[TUnitName("Series")]
	public partial class THorizLineSeries : TLineSeries
	{
		/// <summary>
		/// In the horizontal layout, the space reserved for marks comes from the widest mark,
		/// through MaxMarkWidth.
		/// </summary>
		protected internal override int CalcMarkLength()
		{
			int Result = MaxMarkWidth();
			return Result;
		}

		/// <summary>
		/// Moves each mark sideways, away from the origin, before the base class draws it. l is the
		/// callout length plus distance, and Right is true when the arrow start lies left of the
		/// origin position. Example with Length 10, Distance 2, Width 40 and Height 20: when Right
		/// is false, l = 12, LeftTop.X grows by 32, ArrowTo.X by 12 and ArrowFrom.X by 2. When
		/// Right is true, l = -52, LeftTop.X changes by -32, ArrowTo.X by -52 and ArrowFrom.X by
		/// -2. In both cases LeftTop.Y grows by 10.
		/// </summary>
		protected internal override void DrawMark(int ValueIndex, [In] string St, TSeriesMarkPosition APosition)
		{
			int l = Marks.Callout.Length + Marks.Callout.Distance;
			// Compared in pixels against this point's origin position, so points on either side of
			// the origin get their marks on their own side.
			bool Right = APosition.ArrowFrom.X < GetOriginPos(ValueIndex);
			if (Right)
				l = -l - APosition.Width;
			APosition.LeftTop.X += l + APosition.Width / 2;
			APosition.LeftTop.Y += APosition.Height / 2;
			APosition.ArrowTo.X += l;
			// The arrow start is pulled back by the callout distance toward the mark's side, so it
			// does not begin exactly on the point.
			if (Right)
				APosition.ArrowFrom.X -= Marks.Callout.Distance;
			else
				APosition.ArrowFrom.X += Marks.Callout.Distance;
			base.DrawMark(ValueIndex, St, APosition);
		}

		/// <summary>
		/// SetHorizontal is called before the value orders are set. X gets no ordering, and Y is
		/// kept ascending because Y runs along the category direction in this layout. Visible
		/// points are also not calculated.
		/// </summary>
		public THorizLineSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			SetHorizontal();
			CalcVisiblePoints = false;
			XValues.Order = TChartListOrder.loNone;
			YValues.Order = TChartListOrder.loAscending;
		}

		/// <summary>
		/// Same purpose as the line series static constructor: it forces the Series unit type to
		/// initialize first.
		/// </summary>
		static THorizLineSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class HorizLineSeriesPrototype : TLineSeries.LineSeriesPrototype
		{
			/// <summary>
			/// Builds THorizLineSeries and names the line series prototype as its parent. It
			/// inherits that prototype's sub-gallery entries and index handling.
			/// </summary>
			public HorizLineSeriesPrototype()
			{
				FInstanceTypeHandle = typeof(THorizLineSeries).TypeHandle;
				FClassParent = TLineSeries.LineSeriesPrototype.Prototype;
			}
			
			/// <summary>
			/// Creates this prototype's instance and then runs THorizLineSeries's static
			/// constructor.
			/// </summary>
			static HorizLineSeriesPrototype()
			{
				Prototype = new HorizLineSeriesPrototype();
				RuntimeHelpers.RunClassConstructor(typeof(THorizLineSeries).TypeHandle);
			}
			
			/// <summary>
			/// The factory calls this to build a new horizontal line series owned by AOwner.
			/// </summary>
			public override object CreateInstance(Component AOwner)
			{
				object Result = new THorizLineSeries(AOwner);
				return Result;
			}
		}
	}
}
