/*
 * Provides a toolbar component that attaches to a chart panel and turns mouse drags on that panel
 * into view changes: 3D rotation, panning, zooming, depth, or exploding a pie slice. The mode
 * follows which toolbar button is down, plus Shift, Ctrl and the right mouse button.
 * CreateControls builds the buttons, separators and label and records them in fields, and
 * RemovingControl clears those fields again. A drag runs DoMouseDown, which saves the start point
 * and finds any pie series, then DoMouseMove, which calls static helpers that change the panel's
 * View3DOptions, then DoMouseUp, which resets the drag state. During a drag, ShowValues writes the
 * current values to the label through SetLabelCaption. The editor and previewer references use
 * free notifications, so Notification clears them when those components are destroyed.
 */
namespace TeeComma
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeEngine;
	using Chart;
	using Series;
	using TeeTools;
	using TeCanvas;
	using TeeProcs;
	using TeeEdit;
	using TeeProCo.Units;
	using TeeEditPro.Units;
	using TeeEdiGene.Units;
	using EditChar.Units;
	using TeeProcs.Units;
	using TeCanvas.Units;
	using static TeeProCo.Units.TeeProCo;
	using static TeeEditPro.Units.TeeEditPro;
	using static TeeEdiGene.Units.TeeEdiGene;
	using static EditChar.Units.EditChar;
	using static TeeProcs.Units.TeeProcs;
	using static TeCanvas.Units.TeCanvas;
	using Math = System.Math;

	[TUnitNameAttribute("TeeComma")]
	public class TTeeCommander : TCustomTeeCommander
	{
		static TTeeCommander()
		{
			// Runs the unit class's static constructor, so its static setup has finished before
			// any commander is created.
			RuntimeHelpers.RunClassConstructor(typeof(Units.TeeComma).TypeHandle);
		}

		/// <summary>
		/// Backs FullRotation. RotateView allows free angles when this flag is set or when the
		/// canvas supports full rotation.
		/// </summary>
		internal bool FAllowFull;
		internal TSpeedButton FButtonCopy;
		internal TSpeedButton FButtonDepth;
		internal TSpeedButton FButtonEdit;
		internal TSpeedButton FButtonMove;
		internal TSpeedButton FButtonNormal;
		internal TSpeedButton FButtonPrint;
		internal TSpeedButton FButtonRotate;
		internal TSpeedButton FButtonSave;
		internal TSpeedButton FButtonZoom;
		internal TSpeedButton FButton3D;
		internal bool FEnablePieExp;
		internal TLabel FLabel;
		/// <summary>
		/// When true, and the layout is not vertical, drag values are shown in FLabel.
		/// </summary>
		internal bool FLabelValues;
		/// <summary>
		/// Set by DoMouseDown and checked by DoMouseMove. DoMouseMove clears it while it works and
		/// sets it again at the end.
		/// </summary>
		internal bool FDragging;
		/// <summary>
		/// Index of the pie slice under the cursor when the button was pressed, or -1 for no slice.
		/// </summary>
		internal int FDraggingIndex;
		/// <summary>
		/// Previous mouse position. Rotate and pan measure their change from here and then store
		/// the new point. Depth and explode never update it, so they measure from the press point.
		/// </summary>
		internal int FOldX;
		internal int FOldY;
		internal TTeeEditedChartEvent FOnEditedChart;
		internal TTeeCommanderOnSetLabel FOnSetLabel;

		internal void Button3DClick(System.Object Sender)
		{
			// The 3D button can be toggled up, so its Down state is copied straight into View3D.
			if (FPanel!=null)
			    FPanel.View3D = FButton3D.Down;
		}

		internal void ButtonCopyClick(System.Object Sender)
		{
			if (FPanel!=null)
			    FPanel.CopyToClipboardBitmap();
		}

		internal void ButtonDepthClick(System.Object Sender)
		{
			SetLabelCaption(CaptionPanel(TeeCommanMsg_DepthLabel));
		}

		internal void ButtonEditClick(System.Object Sender)
		{
			// An attached editor takes priority. The generic edit dialog is used only for a
			// TCustomChart.
			if (FEditor!=null)
			    FEditor.Execute();
			else
			if (FPanel!=null)
			if (FPanel is TCustomChart)
			  EditChart(null, FPanel as TCustomChart);

			if (FOnEditedChart!=null)
			    FOnEditedChart(this, (TCustomChart)(object)FPanel);

			// The editor may have changed View3D, so the toggle is set to match it again.
			if (FButton3D!=null)
				FButton3D.Down = FPanel.View3D;
		}

		internal void ButtonMoveClick(System.Object Sender)
		{
			SetLabelCaption(CaptionPanel(TeeCommanMsg_MoveLabel));
		}

		internal void ButtonNormalClick(System.Object Sender)
		{
			// GetPieSeries(0, 0) returns a pie when the point hits one or when any active pie
			// exists. It returns null when pie exploding is disabled. The pie form of the hint is
			// chosen in the first two cases.
			if (GetPieSeries(0, 0) == null)
			    SetLabelCaption(CaptionPanel(TeeCommanMsg_NormalLabel));
			else
			    SetLabelCaption(CaptionPanel(TeeCommanMsg_NormalPieLabel));
		}

		internal void ButtonPrintClick(System.Object Sender)
		{
			// An attached previewer takes priority over the default preview dialog for the panel.
			if (FPreviewer!=null)
			    FPreviewer.Execute();
			else
			if (FPanel!=null)
			    ChartPreview(null, FPanel);
		}

		internal void ButtonRotateClick(System.Object Sender)
		{
			SetLabelCaption(CaptionPanel(TeeCommanMsg_RotateLabel));
		}

		internal void ButtonSaveClick(System.Object Sender)
		{
			if (FPanel!=null)
			if (FPanel is TCustomChart)
			    SaveChartDialog(FPanel as TCustomChart);
		}

		internal void ButtonZoomClick(System.Object Sender)
		{
			SetLabelCaption(CaptionPanel(TeeCommanMsg_ZoomLabel));
		}

		internal bool IsButtonDown(TSpeedButton AButton)
		{
			// A button that does not exist counts as up.
			return (AButton!=null)&&AButton.Down;
		}

		internal TCommanderControls GetDefault()
		{
			// The buttons are checked in a fixed order, and the first one that is down wins.
			// tcbNormal is returned when none of them is down.
			if ((FButtonNormal!=null)&&FButtonNormal.Down)
			    return TCommanderControls.tcbNormal;
			else
			if ((FButtonRotate!=null)&&FButtonRotate.Down)
			    return TCommanderControls.tcbRotate;
			else
			if ((FButtonMove!=null)&&FButtonMove.Down)
			    return TCommanderControls.tcbMove;
			else
			if ((FButtonZoom!=null)&&FButtonZoom.Down)
			    return TCommanderControls.tcbZoom;
			else
			if ((FButtonDepth!=null)&&FButtonDepth.Down)
			    return TCommanderControls.tcbDepth;
			else
			    return TCommanderControls.tcbNormal; // <-- default
		}

		internal void SetDefault(TCommanderControls AButton)
		{
			// Only sets Down on the matching button. Values such as tcbEdit, and buttons that were
			// never created, are ignored.
			switch (AButton)
			{
			case TCommanderControls.tcbNormal:
			    if (FButtonNormal!=null)
			        FButtonNormal.Down = true;
			    break;
			case TCommanderControls.tcbRotate:
			    if (FButtonRotate!=null)
			        FButtonRotate.Down = true;
			    break;
			case TCommanderControls.tcbMove:
			    if (FButtonMove!=null)
			        FButtonMove.Down = true;
			    break;
			case TCommanderControls.tcbZoom:
			    if (FButtonZoom!=null)
			        FButtonZoom.Down = true;
			    break;
			case TCommanderControls.tcbDepth:
			    if (FButtonDepth!=null)
			        FButtonDepth.Down = true;
			    break;
			}
		}

		internal void SetLabelCaption([In] string ACaption)
		{
			string NewValue = ACaption;
			// The handler gets the text by ref and can replace it before it is shown.
			if (FOnSetLabel!=null)
			    FOnSetLabel(this, ref NewValue);
			// With values turned off or a vertical layout, the label is hidden instead of updated.
			if (FLabel!=null)
			if (FLabelValues&&!FVertical)
			    FLabel.Caption = NewValue;
			else
			    FLabel.Visible = false;
		}

		internal void SetLabelValues(bool Value)
		{
			// Does nothing when the value is unchanged. Otherwise the label's visibility follows
			// the new value.
			if (FLabelValues!=Value)
			{
			    FLabelValues = Value;
			    if (FLabel!=null)
			        FLabel.Visible = FLabelValues;
			}
		}

		internal string CaptionPanel([In] string ACaption)
		{
			string c = ACaption;
			// ACaption is a format string, and its single argument is filled with the result of
			// TeePanelClass().
			return SysUtils.Format(c, new object[] {TeePanelClass()});
		}

		internal TPieSeries GetPieSeries(int x, int y)
		{
			TPieSeries result = null;

			// Returns null when pie exploding is disabled or the panel is not a TCustomChart.
			if (EnablePieExploding)
			if (FPanel is TCustomChart)
			{
			    TCustomChart tmp = FPanel as TCustomChart;
                
                TPoint t;
                t.X = x;
                t.Y = y;
			    TChartClickedPart POSITION = default;
			    tmp.CalcClickedPart(t, ref POSITION);
			    // A pie under the point is preferred. Otherwise the first active pie in series
			    // order is used. For example, a bar at index 0 and an active pie at index 1 give
			    // the pie at index 1 for a click on empty space.
			    if ((POSITION.Part == TChartClickedPartStyle.cpSeries)&&(POSITION.ASeries is TPieSeries))
			        result = (TPieSeries)(object)POSITION.ASeries;
			    else
			    {
			        TChartSeries ASeries = default;
			        var stmp1 = tmp.SeriesCount() - 1;
			        int stmp0 = 0;
			        // With no series, stmp1 is -1, the loop is skipped and the result stays null.
			        if (stmp1 >= stmp0)
			            do
			            {
			                ASeries = tmp[stmp0];
			                if ((ASeries is TPieSeries)&&ASeries.Active)
			                {
			                    result = (TPieSeries)(object)ASeries;
			                    break;
			                }
			                
			                stmp0++;
			            } while (stmp0 <= stmp1);
			    }
			}
			return result;
		}

		internal void SetEditor([In] TChartEditor Value)
		{
			// Moves the free notification from the old editor to the new one, so Notification can
			// clear FEditor if that editor is destroyed.
			if (!object.Equals(FEditor, Value))
			{
			    if (FEditor!=null)
			        FEditor.RemoveFreeNotification(this);
			    FEditor = Value;
			    if (FEditor!=null)
			        FEditor.FreeNotification(this);
			}
		}

		internal void SetPreviewer([In] TChartPreviewer Value)
		{
			// Same notification handover as SetEditor, applied to the previewer.
			if (!object.Equals(FPreviewer, Value))
			{
			    if (FPreviewer!=null)
			        FPreviewer.RemoveFreeNotification(this);
			    FPreviewer = Value;
			    if (FPreviewer!=null)
			        FPreviewer.FreeNotification(this);
			}
		}

		protected internal override void DoMouseDown(int X, int Y)
		{
			// A pie is looked up when Normal is down or the canvas lacks full rotation. It is
			// skipped only when Normal is up and full rotation is supported.
			if (!IsNormalButtonUp(this) ||
			    !FPanel.Canvas.SupportsFullRotation)
			    IPieSeries = GetPieSeries(X, Y);
			else
			    IPieSeries = null;
			// A drag starts when a pie was found or a non-Normal mode is active. With Normal down
			// and no pie, the press is ignored.
			if ((IPieSeries!=null)||IsNormalButtonUp(this))
			{
			    FDragging = true;
			    FOldX = X;
			    FOldY = Y;
			    if (IPieSeries!=null)
			        FDraggingIndex = IPieSeries.Clicked(X, Y);
			    else
			        FDraggingIndex = -1;
			    if (FPanel!=null)
			        FPanel.CancelMouse = (FDraggingIndex!=-1)||IsNormalButtonUp(this);
			}
		}

		protected internal override void DoMouseMove(int X, int Y, [In] TShiftState Shift)
		{
			CommaMouseState E = default;
			E.Shift = Shift;
			E.Y = Y;
			E.X = X;
			if (FDragging)
			{
			    // Cleared during the update so that any DoMouseMove reached while the view changes
			    // does nothing. It is set again at the end.
			    FDragging = false;
			    // Normal mode, or a toolbar without a Normal button, explodes slices. A
			    // right-button drag pans in every other mode.
			    if ((FButtonNormal==null)||IsButtonDown(FButtonNormal))
			        ExplodePieSlice(ref E, this);
			    else
			    if (FMouseButton == TMouseButton.mbRight)
			        PanView(ref E, this);
			    else
			    if (IsButtonDown(FButtonRotate))
			    {
			        // In each mode Ctrl is tested before Shift, so holding both acts like Ctrl
			        // alone.
			        if ((E.Shift & TShiftState.ssCtrl) != 0)
			            ZoomView(ref E, this);
			        else
			        if ((E.Shift & TShiftState.ssShift) != 0)
			            PanView(ref E, this);
			        else
			            RotateView(ref E, this);
			    }
			    else
			    if (IsButtonDown(FButtonMove))
			    {
			        if ((E.Shift & TShiftState.ssCtrl) != 0)
			            ZoomView(ref E, this);
			        else
			        if ((E.Shift & TShiftState.ssShift) != 0)
			            RotateView(ref E, this);
			        else
			            PanView(ref E, this);
			    }
			    else
			    if (IsButtonDown(FButtonZoom))
			    {
			        if ((E.Shift & TShiftState.ssCtrl) != 0)
			            RotateView(ref E, this);
			        else
			        if ((E.Shift & TShiftState.ssShift) != 0)
			            PanView(ref E, this);
			        else
			            ZoomView(ref E, this);
			    }
			    else
			    if (IsButtonDown(FButtonDepth))
			        AdjustDepth(ref E, this);
			    // Labels the value just changed, under the same condition SetLabelCaption uses to
			    // show the label.
			    if (FLabelValues&&!FVertical)
			        ShowValues();
			    FDragging = true;
			}
		}

		protected internal override void DoMouseUp()
		{
			// Resets everything DoMouseDown set, so the next press starts clean.
			IPieSeries = null;
			FDragging = false;
			FDraggingIndex = -1;
		}

		protected internal override bool DoPanelMouse()
		{
			// True only when none of the four drag-mode buttons is down. Buttons that do not exist
			// count as up.
			return IsButtonUp(FButtonRotate)&&IsButtonUp(FButtonDepth)&&IsButtonUp(FButtonMove)&&IsButtonUp(FButtonZoom);
		}

		protected internal override void RemovingControl(TControl AControl)
		{
			base.RemovingControl(AControl);
			// Nulls the field that refers to the removed control, so later null checks skip it.
			// Only the first matching field is cleared.
			if (object.Equals(AControl, FButtonNormal))
			    FButtonNormal = null;
			else
			if (object.Equals(AControl, FButtonRotate))
			    FButtonRotate = null;
			else
			if (object.Equals(AControl, FButtonMove))
			    FButtonMove = null;
			else
			if (object.Equals(AControl, FButtonZoom))
			    FButtonZoom = null;
			else
			if (object.Equals(AControl, FButtonDepth))
			    FButtonDepth = null;
			else
			if (object.Equals(AControl, FButtonEdit))
			    FButtonEdit = null;
			else
			if (object.Equals(AControl, FButtonPrint))
			    FButtonPrint = null;
			else
			if (object.Equals(AControl, FButtonCopy))
			    FButtonCopy = null;
			else
			if (object.Equals(AControl, FButtonSave))
			    FButtonSave = null;
			else
			if (object.Equals(AControl, FButton3D))
			    FButton3D = null;
			else
			if (object.Equals(AControl, FLabel))
			    FLabel = null;
		}

		protected internal override void ShowHideControls(bool Value)
		{
			// These buttons follow Value directly. Depth, Edit and Save also need an axis panel,
			// and Save's state from this call is overwritten below.
			EnableControls(Value, new TControl[] {FButtonRotate, FButtonMove, FButtonZoom, FButtonNormal, FButtonCopy, FButtonSave, FButtonPrint, FButton3D});
			if (Value)
			    Value = FPanel is TCustomAxisPanel;
			if (FButtonDepth!=null)
			    FButtonDepth.Enabled = Value;
			if (FButtonEdit!=null)
			    FButtonEdit.Enabled = Value;
			if (FButtonSave!=null)
			    FButtonSave.Enabled = Value;
			if ((FButton3D!=null)&&(FPanel!=null))
			    FButton3D.Down = FPanel.View3D;
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Only removals matter. A destroyed editor or previewer must not stay referenced.
			if (Operation == TOperation.opRemove)
			{
			    if ((FEditor!=null)&&object.Equals(AComponent, FEditor))
			        FEditor = null;
			    if ((FPreviewer!=null)&&object.Equals(AComponent, FPreviewer))
			        FPreviewer = null;
			}
		}

		public TTeeCommander(Component AOwner) : base(AOwner)
		{
			FEditor = null;
			FPreviewer = null;
			FDragging = false;
			FLabelValues = true;
			FVertical = false;
			FEnablePieExp = true;
			// The default layout is Normal, separator, the four drag modes, 3D, separator, Edit,
			// Print, Copy, Save and the label.
			TCommanderControls[] tmp = {TCommanderControls.tcbNormal, TCommanderControls.tcbSeparator, TCommanderControls.tcbRotate, TCommanderControls.tcbMove, TCommanderControls.tcbZoom, TCommanderControls.tcbDepth, TCommanderControls.tcb3D, TCommanderControls.tcbSeparator, TCommanderControls.tcbEdit, TCommanderControls.tcbPrintPreview, TCommanderControls.tcbCopy, TCommanderControls.tcbSave, TCommanderControls.tcbLabel};
			CreateControls(tmp);
		}

		public void CreateControls(params TCommanderControls[] AControls)
		{
			if (AControls!=null)
			    AControls = (TCommanderControls[])AControls.Clone();

			// Any existing owned controls are freed before the toolbar is rebuilt from the list.
			FreeOwnedControls();
			// L is the running left position. It starts at 4, then adds 6 after a separator and 29
			// after any other item. For example, Normal is at 4, a separator at 33 and Rotate at
			// 39.
			int L = 4;
			for (int stmp0 = 0, stmp1 = (AControls!=null?AControls.Length:0) - 1; stmp0 <= stmp1; ++stmp0)
			{
			    
			    switch (AControls[stmp0])
			    {
			        case TCommanderControls.tcbNormal:
			            FButtonNormal = CreateButton(L, ButtonNormalClick, TeeCommanMsg_Normal, "TeeNormal", 1);
			            break;
			        case TCommanderControls.tcbRotate:
			            FButtonRotate = CreateButton(L, ButtonRotateClick, TeeCommanMsg_Rotate, "TeeRotate", 1);
			            break;
			        case TCommanderControls.tcbMove:
			            FButtonMove = CreateButton(L, ButtonMoveClick, TeeCommanMsg_Move, "TeeMove", 1);
			            break;
			        case TCommanderControls.tcbZoom:
			            FButtonZoom = CreateButton(L, ButtonZoomClick, TeeCommanMsg_Zoom, "TeeZoom", 1);
			            break;
			        case TCommanderControls.tcbDepth:
			            FButtonDepth = CreateButton(L, ButtonDepthClick, TeeCommanMsg_Depth, "TeeDepth", 1);
			            break;
			        case TCommanderControls.tcbEdit:
			            FButtonEdit = CreateButton(L, ButtonEditClick, TeeCommanMsg_Edit, "TeeEdit", 0);
			            break;
			        case TCommanderControls.tcbPrintPreview:
			            FButtonPrint = CreateButton(L, ButtonPrintClick, TeeCommanMsg_Print, "TeePrint", 0);
			            break;
			        case TCommanderControls.tcbCopy:
			            FButtonCopy = CreateButton(L, ButtonCopyClick, TeeCommanMsg_Copy, "TeeCopy", 0);
			            break;
			        case TCommanderControls.tcbSave:
			            FButtonSave = CreateButton(L, ButtonSaveClick, TeeCommanMsg_Save, "TeeSave", 0);
			            break;
			        case TCommanderControls.tcb3D:
			            FButton3D = CreateButton(L, Button3DClick, TeeCommanMsg_3D, "TeeView3D", 2);
			            FButton3D.AllowAllUp = true;
			            break;
			        case TCommanderControls.tcbSeparator:
			            CreateBevel(L);
			            break;
			        case TCommanderControls.tcbLabel:
			            FLabel = CreateLabel(L, TColor.clNavy);
			            break;
			    }
			    if (AControls[stmp0] == TCommanderControls.tcbSeparator)
			        L += 6;
			    else
			        L += 29;
			}
			// Controls are enabled only when a panel is attached. Normal is then pressed so the
			// toolbar starts in Normal mode.
			ShowHideControls(Panel!=null);
			if (FButtonNormal!=null)
			    FButtonNormal.Down = true;
		}

		public void RepositionControls()
		{
			int cp = 0;
			// Lays out only visible controls that this component owns, starting at 0. Each item
			// adds its width (6 for a bevel, 29 otherwise) plus a 10 gap. For example, buttons
			// land at 0 and 39, then a bevel at 78, and the next item at 94.
			for (int stmp0 = 0, stmp1 = ControlCount - 1; stmp0 <= stmp1; ++stmp0)
			{
			    if ((object.Equals(TComponentHelper.get_Owner(get_Controls(stmp0)), this))&&get_Controls(stmp0).Visible)
			    {
			        get_Controls(stmp0).Left = cp;
			        if (get_Controls(stmp0) is TBevel)
			            cp += 6;
			        else
			            cp += 29;
			        cp += 10;
			    }
			}
		}

		[Browsable(false)]
		public TSpeedButton Button3D => FButton3D;

        [Browsable(false)]
        public TSpeedButton ButtonCopy => FButtonCopy;

        [Browsable(false)]
        public TSpeedButton ButtonDepth => FButtonDepth;

        [Browsable(false)]
        public TSpeedButton ButtonEdit => FButtonEdit;

        [Browsable(false)]
		public TSpeedButton ButtonMove => FButtonMove;

        [Browsable(false)]
		public TSpeedButton ButtonNormal => FButtonNormal;

        [Browsable(false)]
		public TSpeedButton ButtonPrint => FButtonPrint;

        [Browsable(false)]
		public TSpeedButton ButtonRotate => FButtonRotate;

        [Browsable(false)]
		public TSpeedButton ButtonSave => FButtonSave;

        [Browsable(false)]
		public TSpeedButton ButtonZoom => FButtonZoom;

        [Browsable(false)]
		public TCommanderControls DefaultButton
		{
			get
			{
				TCommanderControls result;

				result = GetDefault();
				return result;
			}
			set
			{
				SetDefault(value);
			}
		}

		[Browsable(false)]
		public bool FullRotation
		{
			get
			{
				return FAllowFull;
			}
			set
			{
				FAllowFull = value;
			}
		}

        [Browsable(false)]
		public TLabel LabelText => FLabel;

		public void ShowValues()
		{
		    TView3DOptions A = FPanel.View3DOptions;
			string s = "";
			// The text matches the active mode, with values read from View3DOptions. Depth is
			// shown only for axis panels.
			if (IsButtonDown(FButtonRotate))
			    s = SysUtils.Format(TeeCommanMsg_Rotating, new object[] {A.Rotation, A.Elevation});
			else
			if (IsButtonDown(FButtonMove))
			    s = SysUtils.Format(TeeCommanMsg_Moving, new object[] {A.HorizOffset, A.VertOffset});
			else
			if (IsButtonDown(FButtonZoom))
			    s = SysUtils.Format(TeeCommanMsg_Zooming, new object[] {A.Zoom});
			else
			if (IsButtonDown(FButtonDepth))
			{
			    if (FPanel is TCustomAxisPanel)
			    {
			        TCustomAxisPanel tmp = FPanel as TCustomAxisPanel;
			        s = SysUtils.Format(TeeCommanMsg_Depthing, new object[] {tmp.Chart3DPercent});
			    }
			}
			else
			if (IsButtonDown(FButtonNormal)&&(FDraggingIndex!=-1))
			{
			    if (IPieSeries!=null)
			        s = SysUtils.Format(TeeCommanMsg_PieExploding, new object[] {FDraggingIndex, IPieSeries.ExplodedSlice[FDraggingIndex]});
			    else
			        s = "";
			}
			else
			if (FLabel!=null)
			    s = "";
			SetLabelCaption(s);
			// Update is called so the new caption is painted while the drag is still going on.
			if ((FLabel!=null)&&FLabel.Visible)
			    ((TControl)FLabel).Update();
		}

		[Browsable(true)]
		public TChartEditor ChartEditor
		{
			get
			{
				return FEditor;
			}
			[param: In]
			set
			{
				SetEditor(value);
			}
		}

		[Browsable(true)]
		public TChartPreviewer Previewer
		{
			get
			{
				return FPreviewer;
			}
			[param: In]
			set
			{
				SetPreviewer(value);
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool EnablePieExploding
		{
			get
			{
				return FEnablePieExp;
			}
			set
			{
				FEnablePieExp = value;
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool LabelValues
		{
			get
			{
				return FLabelValues;
			}
			set
			{
				SetLabelValues(value);
			}
		}

		/// <summary>
		/// Synchronized locks on the instance, so these accessors do not run at the same time on
		/// one commander.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TTeeEditedChartEvent get_OnEditedChart()
		{
			TTeeEditedChartEvent result;
			result = FOnEditedChart;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEditedChart(TTeeEditedChartEvent Value)
		{
			FOnEditedChart = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TTeeCommanderOnSetLabel get_OnSetLabel()
		{
			TTeeCommanderOnSetLabel result;
			result = FOnSetLabel;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnSetLabel(TTeeCommanderOnSetLabel Value)
		{
			FOnSetLabel = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent  get_OnMouseEnter()
		{
			TNotifyEvent result;
			result = OnMouseEnter;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseEnter(TNotifyEvent Value)
		{
			OnMouseEnter = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent  get_OnMouseLeave()
		{
			TNotifyEvent result;
			result = OnMouseLeave;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnMouseLeave(TNotifyEvent Value)
		{
			OnMouseLeave = Value;
		}

		public event TTeeEditedChartEvent OnEditedChart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_OnEditedChart(value);
			remove
			{
				// Removing clears the slot only when it holds that exact handler.
				if (get_OnEditedChart() == value)
				    set_OnEditedChart(null);
			}
		}

		public event TTeeCommanderOnSetLabel OnSetLabel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add => set_OnSetLabel(value);
			remove
			{
				if (get_OnSetLabel() == value)
				    set_OnSetLabel(null);
			}
		}
			
		static bool IsNormalButtonUp([In] TTeeCommander Self)
		{
			// A toolbar without a Normal button counts as Normal being up.
			return (Self.FButtonNormal==null)||!Self.FButtonNormal.Down;
		}

		static bool IsButtonUp(TSpeedButton AButton)
		{
			return (AButton==null)||(!AButton.Down);
		}

		static void EnableView3D([In] TTeeCommander Self)
		{
			// Every drag helper calls this, so dragging always switches the chart to 3D and keeps
			// the toggle in sync.
			Self.FPanel.View3D = true;
			if (Self.FButton3D!=null)
			    Self.FButton3D.Down = true;
		}

		static void RotateView([In] ref CommaMouseState a, [In] TTeeCommander Self)
		{
		    TView3DOptions Ac;
		    TCustomTeePanel Ch = Self.FPanel;
		    Ac = Ch.View3DOptions;
		    EnableView3D(Self);
		    Ac.Orthogonal = false;
		    // A drag across the whole panel equals 90 degrees. Horizontal motion (AElevation) is
		    // added to rotation, and vertical motion (ARotation) to elevation. For example, a 100
		    // px move right on a 400 px panel gives 22.5.
		    double AElevation = 90d * (a.X - Self.FOldX) / Ch.Width;
		    double ARotation = 90d * (Self.FOldY - a.Y) / Ch.Height;
		    if (IsFullRotationAllowed(Self))
		    {
		        // With full rotation, Shift turns vertical motion into tilt instead of rotation
		        // and elevation.
		        if ((a.Shift & TShiftState.ssShift) != 0)
		            Ac.Tilt = (int)Math.Round(NormalizeAngle(Ac.Tilt + ARotation));
		        else
		        {
		            Ac.RotationFloat = NormalizeAngle(Ac.RotationFloat + AElevation);
		            Ac.ElevationFloat = NormalizeAngle(Ac.ElevationFloat + ARotation);
		        }
		    }
		    else
		    {
		        if (Self.IPieSeries != null)
		        {
		            // When rotating a pie in restricted mode, the view rotation is fixed and the
		            // pie's own RotationAngle turns instead.
		            Ac.Rotation = 360;
		            if (!IsFullRotationAllowed(Self))
		                Ac.Perspective = 0;
		            if (AElevation != 0f)
		            {
		                TPieSeries stmp0 = Self.IPieSeries;
		                stmp0.RotationAngle = (int)Math.Round(NormalizeAngle(stmp0.RotationAngle + AElevation));
		            }
		        }
		        else
		            Ac.RotationFloat = TRotateTool.RotationChange(TRotateTool.aag.cnn, IsFullRotationAllowed(Self), Ac.RotationFloat, AElevation);
		        Ac.ElevationFloat = TRotateTool.ElevationChange(TRotateTool.aag.cnn, IsFullRotationAllowed(Self), Ac.ElevationFloat, ARotation);
		    }
		    Self.FOldX = a.X;
		    Self.FOldY = a.Y;
		}

		static double NormalizeAngle([In] double AAngle)
		{
		    double o = AAngle;
		    // Wraps by one turn only. For example, 370 becomes 10 and -30 becomes 330, while
		    // exactly 360 stays 360.
		    if (o > 360f)
		        o -= 360d;
		    else
		        if (o < 0f)
		            o = 360d + o;
		    return o;
		}

		static bool IsFullRotationAllowed([In] TTeeCommander Self)
		{
			return Self.FAllowFull||Self.FPanel.Canvas.SupportsFullRotation;
		}

		static void PanView([In] ref CommaMouseState a, [In] TTeeCommander Self)
		{
		    EnableView3D(Self);
		    TView3DOptions Ac = Self.FPanel.View3DOptions;
		    // Pan offsets move by the raw pixel change since the last move event.
		    Ac.HorizOffset += a.X - Self.FOldX;
		    Ac.VertOffset += a.Y - Self.FOldY;
		    Self.FOldX = a.X;
		    Self.FOldY = a.Y;
		}

		static void ZoomView([In] ref CommaMouseState a, [In] TTeeCommander Self)
		{
		    EnableView3D(Self);
		    TCustomTeePanel pA = Self.FPanel;
		    TView3DOptions Ac = pA.View3DOptions;
		    // Only vertical motion counts, and dragging up zooms in. The step scales with the
		    // current zoom and is at least 1, and zoom never goes below 1. For example, with
		    // TeeDistance 500 and zoom 100, a 50 px drag up gives AZoom 1, AZoom100 10, and a new
		    // zoom of 110.
		    double AZoom = 10d * (Self.FOldY - a.Y) / TeeDistance(pA.ChartWidth, pA.ChartHeight);
		    double AZoom100 = 10 * AZoom * Ac.ZoomFloat / 100;
		    if (AZoom > 0)
		        Ac.ZoomFloat = Ac.ZoomFloat + Math.Max(1, AZoom100);
		    else
		    if (AZoom < 0)
		        Ac.ZoomFloat = Math.Max(1, Ac.ZoomFloat + Math.Min(-1, AZoom100));
		    // Only Y is stored, because zoom ignores horizontal motion.
		    Self.FOldY = a.Y;
		}

		static int GetDragPercent([In] ref CommaMouseState a, [In] TTeeCommander Self, int APercent, int AWidth, int AHeight)
		{
			int result;
			// Scales APercent by the drag distance from the saved point divided by the TeeDistance
			// of the size. For example, APercent 200 with a drag of a quarter of that distance
			// gives 50.
			result = (int)Math.Round(1d * APercent * TeeDistance(Self.FOldX - a.X, Self.FOldY - a.Y) / TeeDistance(AWidth, AHeight));
			return result;
		}

		static void AdjustDepth([In] ref CommaMouseState a, [In] TTeeCommander Self)
		{
			if (Self.FPanel is TCustomAxisPanel)
			{
			    TCustomAxisPanel tmp = Self.FPanel as TCustomAxisPanel;
			    EnableView3D(Self);
			    // FOldX/FOldY are not updated here, so depth depends on the total distance from
			    // the press point. Results below 1 are ignored, and the value is capped at 100.
			    int n = GetDragPercent(ref a, Self, 200, tmp.ChartWidth, tmp.ChartHeight);
			    if (n >= 1)
			        tmp.Chart3DPercent = Math.Min(100, n);
			}
		}

		static void ExplodePieSlice([In] ref CommaMouseState a, [In] TTeeCommander Self)
		{
			if ((Self.FDraggingIndex!=-1)&&(Self.IPieSeries!=null))
			{
			    TPieSeries tmp = Self.IPieSeries;
			    // The explode amount is the total drag distance from the press point relative to
			    // the pie's circle size, capped at 100.
			    int n = Math.Min(100, GetDragPercent(ref a, Self, 100, tmp.CircleWidth, tmp.CircleHeight));
			    tmp.ExplodedSlice[Self.FDraggingIndex] = n;
			}
		}
	}
}
