using TeeTools.Units;

#pragma warning disable 1591 // warning CS1591: XML comment is missing

namespace TeeTools
{
	using var = Borland.Delphi.Var;
	using tVar = Borland.Delphi.VarExplicit;
	using TObject = System.Object;
	using TClass = System.String;
	using TSet = System.Int32;
	using Borland.Vcl.Types;
	using Borland.Vcl;
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// TMarksTip tool shows balloon hints with the mark text of the
	/// series point under the mouse. To customize the hint text, use
	/// <see cref="OnGetText">OnGetText</see>.
	/// When the chart canvas supports tooltips, the tool adds a tooltip
	/// for every point instead.
	/// </summary>
	public partial class TMarksTipTool : TeEngine.TTeeCustomToolSeries
	{
		/// <summary>
		/// Fires OnCancelHint and then clears the chart hint. Application.CancelHint runs only when
		/// a hint text was present. Nothing happens when no chart is found.
		/// </summary>
		internal void DoCancelHint()
		{
			Chart.TCustomChart tmpChart = Chart();
			if (tmpChart != null)
			{
				if (FOnCancel != null)
					FOnCancel(this);
				
				bool tmpB = !string.IsNullOrEmpty(tmpChart.Hint);
				tmpChart.Hint = "";
				
				if (tmpB)
					Borland.Vcl.Units.Forms.Application.CancelHint();
			}
		}
		
		/// <summary>
		/// The delay properties read and write the application-wide hint settings, so they affect
		/// every hint in the application and not only this tool.
		/// </summary>
		internal int GetHideDelay()
		{
			int Result = Borland.Vcl.Units.Forms.Application.HintHidePause;
			return Result;
		}
		
		internal int GetMouseDelay()
		{
			int Result = Borland.Vcl.Units.Forms.Application.HintPause;
			return Result;
		}
		
		internal void SetHideDelay([In]int Value)
		{
			Borland.Vcl.Units.Forms.Application.HintHidePause = Value;
		}
		
		/// <summary>
		/// Cancels the current hint so that a hint shown under the old mode does not remain.
		/// </summary>
		internal void SetMouseAction(TMarkToolMouseAction Value)
		{
			FMouseAction = Value;
			DoCancelHint();
		}
		
		internal void SetMouseDelay([In]int Value)
		{
			Borland.Vcl.Units.Forms.Application.HintPause = Value;
		}
		
		/// <summary>
		/// Uses the series' parent chart when a series is set, otherwise the tool's own parent
		/// chart. Returns null when that chart is not a TCustomChart.
		/// </summary>
		protected internal Chart.TCustomChart Chart()
		{
			Chart.TCustomChart Result;
			
			if (this.Series != null)
				Result = this.Series.ParentChart as Chart.TCustomChart;
			else
				Result = ParentChart as Chart.TCustomChart;
			return Result;
		}
		
