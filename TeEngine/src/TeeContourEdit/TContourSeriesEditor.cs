/*
 * Edits a contour series handed to the form through Tag. FormShow copies the series' settings into
 * the check boxes, up-downs and pen buttons, and each event handler writes one control's value
 * back to the series. A CreatingForm flag is raised in FormCreate and lowered at the end of
 * FormShow, and SetLevel raises it for a moment too, so change handlers that check it skip writing
 * while controls are being filled. One level is edited at a time: UDLevel's position picks it
 * through Level, and SetLevel reloads the level controls after the level count, the selection or
 * the automatic-levels setting changes. The grid sub-editor is inserted on first show and freed in
 * FormDestroy.
 */
using System;
using System.ComponentModel;

namespace TeeContourEdit
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeCanvas;
	using TeeSurfa;
	using TeePoEdi;
	using Borland.Delphi;
	
	[TUnitNameAttribute("TeeContourEdit")]
	public partial class TContourSeriesEditor : TForm
	{
		public TPageControl PageControl1;
		public TTabSheet TabSheet1, TabSheet2;
		public TCheckBox CBAutoLevels;
		public TLabel Label4;
		public TEdit SENum;
		public TUpDown UDNum;
		public TGroupBox GroupBox1;
		public TLabel Label1;
		public TShape SHColor;
		public TLabel Label3;
		public TEdit ELevel;
		public TUpDown UDLevel;
		public TEdit EValue;
		public TeePenDlg.TButtonPen BLevelPen;
		public TCheckBox cbDefaultPen;
		public TeePenDlg.TButtonPen Button2;
		public TCheckBox CBColorEach;
		public TCheckBox CBSmooth, CBInterpolate, CBFill;
		public TTabSheet TabSheet3;
		public TCheckBox CBMarksSegments, CBMarksColor;
		public TLabel Label5, Label6;
		public TButtonColor BMarksColor;
		public TEdit Edit1;
		public TEdit Edit2;
		public TUpDown UDDensity;
		public TUpDown UDMargin;
		public TCheckBox CBMarks;
		public TLabel Label7;
		public TEdit Edit3;
		public TUpDown UDTransp;
		public TTabSheet TabPointer;
		public TCheckBox CBEmpty;
		public TScrollBar SBLevel;
		public TeePenDlg.TButtonPen BFrame;
		public TTabSheet TabSheet4;
		public TLabel Label2;
		public TEdit SEYPos;
		public TCheckBox CBYPosLevel, CBBottom, CBOverlap;
		/// <summary>
		/// True while controls are being filled from the series. Change handlers that test it skip
		/// writing back, so loading values neither alters the series nor regenerates its levels.
		/// </summary>
		internal bool CreatingForm;
		/// <summary>
		/// Grid sub-editor inserted under Parent on the first FormShow. Keeping it stops later
		/// shows from inserting a second one, and FormDestroy frees it.
		/// </summary>
		internal TCustomForm Grid3DForm;
		
		public void FormShow(System.Object Sender)
		{
			TContourSeries TempContourSeries;
			bool Tmp;
			// When Tag holds no TContourSeries nothing is loaded, but CreatingForm is still
			// lowered at the end.
			Contour = Tag as TContourSeries;
			if (Contour!=null)
			{TempContourSeries = Contour;
				CBColorEach.Checked = TempContourSeries.ColorEachPoint;
				CBYPosLevel.Checked = TempContourSeries.YPositionLevel;
				SEYPos.Enabled = !TempContourSeries.YPositionLevel;
				SEYPos.Text = SysUtils.FloatToStr(TempContourSeries.YPosition);
				// Reads YPosition back from the series, not from the text, to tick and disable
				// CBBottom when it already equals the minimum Y value.
				CheckBottom();
				CBAutoLevels.Checked = TempContourSeries.AutomaticLevels;
				UDNum.Position = (short)TempContourSeries.NumLevels;
				// Levels are indexed from 0, so with NumLevels of 10 the selector runs from 0 to
				// 9; SBLevel is given the same range.
				UDLevel.Max = (short)(TempContourSeries.NumLevels - 1);
				SBLevel.Max = UDLevel.Max;
				CBSmooth.Checked = TempContourSeries.Smoothing.Active;
				CBInterpolate.Checked = TempContourSeries.Smoothing.Interpolate;
				CBInterpolate.Enabled = TempContourSeries.Smoothing.Active;
				// Any brush style other than bsClear counts as filled, so a hatched brush also
				// ticks CBFill.
				CBFill.Checked = (TempContourSeries.Brush.Style != TBrushStyle.bsClear);
				Button2.LinkPen(TempContourSeries.Pen);
				BFrame.LinkPen(TempContourSeries.Frame);
				TContourMarks TempContourMarks;
				TempContourMarks = TempContourSeries.ContourMarks;
				CBMarks.Checked = TempContourMarks.Visible;
				CBMarksSegments.Checked = TempContourMarks.AtSegments;
				CBMarksColor.Checked = TempContourMarks.ColorLevel;
				UDDensity.Position = (short)TempContourMarks.Density;
				UDMargin.Position = (short)TempContourMarks.Margin;
				CBOverlap.Checked = TempContourMarks.AntiOverlap;
				UDTransp.Position = (short)TempContourSeries.Transparency;
				BMarksColor.LinkProperty(Contour.Marks.Font, "Color");
				// The marks font colour can only be edited while marks are not coloured by level.
				BMarksColor.Enabled = !TempContourSeries.ContourMarks.ColorLevel;
				Tmp = TempContourSeries.AutomaticLevels;
				TeePoEdi.TSeriesPointerEditor ChildSeriesPointer;
				// The level count and per-point colouring can only be edited while levels are
				// automatic.
				TeeProcs.Units.TeeProcs.EnableControls(Tmp, new TControl[] {SENum, UDNum, CBColorEach});
				// A new pointer editor is created and added to TabPointer on every FormShow.
				ChildSeriesPointer = new TSeriesPointerEditor((System.ComponentModel.Component)null);
				TeePenDlg.Units.TeePenDlg.AddFormTo(ChildSeriesPointer, TabPointer, TempContourSeries.Pointer);
				if ((Grid3DForm == null))
				{
					Grid3DForm = TeeGriEd.Units.TeeGriEd.TeeInsertGrid3DForm(Parent, Contour);
				}

				// Runs while CreatingForm is still true, so the level controls are loaded without
				// writing to the series.
				SetLevel();
			}

			// From here on, change handlers write their values to the series.
			CreatingForm = false;
		}
		
		/// <summary>
		/// Stores the new count and regenerates levels only when they are automatic. It then
		/// resizes the level selector: going from 10 to 5 levels sets UDLevel.Max and SBLevel.Max
		/// to 4. ELevel is refreshed from the selector position and SetLevel reloads the selected
		/// level.
		/// </summary>
		public void SENumChange(System.Object Sender)
		{
			TUpDown TempUpDown;
			if (!CreatingForm)
			{
				Contour.NumLevels = UDNum.Position;
				DoCreateAutoLevels();
				TempUpDown = UDLevel;
				TempUpDown.Max = (short)(Contour.NumLevels - 1);
				SBLevel.Max = TempUpDown.Max;
				ELevel.Text = TeeProcs.Units.TeeProcs.TeeStr(TempUpDown.Position);
				SetLevel();
			}
		}
		
		public void CBYPosLevelClick(System.Object Sender)
		{
			Contour.YPositionLevel = CBYPosLevel.Checked;
			SEYPos.Enabled = !CBYPosLevel.Checked;
		}
		
		public void SEYPosChange(System.Object Sender)
		{
			if (!CreatingForm)
			{
				// Text that does not parse keeps the current YPosition instead of raising.
				Contour.YPosition = SysUtils.StrToFloatDef(SEYPos.Text, Contour.YPosition);
				CheckBottom();
			}
		}
		
		public void CBColorEachClick(System.Object Sender)
		{
			if (!CreatingForm)
			{
				Contour.ColorEachPoint = CBColorEach.Checked;
				// Levels are regenerated here even when AutomaticLevels is off, unlike in
				// DoCreateAutoLevels.
				Contour.CreateAutoLevels();
				SetLevel();
			}
		}
		
		public void CBAutoLevelsClick(System.Object Sender)
		{
			bool Tmp;
			if (!CreatingForm)
			{
				Contour.AutomaticLevels = CBAutoLevels.Checked;
				DoCreateAutoLevels();
				Tmp = Contour.AutomaticLevels;
				TeeProcs.Units.TeeProcs.EnableControls(Tmp, new TControl[] {SENum, UDNum, CBColorEach});
				SetLevel();
			}
		}
		
		/// <summary>
		/// Opens a colour dialog for the selected level. An accepted colour goes to the swatch and
		/// the level, and also to the level's own pen when it has one. CBEmpty then shows whether
		/// clNone was picked.
		/// </summary>
		public void SHColorMouseUp(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			TContourLevel ALevel;
			TColor AColor;
			if (SHColor.Enabled)
			{
				ALevel = Level();
				AColor = ALevel.Color;
				if (TeCanvas.Units.TeCanvas.EditColorDialog(this, ref AColor))
				{
					SHColor.Brush.Color = AColor;
					ALevel.Color = AColor;
					if (!(ALevel.DefaultPen()))
					{
						ALevel.Pen.Color = ALevel.Color;
						BLevelPen.Invalidate();
					}

					CBEmpty.Checked = (ALevel.Color == Graphics.clNone);
				}
			}

			// CBAutoLevels is set again from the series even when the dialog was cancelled or the
			// swatch was disabled.
			CBAutoLevels.Checked = Contour.AutomaticLevels;
		}
		
		public void ELevelChange(System.Object Sender)
		{
			// Reloading is skipped when the series has no levels at all.
			if ((!CreatingForm) && (Contour.Levels.Count>0))
			{
				SetLevel();
			}
		}
		
		public void EValueChange(System.Object Sender)
		{
			if ((!CreatingForm) && (EValue.Enabled))
			{
				// Skipped while EValue is disabled, which SetLevel does when no level exists at
				// the selected index. Text that does not parse keeps the current UpToValue.
				Level().UpToValue = SysUtils.StrToFloatDef(EValue.Text, Level().UpToValue);
				CBAutoLevels.Checked = Contour.AutomaticLevels;
			}
		}
		
		/// <summary>
		/// Raises CreatingForm before any control is loaded; FormShow lowers it when loading is
		/// done.
		/// </summary>
		public void FormCreate(System.Object Sender)
		{
			try
			{
			CreatingForm = true;
			BorderStyle = TFormBorderStyle.bsDialog;
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// After the pen has been edited, the level colour and the swatch take the pen's colour so
		/// that all three match. cbDefaultPen is set again from DefaultPen.
		/// </summary>
		public void BLevelPenClick(System.Object Sender)
		{
			TContourLevel TempLevel;
			if (BLevelPen.Enabled)
			{
				TempLevel = Level();
				cbDefaultPen.Checked = TempLevel.DefaultPen();
				TempLevel.Color = TempLevel.Pen.Color;
				SHColor.Brush.Color = TempLevel.Color;
			}
		}
		
		public void cbDefaultPenClick(System.Object Sender)
		{
			if (!CreatingForm)
			{
				BLevelPen.Enabled = !cbDefaultPen.Checked;
				if (cbDefaultPen.Checked)
				{
					// With the box ticked, the level's Pen is set to null and the button is
					// unlinked. With it cleared, the button is linked to the level's Pen.
					Level().Pen = null;
					BLevelPen.LinkPen(null);
				}
				else
				{
					BLevelPen.LinkPen(Level().Pen);
				}
			}
		}
		
		public void CBSmoothClick(System.Object Sender)
		{
			Contour.Smoothing.Active = CBSmooth.Checked;
			CBInterpolate.Enabled = CBSmooth.Checked;
		}
		
		public void CBInterpolateClick(System.Object Sender)
		{
			Contour.Smoothing.Interpolate = CBInterpolate.Checked;
		}
		
		public void FormDestroy(System.Object Sender)
		{
			try
			{
			object tmpSysUtilsVarGrid3DForm = Grid3DForm;
			SysUtils.FreeAndNil(ref tmpSysUtilsVarGrid3DForm);
			Grid3DForm = tmpSysUtilsVarGrid3DForm as TCustomForm;
			}
			finally
			{
			}
		}
		
		public void CBFillClick(System.Object Sender)
		{
			if (CBFill.Checked)
			{
				Contour.Brush.Style = TBrushStyle.bsSolid;
			}
			else
			{
				Contour.Brush.Style = TBrushStyle.bsClear;
			}

			// The brush image is cleared whichever style was chosen.
			Contour.Brush.Image = null;
		}
		
		public void CBMarksColorClick(System.Object Sender)
		{
			Contour.ContourMarks.ColorLevel = CBMarksColor.Checked;
			BMarksColor.Enabled = !Contour.ContourMarks.ColorLevel;
		}
		
		public void CBMarksSegmentsClick(System.Object Sender)
		{
			Contour.ContourMarks.AtSegments = CBMarksSegments.Checked;
		}
		
		/// <summary>
		/// The Contour null check covers change events that can fire before FormShow assigns the
		/// series; Edit2Change does the same.
		/// </summary>
		public void Edit1Change(System.Object Sender)
		{
			if (Contour!=null)
			{
				Contour.ContourMarks.Density = UDDensity.Position;
			}
		}
		
		public void Edit2Change(System.Object Sender)
		{
			if (Contour!=null)
			{
				Contour.ContourMarks.Margin = UDMargin.Position;
			}
		}
		
		public void CBMarksClick(System.Object Sender)
		{
			Contour.Marks.Visible = CBMarks.Checked;
		}
		
		public void Edit3Change(System.Object Sender)
		{
			// The Showing test keeps the up-down's initial value from being written before the
			// form is on screen.
			if (Showing)
			{
				Contour.Transparency = (TTeeTransparency)UDTransp.Position;
			}
		}
		
		/// <summary>
		/// Ticking sets the level to clNone. Unticking resets it to clDefault only when it is
		/// clNone, so a real colour set earlier is kept. The swatch shows VisualColor, so clDefault
		/// appears as the chart's default colour.
		/// </summary>
		public void CBEmptyClick(System.Object Sender)
		{
			if (CBEmpty.Checked)
			{
				Level().Color = Graphics.clNone;
			}
			else if (Level().Color == Graphics.clNone)
			{
				Level().Color = Graphics.clDefault;
			}

			SHColor.Brush.Color = VisualColor();
			Level().Pen.Color = Level().Color;
			BLevelPen.Invalidate();
		}
		
		/// <summary>
		/// The scroll bar drives UDLevel. SetLevel copies UDLevel's position back to SBLevel, which
		/// keeps the two in step.
		/// </summary>
		public void SBLevelChange(System.Object Sender)
		{
			UDLevel.Position = (short)(SBLevel.Position);
		}

		/// <summary>
		/// Moves YPosition to the series' minimum Y and disables the box, so it cannot be unticked.
		/// CheckBottom enables it again once YPosition is changed to some other value.
		/// </summary>
		public void CBBottomClick(System.Object Sender)
		{
			Contour.YPosition = Contour.MinYValue();
			CBBottom.Enabled = false;
		}
		
		public void CBOverlapClick(System.Object Sender)
		{
			Contour.ContourMarks.AntiOverlap = CBOverlap.Checked;
		}
		
		/// <summary>
		/// Used after YPosition is loaded or edited. The box is ticked and locked only while
		/// YPosition equals MinYValue.
		/// </summary>
		internal void CheckBottom()
		{
			CBBottom.Checked = (Contour.YPosition == Contour.MinYValue());
			CBBottom.Enabled = !CBBottom.Checked;
		}
		
		internal void DoCreateAutoLevels()
		{
			if (Contour.AutomaticLevels)
			{
				Contour.CreateAutoLevels();
			}
		}
		
		/// <summary>
		/// No range check is made here. SetLevel disables the level controls whenever
		/// UDLevel.Position is not below Levels.Count.
		/// </summary>
		internal TContourLevel Level()
		{
			TContourLevel tmp;
			tmp = Contour.Levels[UDLevel.Position];
			return tmp;
		}
		
		/// <summary>
		/// Saves CreatingForm and raises it so that filling the controls writes nothing back, then
		/// restores it at the end. With 3 levels and position 3, Has is false: the level controls
		/// are disabled and the pen button is unlinked.
		/// </summary>
		internal void SetLevel()
		{
			bool tmpCreatingForm;
			bool Has;
			TContourLevel ALevel;
			TColor AColor;
			tmpCreatingForm = CreatingForm;
			CreatingForm = true;
			Has = Contour.Levels.Count>UDLevel.Position;
			TeeProcs.Units.TeeProcs.EnableControls(Has, new TControl[] {ELevel, UDLevel, EValue, BLevelPen, cbDefaultPen, SHColor, SBLevel, CBEmpty});
			if (Has)
			{
				ALevel = Level();
				AColor = VisualColor();
				SHColor.Brush.Color = AColor;
				CBEmpty.Checked = (AColor == Graphics.clNone);
				// Shows at most three decimals, so 12.34567 is displayed as 12.346.
				EValue.Text = SysUtils.FormatFloat("0.###", ALevel.UpToValue);
				cbDefaultPen.Checked = ALevel.DefaultPen();
				BLevelPen.Enabled = !ALevel.DefaultPen();
				if (BLevelPen.Enabled)
				{
					BLevelPen.LinkPen(ALevel.Pen);
				}
				else
				{
					BLevelPen.LinkPen(null);
				}

				// Keeps the scroll bar on the same level as the up-down.
				SBLevel.Position = (int)UDLevel.Position;
			}
			else
			{
				BLevelPen.LinkPen(null);
			}

			CreatingForm = tmpCreatingForm;
		}
		
		/// <summary>
		/// clDefault becomes the chart's default colour for the selected level index, or white when
		/// the series has no chart. Any other colour, clNone included, is returned as it is.
		/// </summary>
		internal TColor VisualColor()
		{
			TColor AColor;
			AColor = Level().Color;
			if (AColor == Graphics.clDefault)
			{
				if (Contour.ParentChart!=null)
				{
					AColor = Contour.ParentChart.GetDefaultColor(UDLevel.Position);
				}
				else
				{
					AColor = Graphics.clWhite;
				}
			}

			return AColor;
		}

		/// <summary>
		/// Forces the TeeContourEdit unit's class constructor to run before this form type is first
		/// used.
		/// </summary>
		static TContourSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeContourEdit.Units.TeeContourEdit).TypeHandle);
		}
		public TContourSeriesEditor(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		
		/// <summary>
		/// CreateNew-style constructor that passes its arguments on to the base form.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
        public TContourSeriesEditor(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, TCustomForm.CreateOptions a = 0)
            : base (AOwner,Dummy, a)
		{
		}
	}
}
