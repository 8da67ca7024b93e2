/*
 * Provides two axis tools. TGridBandTool hooks an axis's OnDrawGrids event and fills the strips
 * between consecutive tick positions with two alternating brushes, optionally blended for
 * transparency. TAxisScrollTool handles chart mouse events: a press on an axis starts a drag, each
 * move scrolls that axis and the parallel axes that share a series with it, and releasing ends the
 * drag. Each tool has a nested info class that supplies its editor class name, descriptions and a
 * factory for new instances.
 */
namespace TeeTools
{
	using System;
	using System.ComponentModel;
	using TeCanvas;
	using TeEngine;
	using Borland.Vcl;

    #region TGridBandTool
	[Borland.Delphi.TUnitNameAttribute("TeeTools")]
	public partial class TGridBandTool : TeEngine.TTeeCustomToolAxis
	{
		/// <summary>
		/// Per-type descriptor for TGridBandTool; its static constructor keeps one instance in cnw
		/// and then forces TGridBandTool's own static constructor to run.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GridBandToolInfo : TTeeCustomToolAxis.pf
		{
			public GridBandToolInfo() : base()
			{	FInstanceTypeHandle = typeof(TGridBandTool).TypeHandle;
				FClassParent = TTeeCustomToolAxis.pf.cdf ;
			}
			
			static GridBandToolInfo()
			{	cnw = new GridBandToolInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGridBandTool).TypeHandle) ;
			}
			
			protected internal override string GetEditorClass()
			{
				string result = "TGridBandToolEdit";
				return result;
			}
			
			public override object  CreateTool(System.ComponentModel.Component AOwner)
			{
				object result = new TGridBandTool(AOwner);
				return result;
			}
			
