/*
 * Implements a chart title, a positionable shape holding text lines, an alignment, a vertical
 * margin and an IOnTop flag choosing above or below the plot. Setters store a field and ask the
 * parent chart to repaint when one is attached, while edits to the line list itself notify the
 * owner panel through the list's change handler. Caption treats the first line as the whole title.
 * During drawing, the static helpers share a LegendFontLayout: DrawLine places each line by
 * alignment and IOnTop, and AdjustChartRect shrinks the chart's plot rectangle to make room for
 * the title.
 */
namespace Chart
{
	[Borland.Delphi.TUnitName("Chart")]
	public partial class TChartTitle : Chart.TTeeCustomShapePosition
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ChartTitleFactory : TTeeCustomShapePosition.TeeCustomShapePositionFactory
		{
			/// <summary>
			/// Records TChartTitle as the type this factory instantiates and the shape-position
			/// factory held in cdm as its parent.
			/// </summary>
			public ChartTitleFactory()
			{
				FInstanceTypeHandle = typeof(TChartTitle).TypeHandle;
				FClassParent = TTeeCustomShapePosition.TeeCustomShapePositionFactory.cdm;
			}
			#region Static constructor
			static ChartTitleFactory() {
				cdl = new TChartTitle.ChartTitleFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartTitle).TypeHandle);
			}
			#endregion
			
			public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
			{
				object Result;
				Result = new TChartTitle(AOwner);
				return Result;
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TChartTitle();
				return Result;
			}
		}
		
		
		/// <summary>
		/// Returns only the first line, or an empty string when Text has no lines; with Text
		/// holding "A" and "B", Caption reads "A".
		/// </summary>
		internal string GetCaption()
		{
			string Result;
			if (Text.Count > 0)
			{
				Result = Text[0];
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		internal Borland.Vcl.TRect GetShapeBounds()
		{
			Borland.Vcl.TRect Result;
			Result = ShapeBounds;
			return Result;
		}
		
		/// <summary>
		/// Requires an attached ParentChart, whose SetBooleanProperty writes FAdjustFrame.
		/// </summary>
		internal void SetAdjustFrame(bool Value)
		{
			ParentChart.SetBooleanProperty(ref FAdjustFrame, Value);
		}
		
		/// <summary>
		/// Repaints only when the value changes and the title belongs to a chart; a detached title
		/// just stores the value.
		/// </summary>
		internal void SetAlignment(Borland.Vcl.TAlignment Value)
		{
			if (FAlignment != Value)
			{
				FAlignment = Value;
				if (ParentChart != null)
				{
					ParentChart.Invalidate();
				}
			}
		}
		
		/// <summary>
		/// Replaces all lines with one: earlier lines are dropped, and a null or empty value leaves
		/// Text empty rather than holding a blank line.
		/// </summary>
		internal void SetCaption(string Value)
		{
			Text.Clear();
			if (!string.IsNullOrEmpty(Value))
			{
				Text.Add(Value);
			}
		}
		
		/// <summary>
		/// Fills FText through Assign, so FText stays the list made in the constructor, with its
		/// OnChange hook, instead of being swapped for Value.
		/// </summary>
		internal void SetText(Borland.Vcl.TStrings Value)
		{
			FText.Assign(Value);
			if (ParentChart != null)
			{
				ParentChart.Invalidate();
			}
		}
		
		internal void SetVertMargin(int Value)
		{
			if (FVertMargin != Value)
			{
				FVertMargin = Value;
				if (ParentChart != null)
				{
					ParentChart.Invalidate();
				}
			}
		}
		
		public TChartTitle(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
			// Titles start on top, centered, transparent, with blue text and a vertical margin of
			// 5.
			IOnTop = true;
			FAlignment = Borland.Vcl.TAlignment.taCenter;
			FAdjustFrame = true;
			FText = new Borland.Vcl.TStringList();
			(FText as Borland.Vcl.TStringList).OnChange = AOwner.CanvasChanged;
			FVertMargin = 5;
			Transparent = true;
			DefaultTransparent = Transparent;
			Font.Color = Borland.Vcl.TColors.clBlue;
			Font.IDefColor = Borland.Vcl.TColors.clBlue;
		}
		/// <summary>
		/// Disposed_ makes repeat calls no-ops; the line list is freed before the base shape is
		/// disposed.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FText.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Title fields are copied first, with Text going through SetText so the lines land in this
		/// title's own list; base.Assign then runs for every source, including non-titles.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TChartTitle)
			{
				TChartTitle SourceTitle;
				SourceTitle = Source as TChartTitle;
				FAdjustFrame = SourceTitle.FAdjustFrame;
				FAlignment = SourceTitle.FAlignment;
				Text = SourceTitle.FText;
				FVertMargin = SourceTitle.FVertMargin;
			}
			base.Assign(Source);
		}

		public void Clear()
		{
			Caption = "";
		}
		
		/// <summary>
		/// Hit test against ShapeBounds with inclusive edges: for bounds (10,10)-(100,30), the
		/// point (100,30) is inside and (101,30) is not. A hidden title never reports a click.
		/// </summary>
		public bool Clicked(int x, int y)
		{
			bool Result;
			if (Visible)
			{
				Borland.Vcl.TRect R;
				R = ShapeBounds;
				bool Inside;
				if (x < R.Left || y < R.Top || x > R.Right || y > R.Bottom)
				{
					Inside = false;
				}
				else
				{
					Inside = true;
				}
				Result = Inside;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Caption
		{
			get
			{
				string Result = GetCaption();
				return Result;
			}
			set
			{
				SetCaption(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TRect TitleRect
		{
			get
			{
				Borland.Vcl.TRect Result = GetShapeBounds();
				return Result;
			}
		}
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Browsable(true)]
		public bool AdjustFrame
		{
			get
			{
				bool Result = FAdjustFrame;
				return Result;
			}
			set
			{
				SetAdjustFrame(value);
			}
		}
		[System.ComponentModel.DefaultValue(Borland.Vcl.TAlignment.taCenter)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TAlignment Alignment
		{
			get
			{
				Borland.Vcl.TAlignment Result = FAlignment;
				return Result;
			}
			set
			{
				SetAlignment(value);
			}
		}
		[System.ComponentModel.DefaultValue(Borland.Vcl.TBevelCut.bvNone)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TBevelCut Bevel
		{
			get
			{
				Borland.Vcl.TBevelCut Result = base.Bevel;
				return Result;
			}
			set
			{
				base.Bevel = value;
			}
		}
		[System.ComponentModel.DefaultValue(2)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TBevelWidth BevelWidth
		{
			get
			{
				Borland.Vcl.TBevelWidth Result = base.BevelWidth;
				return Result;
			}
			set
			{
				base.BevelWidth = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartBrush Brush
		{
			get
			{
				TeCanvas.TChartBrush Result = base.Brush;
				return Result;
			}
			set
			{
				base.Brush = value;
			}
		}
		[System.ComponentModel.DefaultValue(16777215)]
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor Color
		{
			get
			{
				Borland.Vcl.TColor Result = base.Color;
				return Result;
			}
			set
			{
				base.Color = value;
			}
		}
		/// <summary>
		/// These get_, set_ and stored_ methods forward to the base shape, so CustomPosition, Left,
		/// Top and Transparent keep the base storage rules, such as Left and Top being stored only
		/// for custom positions.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_CustomPosition()
		{
			bool Result = base.CustomPosition;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_CustomPosition(bool Value)
		{
			base.CustomPosition = Value;
		}
		public bool stored_CustomPosition()
		{
			bool Result = base.stored_CustomPosition();
			return Result;
		}
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TTeeFont Font
		{
			get
			{
				TeCanvas.TTeeFont Result = base.Font;
				return Result;
			}
			set
			{
				base.Font = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TChartPen Frame
		{
			get
			{
				TeCanvas.TChartPen Result = base.Frame;
				return Result;
			}
			set
			{
				base.Frame = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TTeeGradient Gradient
		{
			get
			{
				TeCanvas.TTeeGradient Result = base.Gradient;
				return Result;
			}
			set
			{
				base.Gradient = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public int get_Left()
		{
			int Result = base.Left;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Left(int Value)
		{
			base.Left = Value;
		}
		public bool stored_Left()
		{
			bool Result = base.stored_Left();
			return Result;
		}
		[System.ComponentModel.Browsable(true)]
		public TeeProcs.TBackImage Picture
		{
			get
			{
				TeeProcs.TBackImage Result = base.Picture;
				return Result;
			}
			set
			{
				base.Picture = value;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TTeeShadow Shadow
		{
			get
			{
				TeCanvas.TTeeShadow Result = base.Shadow;
				return Result;
			}
			set
			{
				base.Shadow = value;
			}
		}
		[System.ComponentModel.DefaultValue(TeeProcs.TChartObjectShapeStyle.fosRectangle)]
		[System.ComponentModel.Browsable(true)]
		public TeeProcs.TChartObjectShapeStyle ShapeStyle
		{
			get
			{
				TeeProcs.TChartObjectShapeStyle Result = base.ShapeStyle;
				return Result;
			}
			set
			{
				base.ShapeStyle = value;
			}
		}
		/// <summary>
		/// Reading returns the live list, so edits through it fire the constructor's OnChange hook;
		/// assigning goes through SetText.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TStrings Text
		{
			get
			{
				Borland.Vcl.TStrings Result = FText;
				return Result;
			}
			set
			{
				SetText(value);
			}
		}
		[System.ComponentModel.DefaultValue(TeeProcs.TTextFormat.ttfNormal)]
		[System.ComponentModel.Browsable(true)]
		public TeeProcs.TTextFormat TextFormat
		{
			get
			{
				TeeProcs.TTextFormat Result = base.TextFormat;
				return Result;
			}
			set
			{
				base.TextFormat = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public int get_Top()
		{
			int Result = base.Top;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Top(int Value)
		{
			base.Top = Value;
		}
		public bool stored_Top()
		{
			bool Result = base.stored_Top();
			return Result;
		}
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public TeCanvas.TTeeTransparency Transparency
		{
			get
			{
				TeCanvas.TTeeTransparency Result = base.Transparency;
				return Result;
			}
			set
			{
				base.Transparency = value;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Transparent()
		{
			bool Result = base.Transparent;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Transparent(bool Value)
		{
			base.Transparent = Value;
		}
		public bool stored_Transparent()
		{
			bool Result = base.stored_Transparent();
			return Result;
		}
		[System.ComponentModel.DefaultValue(5)]
		[System.ComponentModel.Browsable(true)]
		public int VertMargin
		{
			get
			{
				int Result = FVertMargin;
				return Result;
			}
			set
			{
				SetVertMargin(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(true)]
		public bool Visible
		{
			get
			{
				bool Result = base.Visible;
				return Result;
			}
			set
			{
				base.Visible = value;
			}
		}
		
		static TChartTitle()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}
		
		public TChartTitle()
		{
		}
		
		/// <summary>
		/// Turns an offset into a y-coordinate: down from ShapeBounds.Top for a top title, or up
		/// from ShapeBounds.Bottom for a foot title, where FontH is also subtracted so the result
		/// is the line's top edge. With Bottom 200, FontH 10 and APos 1, a foot title's line starts
		/// at 189.
		/// </summary>
		static int GetLineTop(ref LegendFontLayout layout, TChartTitle Self, int APos)
		{
			int Result;
			if (Self.IOnTop)
			{
				Result = APos + Self.ShapeBounds.Top;
			}
			else
			{
				Result = Self.ShapeBounds.Bottom - layout.FontH - APos;
			}
			return Result;
		}
		
		static void DrawLine(ref LegendFontLayout layout, TChartTitle Self, int AIndex)
		{
			int lineTop;
			string S;
			S = Self.Text[AIndex];
			if (Self.IOnTop)
			{
				lineTop = GetLineTop(ref layout, Self, AIndex * layout.FontH + layout.tmpFrameWidth);
			}
			else
			{
				lineTop = GetLineTop(ref layout, Self, (Self.Text.Count - AIndex - 1) * layout.FontH + layout.tmpFrameWidth);
			}
			// Only right and center alignment compute tmpXPosTitle; left alignment uses the x
			// already held in layout. Centered example: bounds 0 to 400 and text width 100 give x
			// = 200 - 50 = 150.
			switch (Self.Alignment)
			{
				case Borland.Vcl.TAlignment.taRightJustify :
					layout.tmpXPosTitle = Self.ShapeBounds.Right - Self.ParentChart.Canvas.TextWidth(S) - layout.tmpMargin / 2;
					break;
				case Borland.Vcl.TAlignment.taCenter :
					layout.tmpXPosTitle = (Self.ShapeBounds.Left + Self.ShapeBounds.Right) / 2 - Self.ParentChart.Canvas.TextWidth(S) / 2;
					break;
			}
			Self.ParentChart.Canvas.TextOut(layout.tmpXPosTitle, lineTop, S);
		}
		
		/// <summary>
		/// A top title moves ChartRect.Top below its bounds plus the margin; a foot title moves
		/// ChartRect.Bottom above its lines. With Bottom 300, margin 5 and two lines of FontH 12,
		/// ChartRect.Bottom becomes 300 - 5 - 24 = 271.
		/// </summary>
		static void AdjustChartRect(ref LegendFontLayout layout, TChartTitle Self, int VertMargin)
		{
			Borland.Vcl.TRect R;
			R = Self.ParentChart.ChartRect;
			if (Self.IOnTop)
			{
				R.Top = Self.ShapeBounds.Bottom + VertMargin;
			}
			else
			{
				R.Bottom = Self.ShapeBounds.Bottom - VertMargin - Self.Text.Count * layout.FontH;
			}
			Self.ParentChart.ChartRect = R;
		}
	}
}
