/*
 * A point (scatter) chart series built on TCustomSeries. It draws only pointer markers: SetFixed
 * turns off area and line drawing and makes the pointer visible, both in the constructor and after
 * Assign. Series transparency is stored on the pointer. Many inherited properties, accessor
 * methods and events are re-declared as browsable pass-throughs to the base class. The nested
 * PointSeriesGallery factory creates instances and lists the gallery variants. Its SetSubGallery
 * applies a chosen variant, by index, to a newly made series.
 */
namespace Series
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using TeEngine;
	using TeCanvas;

	[Borland.Delphi.TUnitNameAttribute("Series")]
	public partial class TPointSeries : Series.TCustomSeries
	{
		/// <summary>
		/// Forces the point-only look: visible pointer, no area, no line, and a line that does not
		/// react to clicks. It is called after the base constructor and after base.Assign, so any
		/// line or area settings copied in by base.Assign are overridden again.
		/// </summary>
		internal void SetFixed()
		{
			this.FPointer.Visible = true;
			this.FDrawArea = false;
			this.FDrawLine = false;
			// Goes through the re-declared ClickableLine property below, which forwards to base.
			// After construction or Assign the flag reads false until someone sets it again.
			this.ClickableLine = false;
		}

		/// <summary>
		/// Series transparency is read from the pointer rather than kept separately.
		/// SetTransparency writes to the same pointer property, so the two stay paired.
		/// </summary>
		protected internal override TeCanvas.TTeeTransparency GetTransparency()
		{
			TeCanvas.TTeeTransparency result = default(TeCanvas.TTeeTransparency);
			result = this.Pointer.Transparency;
			return result;
		}

		/// <summary>
		/// Shapes the series for a small gallery preview after the base preparation. Pointer size
		/// follows chart width: a chart 40 wide gets 4x4 pointers, and one 50 or wider gets 6x6.
		/// </summary>
		protected internal override void PrepareForGallery(bool IsEnabled)
		{
			base.PrepareForGallery(IsEnabled);
			TCustomAxisPanel tmpChart = this.ParentChart;
			int tmpSize = 0;
			if (tmpChart.Width < 50)
			{
				tmpSize = 4;
			}
			else
			{
				tmpSize = 6;
			}
			this.Pointer.HorizSize = tmpSize;
			this.Pointer.VertSize = tmpSize;
			// The SeriesCount check runs first, so tmpChart[1] is only indexed when a second
			// series exists. When this series is that second one, it switches to triangles, so its
			// markers differ from the first series' markers.
			if ((tmpChart.SeriesCount() > 1) && object.Equals(this, tmpChart[1]))
			{
				this.Pointer.Style = TeEngine.TSeriesPointerStyle.psTriangle;
			}
		}

		/// <summary>
		/// Only turning per-point colouring on resets the pointer colour to clTeeColor. Turning it
		/// off leaves the pointer colour as it was.
		/// </summary>
		protected internal override void SetColorEachPoint(bool Value)
		{
			base.SetColorEachPoint(Value);
			if (Value)
			{
				this.Pointer.Color = TeCanvas.Units.TeCanvas.clTeeColor;
			}
		}

		/// <summary>
		/// Writes to the pointer, the same place GetTransparency reads from.
		/// </summary>
		protected internal override void SetTransparency([In]TeCanvas.TTeeTransparency Value)
		{
			this.Pointer.Transparency = Value;
		}

		/// <summary>
		/// Order matters here: base setup first, then SetFixed overrides the drawing flags. Both
		/// the current and the default callout length of the marks are then set to zero.
		/// </summary>
		public TPointSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.SetFixed();
			this.Marks.Callout.Length = 0;
			this.Marks.Callout.DefaultLength = 0;
		}

		/// <summary>
		/// base.Assign copies from Source first. SetFixed then restores point-only drawing,
		/// whatever the source series had for line or area.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			base.Assign(Source);
			this.SetFixed();
		}

		/// <summary>
		/// Re-declares the inherited Active as a browsable property. Its getter and setter only
		/// forward to base. The same holds for the other re-declared properties and for the
		/// get_/set_/stored_ methods that follow.
		/// </summary>
		[Browsable(true), DefaultValue((short)(-1))]
		public bool Active
		{
			get
			{
				bool result = false;
				result = base.Active;
				return result;
			}

			set
			{
				base.Active = value;
			}
		}

		[Browsable(true), DefaultValue((short)0)]
		public bool ColorEachPoint
		{
			get
			{
				bool result = false;
				result = base.ColorEachPoint;
				return result;
			}

			set
			{
				base.ColorEachPoint = value;
			}
		}

		[Browsable(true)]
		public string ColorSource
		{
			get
			{
				string result = null;
				result = base.ColorSource;
				return result;
			}

			[param: In]
			set
			{
				base.ColorSource = value;
			}
		}

		[Browsable(true), DefaultValue((short)0)]
		public Borland.Vcl.TCursor Cursor
		{
			get
			{
				Borland.Vcl.TCursor result = default(Borland.Vcl.TCursor);
				result = base.Cursor;
				return result;
			}

			set
			{
				base.Cursor = value;
			}
		}

		[Browsable(true), DefaultValue(- 1)]
		public int Depth
		{
			get
			{
				int result = 0;
				result = base.Depth;
				return result;
			}

			[param: In]
			set
			{
				base.Depth = value;
			}
		}

		[Browsable(true), DefaultValue((short)1)]
		public TeEngine.THorizAxis HorizAxis
		{
			get
			{
				TeEngine.THorizAxis result = default(TeEngine.THorizAxis);
				result = base.HorizAxis;
				return result;
			}

			[param: In]
			set
			{
				base.HorizAxis = value;
			}
		}

		[Browsable(true)]
		public TeEngine.TSeriesMarks Marks
		{
			get
			{
				TeEngine.TSeriesMarks result = null;
				result = base.Marks;
				return result;
			}

			set
			{
				base.Marks = value;
			}
		}

		/// <summary>
		/// Accessor-method form of ParentChart. It reads and writes base.ParentChart directly. The
		/// matching stored_ method returns whatever the base stored_ check returns.
		/// </summary>
		public TeEngine.TCustomAxisPanel get_ParentChart()
		{
			TeEngine.TCustomAxisPanel result = null;
			result = base.ParentChart;
			return result;
		}

		public void set_ParentChart([In]TeEngine.TCustomAxisPanel Value)
		{
			base.ParentChart = Value;
		}

		public bool stored_ParentChart()
		{
			bool result = false;
			result = base.stored_ParentChart();
			return result;
		}

		[Browsable(true)]
		public System.ComponentModel.Component DataSource
		{
			get
			{
				System.ComponentModel.Component result = null;
				result = base.DataSource;
				return result;
			}

			set
			{
				base.DataSource = value;
			}
		}

		/// <summary>
		/// PercentFormat gets the same get_/set_/stored_ triple, each forwarding to the base member
		/// of the same name.
		/// </summary>
		public string get_PercentFormat()
		{
			string result = null;
			result = base.PercentFormat;
			return result;
		}

		public void set_PercentFormat([In]string Value)
		{
			base.PercentFormat = Value;
		}

		public bool stored_PercentFormat()
		{
			bool result = false;
			result = base.stored_PercentFormat();
			return result;
		}

		/// <summary>
		/// The SeriesColor setter takes the colour as AColor and passes it straight to
		/// base.SeriesColor. No conversion happens here.
		/// </summary>
		public Borland.Vcl.TColor get_SeriesColor()
		{
			Borland.Vcl.TColor result = default(Borland.Vcl.TColor);
			result = base.SeriesColor;
			return result;
		}

		public void set_SeriesColor(Borland.Vcl.TColor AColor)
		{
			base.SeriesColor = AColor;
		}

		public bool stored_SeriesColor()
		{
			bool result = false;
			result = base.stored_SeriesColor();
			return result;
		}

		[Browsable(true), DefaultValue((short)(-1))]
		public bool ShowInLegend
		{
			get
			{
				bool result = false;
				result = base.ShowInLegend;
				return result;
			}

			set
			{
				base.ShowInLegend = value;
			}
		}

		[Browsable(true), DefaultValue((short)0)]
		public Series.TCustomSeriesStack Stacked
		{
			get
			{
				Series.TCustomSeriesStack result = default(Series.TCustomSeriesStack);
				result = base.Stacked;
				return result;
			}

			set
			{
				base.Stacked = value;
			}
		}

		[Browsable(true)]
		public string Title
		{
			get
			{
				string result = null;
				result = base.Title;
				return result;
			}

			[param: In]
			set
			{
				base.Title = value;
			}
		}

		/// <summary>
		/// ValueFormat accessors follow the same forwarding pattern as PercentFormat.
		/// </summary>
		public string get_ValueFormat()
		{
			string result = null;
			result = base.ValueFormat;
			return result;
		}

		public void set_ValueFormat([In]string Value)
		{
			base.ValueFormat = Value;
		}

		public bool stored_ValueFormat()
		{
			bool result = false;
			result = base.stored_ValueFormat();
			return result;
		}

		[DefaultValue((short)0), Browsable(true)]
		public TeEngine.TVertAxis VertAxis
		{
			get
			{
				TeEngine.TVertAxis result = default(TeEngine.TVertAxis);
				result = base.VertAxis;
				return result;
			}

			[param: In]
			set
			{
				base.VertAxis = value;
			}
		}

		[Browsable(true)]
		public string XLabelsSource
		{
			get
			{
				string result = null;
				result = base.XLabelsSource;
				return result;
			}

			[param: In]
			set
			{
				base.XLabelsSource = value;
			}
		}

		/// <summary>
		/// Hides the base accessor with new and forwards to it. MethodImplOptions.Synchronized on
		/// an instance method locks on this instance for the duration of each call. The same
		/// attribute is on every event accessor, add and remove in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_AfterDrawValues()
		{
			Borland.Vcl.TNotifyEvent result = null;
			result = base.get_AfterDrawValues();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_AfterDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_AfterDrawValues(Value);
		}

		/// <summary>
		/// The add and remove handlers subscribe to and unsubscribe from the base event. Handlers
		/// attached through this declaration and through the base one end up on the same base
		/// event.
		/// </summary>
		public new event Borland.Vcl.TNotifyEvent AfterDrawValues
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
		public new Borland.Vcl.TNotifyEvent get_BeforeDrawValues()
		{
			Borland.Vcl.TNotifyEvent result = null;
			result = base.get_BeforeDrawValues();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_BeforeDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_BeforeDrawValues(Value);
		}

		public new event Borland.Vcl.TNotifyEvent BeforeDrawValues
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
		public new TeEngine.TSeriesOnAfterAdd get_OnAfterAdd()
		{
			TeEngine.TSeriesOnAfterAdd result = null;
			result = base.get_OnAfterAdd();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnAfterAdd(TeEngine.TSeriesOnAfterAdd Value)
		{
			base.set_OnAfterAdd(Value);
		}

		public new event TeEngine.TSeriesOnAfterAdd OnAfterAdd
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
		public new TeEngine.TSeriesOnBeforeAdd get_OnBeforeAdd()
		{
			TeEngine.TSeriesOnBeforeAdd result = null;
			result = base.get_OnBeforeAdd();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnBeforeAdd(TeEngine.TSeriesOnBeforeAdd Value)
		{
			base.set_OnBeforeAdd(Value);
		}

		public new event TeEngine.TSeriesOnBeforeAdd OnBeforeAdd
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
		public new TeEngine.TSeriesOnClear get_OnClearValues()
		{
			TeEngine.TSeriesOnClear result = null;
			result = base.get_OnClearValues();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClearValues(TeEngine.TSeriesOnClear Value)
		{
			base.set_OnClearValues(Value);
		}

		public new event TeEngine.TSeriesOnClear OnClearValues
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
		public new TeEngine.TSeriesClick get_OnClick()
		{
			TeEngine.TSeriesClick result = null;
			result = base.get_OnClick();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnClick(TeEngine.TSeriesClick Value)
		{
			base.set_OnClick(Value);
		}

		public new event TeEngine.TSeriesClick OnClick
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
		public new TeEngine.TSeriesClick get_OnDblClick()
		{
			TeEngine.TSeriesClick result = null;
			result = base.get_OnDblClick();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TeEngine.TSeriesClick Value)
		{
			base.set_OnDblClick(Value);
		}

		public new event TeEngine.TSeriesClick OnDblClick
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
		public new TeEngine.TSeriesOnGetMarkText get_OnGetMarkText()
		{
			TeEngine.TSeriesOnGetMarkText result = null;
			result = base.get_OnGetMarkText();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnGetMarkText(TeEngine.TSeriesOnGetMarkText Value)
		{
			base.set_OnGetMarkText(Value);
		}

		public new event TeEngine.TSeriesOnGetMarkText OnGetMarkText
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
		public new Borland.Vcl.TNotifyEvent get_OnMouseEnter()
		{
			Borland.Vcl.TNotifyEvent result = null;
			result = base.get_OnMouseEnter();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}

		public new event Borland.Vcl.TNotifyEvent OnMouseEnter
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
		public new Borland.Vcl.TNotifyEvent get_OnMouseLeave()
		{
			Borland.Vcl.TNotifyEvent result = null;
			result = base.get_OnMouseLeave();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}

		public new event Borland.Vcl.TNotifyEvent OnMouseLeave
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

		/// <summary>
		/// Re-exposed so it can be set, but SetFixed sets it to false on construction and on every
		/// Assign.
		/// </summary>
		[Browsable(true), DefaultValue((short)(-1))]
		public bool ClickableLine
		{
			get
			{
				bool result = false;
				result = base.ClickableLine;
				return result;
			}

			set
			{
				base.ClickableLine = value;
			}
		}

		/// <summary>
		/// The marker object that everything here acts on: SetFixed makes it visible, transparency
		/// is stored on it, PrepareForGallery sizes it, and the sub-gallery variants restyle it.
		/// </summary>
		[Browsable(true)]
		public TeEngine.TSeriesPointer Pointer
		{
			get
			{
				TeEngine.TSeriesPointer result = null;
				result = base.Pointer;
				return result;
			}

			set
			{
				base.Pointer = value;
			}
		}

		[DefaultValue((short)0), Browsable(true)]
		public TeCanvas.TTeeTransparency Transparency
		{
			get
			{
				TeCanvas.TTeeTransparency result = default(TeCanvas.TTeeTransparency);
				result = base.Transparency;
				return result;
			}

			[param: In]
			set
			{
				base.Transparency = value;
			}
		}

		[Browsable(true)]
		public TeEngine.TChartValueList XValues
		{
			get
			{
				TeEngine.TChartValueList result = null;
				result = base.XValues;
				return result;
			}

			set
			{
				base.XValues = value;
			}
		}

		[Browsable(true)]
		public TeEngine.TChartValueList YValues
		{
			get
			{
				TeEngine.TChartValueList result = null;
				result = base.YValues;
				return result;
			}

			set
			{
				base.YValues = value;
			}
		}

		/// <summary>
		/// Unlike the event members above, OnClickPointer is declared without new. Its accessors
		/// still only forward to the base get_/set_OnClickPointer and the base event.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesClickPointerEvent get_OnClickPointer()
		{
			TSeriesClickPointerEvent result = null;
			result = base.get_OnClickPointer();
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClickPointer(TSeriesClickPointerEvent Value)
		{
			base.set_OnClickPointer(Value);
		}

		public event TSeriesClickPointerEvent OnClickPointer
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

		[ComVisible(false), CLSCompliant(false)]
		public partial class PointSeriesGallery : Series.TCustomSeries.SeriesFactory
		{
			/// <summary>
			/// Records TPointSeries' type handle as the type this factory produces, and cev as its
			/// parent factory class.
			/// </summary>
			public PointSeriesGallery() : base()
			{
				this.FInstanceTypeHandle = typeof(Series.TPointSeries).TypeHandle;
				this.FClassParent = Series.TCustomSeries.SeriesFactory.cev;
			}

			/// <summary>
			/// Creates the single factory instance kept in cey. It then forces TPointSeries' static
			/// constructor to run through RunClassConstructor, so the series type is initialised as
			/// soon as this factory is.
			/// </summary>
			static PointSeriesGallery()
			{
				Series.TPointSeries.PointSeriesGallery.cey = new Series.TPointSeries.PointSeriesGallery();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.TPointSeries).TypeHandle);
			}

			/// <summary>
			/// Returns true here. Because it is virtual, a derived factory can return false, which
			/// drops the eight extra pointer-style entries in CreateSubGallery. It also makes
			/// SetSubGallery skip indices 6 to 13.
			/// </summary>
			protected internal virtual bool CanDoExtra()
			{
				bool result = false;
				result = true;
				return result;
			}

			/// <summary>
			/// Base entries are added first. The calls here line up, in order, with SetSubGallery's
			/// cases: Colors through Gradient pair with 1 to 5, and Point2D through Hexagon pair
			/// with 6 to 13. Reordering or inserting an entry on one side means changing the other
			/// to match.
			/// </summary>
			protected internal override void CreateSubGallery(TeEngine.TChartSubGalleryProc AddSubChart)
			{
				base.CreateSubGallery(AddSubChart);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Colors);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Marks);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Hollow);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_NoBorder);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Gradient);
				if (this.CanDoExtra())
				{
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Point2D);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Triangle);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Star);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Circle);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_DownTri);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Cross);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Diamond);
					AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Hexagon);
				}
			}

			/// <summary>
			/// Names the editor class as a plain string, TSeriesPointerEditor, rather than a type
			/// reference.
			/// </summary>
			protected internal override string GetEditorClass()
			{
				string result = null;
				result = "TSeriesPointerEditor";
				return result;
			}

			/// <summary>
			/// Applies the gallery variant picked by Index to a new series, changing one pointer or
			/// series setting per case. For example, Index 3 clears the pointer brush to make
			/// hollow markers, and Index 0 falls into the default branch, matches no inner case and
			/// changes nothing.
			/// </summary>
			protected internal override void SetSubGallery(TeEngine.TChartSeries ASeries, int Index)
			{
				Series.TPointSeries T = ASeries as Series.TPointSeries;
				switch (Index)
				{
					case 1:
					{
						T.ColorEachPoint = true;
						break;
					}

					case 2:
					{
						T.Marks.Visible = true;
						break;
					}

					case 3:
					{
						T.Pointer.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
						break;
					}

					case 4:
					{
						T.Pointer.Pen.Hide();
						break;
					}

					case 5:
					{
						T.Pointer.Gradient.Visible = true;
						break;
					}

					default:
					{
						// The factory is looked up from T's own metaclass rather than using this
						// instance. That way, a subclass factory's CanDoExtra override decides
						// whether the extra indices apply.
						Series.TPointSeries.PointSeriesGallery x = Borland.Delphi.Units.System.GetMetaFromObject(T) as Series.TPointSeries.PointSeriesGallery;
						if (x.CanDoExtra())
						{
							switch (Index)
							{
								case 6:
								{
									// Index 6, the 2D point entry, keeps the current pointer style
									// and only turns off its 3D drawing.
									T.Pointer.Draw3D = false;
									break;
								}

								case 7:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psTriangle;
									break;
								}

								case 8:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psStar;
									break;
								}

								case 9:
								{
									// The circle variant also enlarges the pointer to 8x8, unlike
									// the other style cases, which change only the style.
									TeEngine.TSeriesPointer tmpP = T.Pointer;
									tmpP.Style = TeEngine.TSeriesPointerStyle.psCircle;
									tmpP.HorizSize = 8;
									tmpP.VertSize = 8;
									break;
								}

								case 10:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psDownTriangle;
									break;
								}

								case 11:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psCross;
									break;
								}

								case 12:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psDiamond;
									break;
								}

								case 13:
								{
									T.Pointer.Style = TeEngine.TSeriesPointerStyle.psHexagon;
									break;
								}
							}
						}

						// When CanDoExtra is false, or Index is above 13, the default branch ends
						// here without touching the series.
						break;
					}
				}
			}

			/// <summary>
			/// Builds the series through the public constructor, so each new instance starts with
			/// SetFixed's point-only settings and zero-length callouts.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = default(object);
				result = new TPointSeries(AOwner);
				return result;
			}
		}
	}
}