			public override string Description()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool;
				return result;
			}
			
			public override string LongDescription()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_GridBandDesc;
				return result;
			}
		}
		
		/// <summary>
		/// Nothing is drawn unless the tool is active, the axis has at least two ticks, and at
		/// least one band has a non-clear style. Bands alternate Band1, Band2 and so on. Tracing a
		/// vertical axis with three ticks where Tick[0] lies past IStartPos: the bands are
		/// IStartPos+1..T0, T0..T1, T1..T2, and then T2..IEndPos if that end lies beyond T2.
		/// </summary>
		internal void  DrawGrids(TChartAxis Sender)
		{
			BandDrawState a = default(BandDrawState);
			int tmpMax;
			int tmpI, c, d;
			TCustomAxisPanel tmpChart;
			TRect tmpR;
			TCanvas3D tmpCanvas;
			if(Active && ((Sender.Tick) != null && (Sender.Tick).Length != 0))
			{
				tmpMax = (Sender.Tick).Length - 1;
				if(tmpMax > 0)
				{
					if(Band1.Style != TBrushStyle.bsClear || Band2.Style != TBrushStyle.bsClear)
					{
						tmpCanvas = ParentChart.Canvas;
						tmpR.Left = 0;
						tmpR.Top = 0;
						tmpR.Bottom = 0;
						tmpR.Right = 0;
						// The blender starts with an empty rectangle. DrawBand later sets the real
						// rectangle for each band that has transparency, and the finally block
						// frees the blender even if drawing throws.
						a.tmpBlend = tmpCanvas.BeginBlending(tmpR, TeCanvas.TTeeTransparency.MinValue);
						try
						{
							ParentChart.Canvas.Pen.Style = TPenStyle.psClear;
							a.tmpBand = Band1;
							// StartPos and EndPos both zero means the bands cross the whole chart
							// rectangle, perpendicular to the axis. Otherwise the two values are
							// used directly as the band's extent.
							if(StartPos == 0 && EndPos == 0)
							{
								tmpChart = ParentChart;
								if(Sender.Horizontal)
								{
									a.tmpStart = tmpChart.ChartRect.Top + 1;
									a.tmpEnd = tmpChart.ChartRect.Bottom;
								}
								else
								{
									a.tmpStart = tmpChart.ChartRect.Left + 1;
									a.tmpEnd = tmpChart.ChartRect.Right;
								}
							}
							else
							{
								a.tmpStart = StartPos;
								a.tmpEnd = EndPos;
							}
							// A horizontal axis is handled with its ticks running from IEndPos
							// toward IStartPos, a vertical axis from IStartPos toward IEndPos. The
							// leading band before the first tick only calls SwitchBand when it is
							// actually drawn.
							if(Sender.Horizontal)
							{
								if(Sender.Tick[0] < Sender.IEndPos)
								{
									DrawBand(this, ref a, Sender.IEndPos - 1, Sender.Tick[0]);
									SwitchBand(this, ref a);
								}
							}
							else
								if(Sender.Tick[0] > Sender.IStartPos)
							{
								DrawBand(this, ref a, Sender.IStartPos + 1, Sender.Tick[0]);
								SwitchBand(this, ref a);
							}
							// With two or more ticks the loop fills the bands between ticks and
							// the closing band completes the axis.
							if(tmpMax > 0)
							{
								// This is a counted loop with an exclusive bound: d becomes
								// tmpMax+1, so c takes the values 1..tmpMax and each pass fills
								// the band between Tick[c-1] and Tick[c].
								tmpI = 1;
								d = tmpMax;
								c = tmpI;
								if(d >= c)
								{
									d ++ ;
									do
									{
										DrawBand(this, ref a, Sender.Tick[c - 1], Sender.Tick[c]);
										SwitchBand(this, ref a);
										c += 1;
									}
									while(c != d);
								}
								if(Sender.Horizontal)
								{
									if(Sender.Tick[tmpMax] > Sender.IStartPos)
									{
										DrawBand(this, ref a, Sender.Tick[tmpMax], Sender.IStartPos);
									}
								}
								else
								if(Sender.Tick[tmpMax] < Sender.IEndPos)
								{
									DrawBand(this, ref a, Sender.Tick[tmpMax], Sender.IEndPos);
								}
							}
						}
						finally
						{
							a.tmpBlend.Free();
						}
					}
				}
			}
		}
		
		internal void  SetBand1(TGridBandBrush Value)
		{
			FBand1.Assign(Value);
		}
		
		internal void  SetBand2(TGridBandBrush Value)
		{
			FBand2.Assign(Value);
		}
		
		/// <summary>
		/// The handler is detached from the old axis before the base class changes it. Without
		/// this, the previous axis would keep calling DrawGrids after the tool moved.
		/// </summary>
		protected internal override void  SetAxis(TChartAxis Value)
		{
			if(Axis != null)
			{
				Axis.OnDrawGrids = null;
			}
			base.SetAxis(Value);
			if(Axis != null)
			{
				Axis.OnDrawGrids = new TAxisDrawGrids(DrawGrids);
			}
		}
		
		/// <summary>
		/// Draws one band between two pixel positions along the axis, using a.tmpBand. The
		/// positions are swapped into ascending order first, so callers may pass them either way
		/// round. A band whose style is clear is skipped, but the caller still switches brushes
		/// afterwards.
		/// </summary>
		private static void  DrawBand(TGridBandTool Self, ref BandDrawState a, int tmpPos1, int tmpPos2)
		{
			if(a.tmpBand.Style != TBrushStyle.bsClear)
			{
				TCustomAxisPanel tmpChart = Self.ParentChart;
				TCanvas3D tmpCanvas = tmpChart.Canvas;
				int tmp;
				TRect tmpR;
				if(tmpPos1 > tmpPos2)
				{
					tmp = tmpPos1;
					tmpPos1 = tmpPos2;
					tmpPos2 = tmp;
				}
				if(Self.Axis.Horizontal)
				{
					int localTmpStart = a.tmpStart;
					int localTmpEnd = a.tmpEnd;
					TRect bandRect;
					bandRect.Left = tmpPos1;
					bandRect.Top = localTmpStart;
					bandRect.Bottom = localTmpEnd;
					bandRect.Right = tmpPos2;
					tmpR = bandRect;
				}
				else
				{
					int localTmpStart = a.tmpStart;
					int localTmpEnd = a.tmpEnd;
					TRect bandRect;
					bandRect.Left = localTmpStart;
					bandRect.Top = tmpPos1;
					// Vertical bands extend one pixel further down so that neighbouring bands meet
					// without a gap.
					bandRect.Bottom = tmpPos2 + 1;
					bandRect.Right = localTmpEnd;
					tmpR = bandRect;
				}
				// The blend rectangle is set, in 3D projected through CalcRect3D with the chart's
				// depth, only when this band's transparency is above zero. DoBlend below uses the
				// same check, so opaque bands are never blended.
				if(a.tmpBlend != null && ((byte) a.tmpBand.Transparency) > 0)
				{
					if(tmpChart.View3D)
					{
						a.tmpBlend.SetRectangle(tmpCanvas.CalcRect3D(tmpR, tmpChart.Width3D));
					}
					else
					{
						a.tmpBlend.SetRectangle(tmpR);
					}
				}
				if(a.tmpBand.Gradient.Visible)
				{
					if(tmpChart.View3D)
					{
						a.tmpBand.Gradient.Draw((TeCanvas.TTeeCanvas) tmpChart.Canvas, tmpCanvas.CalcRect3D(tmpR, tmpChart.Width3D), 0);
					}
					else
					{
						// A 2D gradient is drawn one pixel shorter than the solid-fill path below,
						// which instead widens the rectangle by one pixel on the right.
						tmpR.Bottom -= 1;
						a.tmpBand.Gradient.Draw((TeCanvas.TTeeCanvas) tmpChart.Canvas, tmpR, 0);
					}
				}
				else
				{
					tmpCanvas.AssignBrush(a.tmpBand, a.tmpBand.Color, Self.BandBackColor(a.tmpBand));
					tmpCanvas.Pen.Style = TPenStyle.psClear;
					if(tmpChart.View3D)
					{
						tmpCanvas.RectangleWithZ(tmpR, tmpChart.Width3D);
					}
					else
					{
						tmpR.Right += 1;
						TRect bandRect = tmpR;
						tmpCanvas.Rectangle(bandRect.Left, bandRect.Top, bandRect.Right, bandRect.Bottom);
					}
				}
				if(a.tmpBlend != null && ((byte) a.tmpBand.Transparency) > 0)
				{
					a.tmpBlend.DoBlend(a.tmpBand.Transparency);
				}
			}
		}
		
		/// <summary>
		/// Toggles a.tmpBand by reference comparison. Any brush other than Band1 becomes Band1, and
		/// Band1 becomes Band2.
		/// </summary>
		private static void  SwitchBand(TGridBandTool Self, ref BandDrawState a)
		{
			if(object.Equals(a.tmpBand, Self.Band1))
			{
				a.tmpBand = Self.Band2;
			}
			else
			{
				a.tmpBand = Self.Band1;
			}
		}
		
		public TGridBandTool(System.ComponentModel.Component AOwner):base(AOwner)
		{
			// Both brushes report changes to CanvasChanged. Band2 is then given a default colour
			// that differs from Band1's.
			FBand1 = new TGridBandBrush(new TNotifyEvent(CanvasChanged));
			FBand2 = new TGridBandBrush(new TNotifyEvent(CanvasChanged));
			FBand2.Color = (Borland.Vcl.TColor) 16777215;
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The axis handler is detached before the
		/// brushes are freed, so no draw can reach a freed brush.
		/// </summary>
		public override void  Dispose()
		{
			if(!Disposed_)
			{
				if(Axis != null)
				{
					Axis.OnDrawGrids = null;
				}
				FBand2.Free();
				FBand1.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Band settings are copied only from another TGridBandTool; every other source goes
		/// straight to the base Assign.
		/// </summary>
		public override void  Assign(MarshalByRefObject Source)
		{
			if(Source is TGridBandTool)
			{
				Band1.Assign((Source as TGridBandTool).Band1);
				Band2.Assign((Source as TGridBandTool).Band2);
			}
			base.Assign(Source);
		}
		
		/// <summary>
		/// When the band's BackColor equals the constant 536870911 and a parent chart exists, the
		/// colour of the chart's back wall is used instead; otherwise BackColor is returned
		/// unchanged.
		/// </summary>
		public Borland.Vcl.TColor BandBackColor(TGridBandBrush ABand)
		{
			Borland.Vcl.TColor Result = ABand.BackColor;
			if(Result == (Borland.Vcl.TColor) 536870911 && ParentChart != null)
			{
				Result = (ParentChart as Chart.TCustomChart).Walls.Back.Color;
			}
			return Result;
		}

        #region Delphi Properties Wrappers
		[DefaultValue((System.Int16) (-1))]
		[Browsable(true)]
		public bool Active
		{
			get
			{
				bool result = base.Active;
				return result;
			}
			set
			{
				base.Active = value;
			}
		}

		public TChartAxis get_Axis()
		{
			TChartAxis result = base.Axis;
			return result;
		}
		public void  set_Axis(TChartAxis Value)
		{
			base.Axis = Value;
		}
		public bool stored_Axis()
		{
			bool result = base.stored_Axis();
			return result;
		}
		[Browsable(true)]
		public TGridBandBrush Band1
		{
			get
			{
				TGridBandBrush result = FBand1;
				return result;
			}
			set
			{
				SetBand1(value);
			}
		}
		[Browsable(true)]
		public TGridBandBrush Band2
		{
			get
			{
				TGridBandBrush result = FBand2;
				return result;
			}
			set
			{
				SetBand2(value);
			}
		}
        #endregion
		
		/// <summary>
		/// Forces the TeeTools unit class to be initialized before this type is used.
		/// </summary>
		static TGridBandTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
	}
    #endregion

    #region TAxisScrollTool
	[Borland.Delphi.TUnitNameAttribute("TeeTools")]
	public partial class TAxisScrollTool : TeEngine.TTeeCustomToolAxis
	{
		/// <summary>
		/// Per-type descriptor for TAxisScrollTool; its static constructor keeps one instance in
		/// cny and then runs TAxisScrollTool's static constructor.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class AxisScrollToolInfo : TTeeCustomToolAxis.pf
		{
			public AxisScrollToolInfo() : base()
			{	FInstanceTypeHandle = typeof(TAxisScrollTool).TypeHandle;
				FClassParent = TTeeCustomToolAxis.pf.cdf ;
			}
			
			static AxisScrollToolInfo()
			{	cny = new AxisScrollToolInfo() ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAxisScrollTool).TypeHandle) ;
			}
			
			protected internal override string GetEditorClass()
			{
				string result = "TAxisScrollEditor";
				return result;
			}
			
			public override string Description()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool;
				return result;
			}
			
			public override string LongDescription()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollDesc;
				return result;
			}
			
			public override object  CreateTool(System.ComponentModel.Component AOwner)
			{
				object result = new TAxisScrollTool(AOwner);
				return result;
			}
		}
		
		/// <summary>
		/// Scrolling is incremental. OldX and OldY are reset after every scroll, so each move only
		/// applies the pixels moved since the previous event. InAxis is non-null exactly while a
		/// drag that began on an axis is in progress.
		/// </summary>
		protected internal override void  ChartMouseEvent(TeEngine.TChartMouseEvent AEvent, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			MouseDragState a = default(MouseDragState);
			a.Y = Y;
			a.X = X;
			base.ChartMouseEvent(AEvent, Button, Shift, a.X, a.Y);
			if(Active)
			{
				switch(AEvent)
				{
					case TeEngine.TChartMouseEvent.cmeDown: 
						InAxis = ClickedAxis(ref a, this);
						OldX = a.X;
						OldY = a.Y;
						break;
					
					case TeEngine.TChartMouseEvent.cmeMove: 
						if(InAxis != null)
						{
							if(InAxis.Horizontal)
							{
								// Delta is the pixel movement along the axis, old minus new. For
								// example, with neither the axis nor ScrollInverted inverted,
								// dragging a horizontal axis from X=100 to X=90 gives Delta 10. A
								// vertical axis negates the delta unless ScrollInverted is set.
								a.Delta = OldX - a.X;
							}
							else
							{
								a.Delta = OldY - a.Y;
							}
							if(InAxis.Inverted)
							{
								a.Delta = - a.Delta;
							}
							if(InAxis.Horizontal)
							{
								if(ScrollInverted)
								{
									a.Delta = - a.Delta;
								}
							}
							else if(!ScrollInverted)
							{
								a.Delta = - a.Delta;
							}
							ScrollAxis(ref a, InAxis);
							ScrollRelatedAxes(ref a, this);
							OldX = a.X;
							OldY = a.Y;
							ParentChart.CancelMouse = true;
						}
						else if(ClickedAxis(ref a, this) != null)
						{
							ParentChart.Cursor = (Borland.Vcl.TCursor) (((System.Int16) (-21)));
							ParentChart.CancelMouse = true;
						}
						break;
					
					case TeEngine.TChartMouseEvent.cmeUp: 
						InAxis = null;
						break;
					
				}
			}
		}
		
		[DefaultValue((System.Int16) (-1))]
		[Browsable(true)]
		public bool Active
		{
			get
			{
				bool result = base.Active;
				return result;
			}
			set
			{
				base.Active = value;
			}
		}

		public TChartAxis get_Axis()
		{
			TChartAxis result = base.Axis;
			return result;
		}
		public void  set_Axis(TChartAxis Value)
		{
			base.Axis = Value;
		}
		public bool stored_Axis()
		{
			bool result = base.stored_Axis();
			return result;
		}
		[DefaultValue((System.Int16) 0)]
		[Browsable(true)]
		public bool ScrollInverted
		{
			get
			{
				bool result = FScrollInverted;
				return result;
			}
			set
			{
				FScrollInverted = value;
			}
		}
		public TAxisScrollTool(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}
		/// <summary>
		/// With Axis assigned, only that axis can be picked, and only while it is visible.
		/// Otherwise the first visible axis in the chart's Axes order that reports a click at the
		/// point is returned, or null if none does.
		/// </summary>
		private static TeEngine.TChartAxis ClickedAxis(ref MouseDragState a, TAxisScrollTool Self)
		{
			TeEngine.TChartAxis result = null;
			if(Self.Axis != null)
			{
				if(Self.Axis.Visible && Self.Axis.Clicked(a.X, a.Y))
				{
					result = Self.Axis;
				}
			}
			else
			{
				int Pos;
				TCustomAxisPanel tmpChart = Self.ParentChart;
				int tmpLast = tmpChart.Axes.Count - 1;
				for(Pos = 0; Pos <= tmpLast; Pos++)
				{
					if(tmpChart.Axes[Pos].Visible && tmpChart.Axes[Pos].Clicked(a.X, a.Y))
					{
						result = tmpChart.Axes[Pos];
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Converts the pixel delta to axis units as Delta*(Maximum-Minimum)/IAxisSize. For
		/// example, 10 pixels on a 400-pixel axis spanning 0..200 scrolls by 5. An axis of zero
		/// size is skipped, which avoids dividing by zero.
		/// </summary>
		private static void  ScrollAxis(ref MouseDragState a, TeEngine.TChartAxis AAxis)
		{
			if(AAxis.IAxisSize != 0)
			{
				AAxis.Scroll(a.Delta * (AAxis.Maximum - AAxis.Minimum) / AAxis.IAxisSize, false);
			}
		}
		/// <summary>
		/// Every other axis with the same orientation as InAxis that shares at least one series
		/// with it is scrolled by the same pixel delta, converted using that axis's own range and
		/// size. The break ensures each such axis is scrolled only once even when several series
		/// link the two axes.
		/// </summary>
		private static void  ScrollRelatedAxes(ref MouseDragState a, TAxisScrollTool Self)
		{
			int Axi, Ser;
			int tmpLast, tmpLast1;
			TCustomAxisPanel tmpChart = Self.ParentChart;
			tmpLast = tmpChart.Axes.Count - 1;
			for(Axi = 0; Axi <= tmpLast; Axi++)
			{
				if(!object.Equals(tmpChart.Axes[Axi], Self.InAxis) && tmpChart.Axes[Axi].Horizontal == Self.InAxis.Horizontal)
				{
					tmpLast1 = tmpChart.SeriesCount() - 1;
					for(Ser = 0; Ser <= tmpLast1; Ser++)
					{
						if(tmpChart[Ser].AssociatedToAxis(Self.InAxis) && tmpChart[Ser].AssociatedToAxis(tmpChart.Axes[Axi]))
						{
							ScrollAxis(ref a, tmpChart.Axes[Axi]);
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Forces the TeeTools unit class to be initialized before this type is used.
		/// </summary>
		static TAxisScrollTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
	}
    #endregion
}