		/// <summary>
		/// Only canvases that support tooltips take this path. After each draw they get one tooltip
		/// per point, for the assigned series or else for every series.
		/// </summary>
		protected internal override void ChartEvent(TeEngine.TChartToolEvent AEvent)
		{
			base.ChartEvent(AEvent);
			
			if (AEvent == TeEngine.TChartToolEvent.cteAfterDraw)
			{
				if (ParentChart.Canvas is TeCanvas.ICanvasToolTips)
				{
					ToolTipContext action;
					action.tmpCanvas = (TeCanvas.ICanvasToolTips)ParentChart.Canvas;
					
					if (this.Series != null)
						TMarksTipTool.AddSeriesToolTips(ref action, this, this.Series);
					else
					{
						// Loops over series indexes 0 to SeriesCount - 1. An empty chart skips the
						// loop.
						int tmp1 = 0;
						int tmp2 = ParentChart.SeriesCount() - 1;
						int tmp3 = tmp1;
						if (tmp2 >= tmp3)
						{
							tmp2++;
							
							do
							{
								TMarksTipTool.AddSeriesToolTips(ref action, this, ParentChart[tmp3]);
								tmp3++;
							} while (tmp3 != tmp2);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Balloon hints are used only when the canvas has no tooltip support, since tooltip
		/// canvases are handled after drawing. Moves act in move mode, and button-down acts in
		/// click mode.
		/// </summary>
		protected internal override void ChartMouseEvent(TeEngine.TChartMouseEvent AEvent, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			ClickHitInfo action = default(ClickHitInfo);
			action.Y = Y;
			action.X = X;
			base.ChartMouseEvent(AEvent, Button, Shift, action.X, action.Y);
			
			if (!(ParentChart.Canvas is TeCanvas.ICanvasToolTips))
			{
				if (((MouseAction == TMarkToolMouseAction.mtmMove) && (AEvent == TeEngine.TChartMouseEvent.cmeMove)) || ((MouseAction == TMarkToolMouseAction.mtmClick) && (AEvent == TeEngine.TChartMouseEvent.cmeDown)))
				{
					action.tmpSeries = null;
					action.tmp = -1;
					
					if (this.Series != null)
					{
						action.tmpSeries = this.Series;
						// Clicked returns -1 when no point lies under the cursor.
						action.tmp = action.tmpSeries.Clicked(action.X, action.Y);
					}
					else
						TMarksTipTool.FindClickedSeries(ref action, this);
					
					// When no point is hit, the hint is cancelled only if no other TMarksTipTool
					// is on the chart. This keeps one tool from erasing a hint another tool has
					// just shown.
					if (action.tmp == -1)
					{
						int tmpI, tmp;
						bool tmpB = true;
						
						tmp = this.Chart().Tools.Count - 1;
						tmpI = 0;
						if (tmp >= tmpI)
						{
							tmp++;
							
							do
							{
								if (!object.Equals(this.Chart().Tools[tmpI], this) && (this.Chart().Tools[tmpI] is TMarksTipTool))
								{
									tmpB = false;
									break;
								}
								tmpI++;
							} while (tmpI != tmp);
						}
						
						if (tmpB)
							DoCancelHint();
					}
					else
					{
						// The series' mark style is swapped for FStyle only while reading the
						// text. AutoRepaint is switched off so that the temporary change does not
						// trigger a repaint. Both are restored in finally, even if the text
						// handler throws.
						TeEngine.TSeriesMarksStyle tmpStyle = action.tmpSeries.Marks.Style;
						bool tmpRepaint = this.Chart().AutoRepaint;
						this.Chart().AutoRepaint = false;
						action.tmpSeries.Marks.Style = FStyle;
						
						try
						{
							string tmpString = action.tmpSeries.get_ValueMarkText(action.tmp);
							if (FOnGetText != null)
								FOnGetText(this, ref tmpString);
							// The hint is reset and reactivated only when the text changes,
							// treating null as empty. Repeated moves over the same point therefore
							// do not restart the hint.
							if ((this.Chart().Hint ?? "") != (tmpString ?? ""))
							{
								Borland.Vcl.Units.Forms.Application.CancelHint();
								this.Chart().ShowHint = true;
								this.Chart().Hint = tmpString;
								Borland.Vcl.TPoint tmpPoint;
								tmpPoint.X = action.X;
								tmpPoint.Y = action.Y;
								Borland.Vcl.Units.Forms.Application.ActivateHint(this.Chart().ClientToScreen(tmpPoint));
							}
						}
						finally
						{
							action.tmpSeries.Marks.Style = tmpStyle;
							this.Chart().AutoRepaint = tmpRepaint;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Deactivating the tool hides any visible hint.
		/// </summary>
		protected internal override void SetActive(bool Value)
		{
			base.SetActive(Value);
			
			if (!Active)
				DoCancelHint();
		}
		
		public TMarksTipTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FStyle = TeEngine.TSeriesMarksStyle.smsLabel;
		}
		
		// <summary>
		// Copies to this instance the specified Source.
		// </summary>
		// <param name="Source">TPersistent object which to copy.</param>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TMarksTipTool)
			{
				FMouseAction = (Source as TMarksTipTool).MouseAction;
				FStyle = (Source as TMarksTipTool).Style;
			}
			base.Assign(Source);
		}
		
		/// <summary>
		/// When Active is True, the tool shows balloon hints.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(((short) -1))]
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
		/// <summary>
		/// <para>HideDelay is the number of milliseconds a hint balloon remains visible.
		/// See also <see cref="MouseDelay"/>.</para>
		/// </summary>
		[System.ComponentModel.DefaultValue(2500)]
		[System.ComponentModel.Browsable(true)]
		public int HideDelay
		{
			get
			{
				int Result = GetHideDelay();
				return Result;
			}
			set
			{
				SetHideDelay(value);
			}
			
		}
		/// <summary>
		/// MouseAction determines the behaviour of the tool when using the mouse.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(((short) (TMarkToolMouseAction.mtmMove)))]
		public TMarkToolMouseAction MouseAction
		{
			get
			{
				TMarkToolMouseAction Result = FMouseAction;
				return Result;
			}
			set
			{
				SetMouseAction(value);
			}
			
		}
		/// <summary>
		/// MouseDelay is the number of milliseconds to pause before
		/// showing a hint balloon.
		/// </summary>
		[System.ComponentModel.DefaultValue(500)]
		[System.ComponentModel.Browsable(true)]
		public int MouseDelay
		{
			get
			{
				int Result = GetMouseDelay();
				return Result;
			}
			set
			{
				SetMouseDelay(value);
			}
			
		}
		/// <summary>
		/// The Series to which apply the tool.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TeEngine.TChartSeries Series
		{
			get
			{
				TeEngine.TChartSeries Result = base.Series;
				return Result;
			}
			set
			{
				base.Series = value;
			}
			
		}
		/// <summary>
		/// Sets the style for the balloon hints. By default it's set to smsLabel.
		/// See also <see cref="TeeProcs.TSeriesMarks.Style">
		/// TSeriesMarks.Style</see>.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(((short) (TeEngine.TSeriesMarksStyle.smsLabel)))]
		public TeEngine.TSeriesMarksStyle Style
		{
			get
			{
				TeEngine.TSeriesMarksStyle Result = FStyle;
				return Result;
			}
			set
			{
				FStyle = value;
			}
			
		}
		/// <summary>
		/// Attach an event handler to this event in order to intercept when
		/// the balloon hint is about to be hidden.
		/// You can use this event to take some necessary actions.
		/// For example, you may want to use Application.ProcessMessages in
		/// this event, in order to reset the hint balloon properties
		/// (cancel the balloon). In order to show again the hint balloon,
		/// you can set <see cref="HideDelay">HideDelay</see> property to 0
		/// (in order to prevent flicker).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnCancelHint()
		{
			Borland.Vcl.TNotifyEvent Result = FOnCancel;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCancelHint(Borland.Vcl.TNotifyEvent Value)
		{
			FOnCancel = Value;
		}
		
		/// <summary>
		/// Only one handler is kept: add replaces the current one, and remove clears it only when
		/// the same delegate is passed.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnCancelHint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnCancelHint(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnCancelHint() == value)
					set_OnCancelHint(null);
			}
		}
		
		/// <summary>
		/// Occurs before showing a balloon hint. You can use this event as
		/// an <seealso cref="OnGetText" hrf="TMarksTip-OnGetText.html">OnGetMarkText</seealso>
		/// event. Use the Value parameter to change the text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TMarksTipGetText get_OnGetText()
		{
			TMarksTipGetText Result = FOnGetText;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetText(TMarksTipGetText Value)
		{
			FOnGetText = Value;
		}
		
		public event TMarksTipGetText OnGetText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetText(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetText() == value)
					set_OnGetText(null);
			}
		}
		
		static TMarksTipTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
		}
		
		/// <summary>
		/// Tooltip keys take the form "&lt;series name or index&gt;_&lt;point index&gt;", for
		/// example "Series1_3". Mark text is read using FStyle, and the series' own style is
		/// restored afterwards.
		/// </summary>
		private static void AddSeriesToolTips(ref ToolTipContext Context, TMarksTipTool Self, TeEngine.TChartSeries ASeries)
		{
			TeEngine.TSeriesMarksStyle tmpStyle = ASeries.Marks.Style;
			ASeries.Marks.Style = Self.FStyle;
			
			try
			{
				string tmpName = TeEngine.Units.TeEngine.SeriesNameOrIndex(ASeries);
				int tmpLast = ASeries.LastValueIndex;
				
				for (int t = ASeries.FirstValueIndex; t <= tmpLast; t++)
				{
					string tmpText = ASeries.get_ValueMarkText(t);
					if (Self.FOnGetText != null)
						Self.FOnGetText(Self, ref tmpText);
					Context.tmpCanvas.AddToolTip(tmpName + "_" + TeeProcs.Units.TeeProcs.TeeStr(t), tmpText);
				}
			}
			finally
			{
				ASeries.Marks.Style = tmpStyle;
			}
		}
		
		/// <summary>
		/// Searches from the last series to the first, so the series drawn on top wins. Inactive
		/// series are skipped. If nothing is hit, Info.tmp remains -1.
		/// </summary>
		private static void FindClickedSeries(ref ClickHitInfo Info, TMarksTipTool Self)
		{
			for (int t = Self.ParentChart.SeriesCount() - 1; t >= 0; t--)
			{
				TeEngine.TChartSeries tmpSeries = Self.ParentChart[t];
				if (tmpSeries.Active)
				{
					Info.tmp = tmpSeries.Clicked(Info.X, Info.Y);
					if (Info.tmp != -1)
					{
						Info.tmpSeries = tmpSeries;
						break;
					}
				}
			}
		}
		
		#region Designer Class Information
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class MarksTipToolFactory : TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase
		{
			public MarksTipToolFactory() : base()
			{
				FInstanceTypeHandle = typeof(TMarksTipTool).TypeHandle;
				FClassParent = TeEngine.TTeeCustomToolSeries.ToolSeriesFactoryBase.cdb;
			}

			static MarksTipToolFactory()
			{
				cnq = new TMarksTipTool.MarksTipToolFactory();
				
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMarksTipTool).TypeHandle);
			}

			protected internal override string GetEditorClass()
			{
				string Result = "TMarksTipToolEdit";
				return Result;
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TMarksTipTool(AOwner);
				return Result;
			}
			public override string Description()
			{
				string Result = TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool;
				return Result;
			}
			public override string LongDescription()
			{
				string Result = TeeProCo.Units.TeeProCo.TeeMsg_MarksTipDesc;
				return Result;
			}
		}
		#endregion
	}
	
}

#pragma warning restore 1591
