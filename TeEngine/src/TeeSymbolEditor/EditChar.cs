/*
 * Three editor forms tie their controls to chart objects: TSymbolEditor edits a legend symbol,
 * TFormTeeLegend edits a chart legend and its title, and TFormTeePanel edits a panel's bevels,
 * borders, margins and colour. Each form loads the object's properties into its controls when
 * shown. Most change and click handlers then write a control's value straight back to the object.
 * The legend form embeds a symbol editor in its Symbol tab and shape editors for the legend and
 * its title. The panel form builds its gradient, shadow and image editors when an empty tab is
 * opened. The CreatingForm, Showing and Changing checks keep handlers from writing back while the
 * code itself is filling controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using TeCanvas;
using TeCommon;
using TeCommon.Units;
using TeeBackImage.Units;
using TeeBrushDlg.Units;
using TeeBrushEditor.Units;
using TeeCustomShapeEditor.Units;
using TeeEdiGrad.Units;
using TeeFunction.Units;
using TeeFunctionEditor.Units;
using TeeListEditor.Units;
using TeePenDlg.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeShadowEditor.Units;

namespace TeeSymbolEditor
{
	[Borland.Delphi.TUnitName("TeeSymbolEditor")]
	public partial class TSymbolEditor : TForm
	{
		public TLabel L11;
		public TLabel Label2;
		public TLabel Label3;
		public TEdit SEColWi;
		public TUpDown UDColWi;
		public TeCanvas.TComboFlat CBColWUnits;
		public TeCanvas.TComboFlat CBSymbolPos;
		public TCheckBox CBContinuous;
		public TCheckBox CBVisible;
		public TCheckBox CBSymPen;
		public TeePenDlg.TButtonPen BSymPen;
		public TCheckBox CBSquared;
		public TeeEdiGrad.TButtonGradient BSymGradient;
		public TButton Button1;
		/// <summary>
		/// True from FormCreate until FormShow has loaded the symbol. SEColWiChange checks it, so
		/// setting UDColWi.Position inside RefreshSymbol does not write the width back to the
		/// symbol.
		/// </summary>
		internal bool CreatingForm;
		public void CBVisibleClick(Object Sender)
		{
			Symbol.Visible = CBVisible.Checked;
		}

		/// <summary>
		/// RefreshSymbol runs before CreatingForm is cleared, so the guarded handlers ignore
		/// control updates made while loading. The symbol is read from Tag; a Tag that is not a
		/// TLegendSymbol gives null, and RefreshSymbol then leaves the controls unchanged.
		/// </summary>
		public void FormShow(Object Sender)
		{
			RefreshSymbol(this.Tag as Chart.TLegendSymbol);
			CreatingForm = false;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}

		public void SEColWiChange(Object Sender)
		{
			if (!CreatingForm)
				Symbol.Width = UDColWi.Position;
		}

		/// <summary>
		/// Item 0 maps to percent units and any other item to pixels; RefreshSymbol uses the same
		/// order when it reads the units back into the combo.
		/// </summary>
		public void CBColWUnitsChange(Object Sender)
		{
			if (CBColWUnits.ItemIndex == 0)
				Symbol.WidthUnits = Chart.TLegendSymbolSize.lcsPercent;
			else
				Symbol.WidthUnits = Chart.TLegendSymbolSize.lcsPixels;
		}

		public void CBSymbolPosChange(Object Sender)
		{
			if (CBSymbolPos.ItemIndex == 0)
				Symbol.Position = Chart.TLegendSymbolPosition.spLeft;
			else
				Symbol.Position = Chart.TLegendSymbolPosition.spRight;
		}

		public void CBContinuousClick(Object Sender)
		{
			Symbol.Continuous = CBContinuous.Checked;
		}

		/// <summary>
		/// The pen button is enabled only while DefaultPen is false; RefreshSymbol applies the same
		/// rule when loading.
		/// </summary>
		public void CBSymPenClick(Object Sender)
		{
			Symbol.DefaultPen = CBSymPen.Checked;
			BSymPen.Enabled = !CBSymPen.Checked;
		}

		/// <summary>
		/// EnableWidthControls runs after Squared is stored because it reads the symbol's Squared
		/// value, not the check box.
		/// </summary>
		public void CBSquaredClick(Object Sender)
		{
			Symbol.Squared = CBSquared.Checked;
			EnableWidthControls();
		}

		public void FormCreate(Object Sender)
		{
			CreatingForm = true;
		}

		public void Button1Click(Object Sender)
		{
			TeeShadowEditor.Units.TeeShadowEditor.EditTeeShadow(this, Symbol.Shadow);
		}

		/// <summary>
		/// Width edit and up-down are enabled only while the symbol is not squared.
		/// </summary>
		internal void EnableWidthControls()
		{
			TeeProcs.Units.TeeProcs.EnableControls(Symbol.Squared == false, new TControl[] { UDColWi, SEColWi });
		}

		/// <summary>
		/// Stores the symbol first so later handlers edit it; a null symbol is stored but no
		/// control is touched. Width is cast to short for the up-down, and any non-zero units or
		/// position value maps to combo item 1.
		/// </summary>
		public void RefreshSymbol(Chart.TLegendSymbol ASymbol)
		{
			Symbol = ASymbol;

			if (Symbol != null)
			{
				Chart.TLegendSymbol tempWith = Symbol;
				UDColWi.Position = (short)tempWith.Width;

				if (tempWith.WidthUnits == 0)
					CBColWUnits.ItemIndex = 0;
				else
					CBColWUnits.ItemIndex = 1;

				if (tempWith.Position == 0)
					CBSymbolPos.ItemIndex = 0;
				else
					CBSymbolPos.ItemIndex = 1;

				CBContinuous.Checked = tempWith.Continuous;
				CBSquared.Checked = tempWith.Squared;
				CBVisible.Checked = tempWith.Visible;
				CBSymPen.Checked = tempWith.DefaultPen;
				BSymPen.LinkPen(tempWith.Pen);
				BSymPen.Enabled = !tempWith.DefaultPen;
				BSymGradient.Gradient = tempWith.Gradient;
				BSymGradient.OnlyStart = true;
			}
		}

		public TSymbolEditor(Component AOwner)
			: base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TSymbolEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] [System.Runtime.InteropServices.Optional] TCustomForm.CreateOptions Mode)
			: base(AOwner, Dummy, Mode)
		{
		}
	}
}

namespace TeeEdiLege
{
	[Borland.Delphi.TUnitName("TeeEdiLege")]
	public partial class TFormTeeLegend : TForm
	{
		public enum LegendCreateMode : byte
		{
			Default = 0
		}

		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TLabel L12;
		public TLabel L7;
		public TCheckBox CBShow;
		public TCheckBox CBInverted;
		public TeCanvas.TComboFlat CBLegendStyle;
		public TeCanvas.TComboFlat CBLegStyle;
		public TeePenDlg.TButtonPen BDivLines;
		public TTabSheet TabSymbol;
		public TTabSheet TabSheet3;
		public TCheckBox CBResizeChart;
		public TLabel L10;
		public TEdit SETopPos;
		public TUpDown UDTopPos;
		public TLabel L1;
		public TEdit SEMargin;
		public TUpDown UDMargin;
		public TRadioGroup RGPosition;
		public TGroupBox GroupBox1;
		public TLabel Label4;
		public TEdit ECustLeft;
		public TUpDown UDLeft;
		public TLabel Label5;
		public TEdit ECustTop;
		public TUpDown UDTop;
		public TLabel Label1;
		public TEdit EVertSpacing;
		public TUpDown UDVertSpacing;
		public TCheckBox CBCustPos;
		public TCheckBox CBFontColor;
		public TeCanvas.TComboFlat CBCheckBoxes;
		public TTabSheet TabTitle;
		public TPageControl PageControl2;
		public TTabSheet TabSheet4;
		public TLabel Label6;
		public TMemo MemoText;
		public TLabel Label7;
		public TeCanvas.TComboFlat CBTextAlign;
		public TCheckBox CBTitleVisible;
		public TCheckBox CBPosPercent;
		public TButton Button1;
		internal bool CreatingForm;
		internal TeeCustomShapeEditor.TFormTeeShape ITeeObject;
		internal TeeCustomShapeEditor.TFormTeeShape ITitleObject;

		/// <summary>
		/// A vertical legend keeps this margin in HorizMargin and a horizontal one in VertMargin;
		/// EnableMarginControls reads from the same field when loading.
		/// </summary>
		public void SEMarginChange(Object Sender)
		{
			if (!CreatingForm)
			{
				Chart.TChartLegend tempWith = FLegend;

				if (tempWith.Vertical)
					tempWith.HorizMargin = UDMargin.Position;
				else
					tempWith.VertMargin = UDMargin.Position;
			}
		}

		/// <summary>
		/// The combo index is cast straight to the enum, so the items must follow the TLegendStyle
		/// order; CBLegStyleChange and RGPositionClick rely on the same rule.
		/// </summary>
		public void CBLegendStyleChange(Object Sender)
		{
			FLegend.LegendStyle = (Chart.TLegendStyle)(byte)CBLegendStyle.ItemIndex;
		}

		public void SETopPosChange(Object Sender)
		{
			if (!CreatingForm) FLegend.TopPos = UDTopPos.Position;
		}

		public void CBLegStyleChange(Object Sender)
		{
			FLegend.TextStyle = (TeEngine.TLegendTextStyle)(byte)CBLegStyle.ItemIndex;
		}

		public void CBShowClick(Object Sender)
		{
			FLegend.Visible = CBShow.Checked;
		}

		public void CBResizeChartClick(Object Sender)
		{
			FLegend.ResizeChart = CBResizeChart.Checked;
		}

		public void CBInvertedClick(Object Sender)
		{
			FLegend.Inverted = CBInverted.Checked;
		}

		/// <summary>
		/// All controls are filled while CreatingForm is still true from the constructor or
		/// FormCreate, so guarded handlers such as SETopPosChange and MemoTextChange do not write
		/// the values back. CreatingForm is cleared only at the end, even when no legend is set.
		/// </summary>
		public void FormShow(Object Sender)
		{
			if (FLegend != null)
			{
				Chart.TChartLegend tempWith = FLegend;
				UDTopPos.Position = (short)tempWith.TopPos;
				CBCustPos.Checked = tempWith.CustomPosition;
				CBPosPercent.Checked = tempWith.PositionUnits == TeeProcs.TTeeUnits.muPercent;
				SetLeftTop();
				CBFontColor.Checked = tempWith.FontSeriesColor;
				CBResizeChart.Checked = tempWith.ResizeChart;
				CBLegendStyle.ItemIndex = (sbyte)tempWith.LegendStyle;
				CBLegStyle.ItemIndex = (sbyte)tempWith.TextStyle;
				CBShow.Checked = tempWith.Visible;
				CBInverted.Checked = tempWith.Inverted;

				// Combo items: 0 means no check boxes, 1 check style, 2 radio style;
				// CBCheckBoxesChange uses the same mapping.
				if (tempWith.CheckBoxes)
				{
					if (tempWith.CheckBoxesStyle == Chart.TCheckBoxesStyle.cbsCheck)
						CBCheckBoxes.ItemIndex = 1;
					else
						CBCheckBoxes.ItemIndex = 2;
				}
				else
					CBCheckBoxes.ItemIndex = 0;

				RGPosition.ItemIndex = (int)tempWith.Alignment;
				UDVertSpacing.Position = (short)tempWith.VertSpacing;
				BDivLines.LinkPen(tempWith.DividingLines);
				EnableMarginControls();
				EnableCustomPosition();
				// Each time the form is shown, a new symbol editor is embedded in the Symbol tab
				// and given the legend's symbol.
				TeePenDlg.Units.TeePenDlg.AddFormTo(new TeeSymbolEditor.TSymbolEditor(this), TabSymbol, tempWith.Symbol);
				MemoText.Lines.Text = tempWith.Title.Text.Text;

				// Left alignment maps to item 0, center to 1 and any other alignment to 2,
				// matching CBTextAlignChange.
				if (tempWith.Title.TextAlignment == TAlignment.taLeftJustify)
					CBTextAlign.ItemIndex = 0;
				else if (tempWith.Title.TextAlignment == TAlignment.taCenter)
					CBTextAlign.ItemIndex = 1;
				else
					CBTextAlign.ItemIndex = 2;

				CBTitleVisible.Checked = tempWith.Title.Visible;
				// ITeeObject and ITitleObject are created in SetLegend together with FLegend.
				ITeeObject.RefreshControls(FLegend);
				ITitleObject.RefreshControls(FLegend.Title);
			}

			CreatingForm = false;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}

		public void FormCreate(Object Sender)
		{
			CreatingForm = true;
			PageControl1.ActivePage = TabSheet1;
		}

		/// <summary>
		/// Ignored while the form is being filled or when no legend is set.
		/// </summary>
		public void EVertSpacingChange(Object Sender)
		{
			if (!CreatingForm && null != FLegend)
				FLegend.VertSpacing = UDVertSpacing.Position;
		}

		public void RGPositionClick(Object Sender)
		{
			FLegend.Alignment = (Chart.TLegendAlignment)(byte)RGPosition.ItemIndex;
		}

		/// <summary>
		/// Writes only when CanChangePos allows it. The up-down value goes to LeftPercent when the
		/// legend's units are percent, otherwise to Left; so 25 is stored as 25 percent in one mode
		/// and 25 pixels in the other.
		/// </summary>
		public void ECustLeftChange(Object Sender)
		{
			if (CanChangePos())
				if (FLegend.PositionUnits == TeeProcs.TTeeUnits.muPercent)
					FLegend.LeftPercent = UDLeft.Position;
				else
					FLegend.Left = UDLeft.Position;
		}

		public void ECustTopChange(Object Sender)
		{
			if (CanChangePos())
				if (FLegend.PositionUnits == TeeProcs.TTeeUnits.muPercent)
					FLegend.TopPercent = UDTop.Position;
				else
					FLegend.Top = UDTop.Position;
		}

		/// <summary>
		/// Turning on a custom position also turns off ResizeChart, on the legend and in its check
		/// box. EnableCustomPosition then reloads the coordinates and switches which controls are
		/// enabled.
		/// </summary>
		public void CBCustPosClick(Object Sender)
		{
			FLegend.CustomPosition = CBCustPos.Checked;

			if (FLegend.CustomPosition)
			{
				FLegend.ResizeChart = false;
				CBResizeChart.Checked = false;
			}

			EnableCustomPosition();
		}

		public void CBFontColorClick(Object Sender)
		{
			FLegend.FontSeriesColor = CBFontColor.Checked;
		}

		/// <summary>
		/// Index 0 turns check boxes off; 1 selects check style, and 2 or any higher index selects
		/// radio style. When check boxes are off, the style is left as it was.
		/// </summary>
		public void CBCheckBoxesChange(Object Sender)
		{
			FLegend.CheckBoxes = CBCheckBoxes.ItemIndex > 0;

			if (FLegend.CheckBoxes)
				if (CBCheckBoxes.ItemIndex == 1)
					FLegend.CheckBoxesStyle = Chart.TCheckBoxesStyle.cbsCheck;
				else
					FLegend.CheckBoxesStyle = Chart.TCheckBoxesStyle.cbsRadio;
		}

		public void CBTitleVisibleClick(Object Sender)
		{
			FLegend.Title.Visible = CBTitleVisible.Checked;
		}

		public void CBTextAlignChange(Object Sender)
		{
			switch (CBTextAlign.ItemIndex)
			{
				case 0:
					FLegend.Title.TextAlignment = TAlignment.taLeftJustify;

					break;

				case 1:
					FLegend.Title.TextAlignment = TAlignment.taCenter;

					break;

				default:
					FLegend.Title.TextAlignment = TAlignment.taRightJustify;

					break;
			}
		}

		/// <summary>
		/// Guarded so that filling MemoText in FormShow does not write back to the title.
		/// </summary>
		public void MemoTextChange(Object Sender)
		{
			if (!CreatingForm)
				FLegend.Title.Text.Text = TeeProcs.Units.TeeProcs.ReplaceChar(MemoText.Lines.Text, '\n', '\0');
		}

		/// <summary>
		/// After switching units, SetLeftTop reloads both up-downs from the legend's fields for the
		/// new units; stored coordinates are not converted here.
		/// </summary>
		public void CBPosPercentClick(Object Sender)
		{
			if (CBPosPercent.Checked)
				FLegend.PositionUnits = TeeProcs.TTeeUnits.muPercent;
			else
				FLegend.PositionUnits = TeeProcs.TTeeUnits.muPixels;

			SetLeftTop();
		}

		/// <summary>
		/// Forwards the tab change to the embedded legend shape editor once SetLegend has created
		/// it.
		/// </summary>
		public void PageControl1Change(Object Sender)
		{
			if (ITeeObject != null)
				ITeeObject.PC1Change(Sender);
		}

		public void PageControl2Change(Object Sender)
		{
			if (ITitleObject != null)
				ITitleObject.PC1Change(Sender);
		}

		/// <summary>
		/// Opens the strings editor on the memo's lines rather than on the title text directly.
		/// </summary>
		public void Button1Click(Object Sender)
		{
			TeeStringsEditor.Units.TeeStringsEditor.TeeEditStrings(this, MemoText.Lines, false);
		}

		/// <summary>
		/// Custom coordinates are written only after loading has finished and while the legend uses
		/// a custom position.
		/// </summary>
		internal bool CanChangePos()
		{
			return CreatingForm == false && FLegend.CustomPosition;
		}

		/// <summary>
		/// Saves CreatingForm and forces it true while SetLeftTop moves the up-downs, so
		/// CanChangePos is false and the custom left and top handlers do not write back; the saved
		/// value is then restored. The coordinate controls are enabled only with a custom position,
		/// and the resize, margin and top position controls only without one.
		/// </summary>
		internal void EnableCustomPosition()
		{
			bool t1 = CreatingForm;
			CreatingForm = true;
			SetLeftTop();
			bool c = FLegend.CustomPosition;
			ECustLeft.Enabled = c;
			ECustTop.Enabled = c;
			UDLeft.Enabled = c;
			UDTop.Enabled = c;
			CBPosPercent.Enabled = c;
			CBResizeChart.Enabled = !(c);
			UDMargin.Enabled = !(c);
			SEMargin.Enabled = !(c);
			SETopPos.Enabled = !(c);
			UDTopPos.Enabled = !(c);
			CreatingForm = t1;
		}

		internal void EnableMarginControls()
		{
			Chart.TChartLegend tempWith = FLegend;

			if (tempWith.Vertical)
				UDMargin.Position = (short)tempWith.HorizMargin;
			else
				UDMargin.Position = (short)tempWith.VertMargin;
		}

		/// <summary>
		/// Loads left and top from the percent fields when the legend's units are percent,
		/// otherwise from the pixel fields, cast to short for the up-downs.
		/// </summary>
		internal void SetLeftTop()
		{
			if (FLegend.PositionUnits == TeeProcs.TTeeUnits.muPercent)
				UDLeft.Position = (short)FLegend.LeftPercent;
			else
				UDLeft.Position = (short)FLegend.Left;

			if (FLegend.PositionUnits == TeeProcs.TTeeUnits.muPercent)
				UDTop.Position = (short)FLegend.TopPercent;
			else
				UDTop.Position = (short)FLegend.Top;
		}

		/// <summary>
		/// CreatingForm starts true, so handlers fired while the form is built and filled are
		/// ignored until FormShow ends.
		/// </summary>
		public TFormTeeLegend(Component Owner)
			: base(Owner)
		{
			CreatingForm = true;
		}

		/// <summary>
		/// CreatingForm is set before the legend is assigned, so it is already true when SetLegend
		/// inserts the shape editors.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreateLegend")]
		public TFormTeeLegend(Component Owner, Chart.TChartLegend ALegend, [System.Runtime.InteropServices.DefaultParameterValue(TFormTeeLegend.LegendCreateMode.Default)] [System.Runtime.InteropServices.Optional] TFormTeeLegend.LegendCreateMode Mode)
			: base(Owner)
		{
			CreatingForm = true;
			Legend = ALegend;
		}

		[System.ComponentModel.Browsable(false)]
		public Chart.TChartLegend Legend
		{
			get
			{
				Chart.TChartLegend result = FLegend;

				return result;
			}
			set
			{
				SetLegend(value);
			}
		}

		/// <summary>
		/// Stores the legend, then inserts one shape editor into PageControl1 for the legend and
		/// one into PageControl2 for its title. Each assignment to Legend calls InsertTeeObjectForm
		/// again.
		/// </summary>
		internal void SetLegend(Chart.TChartLegend Value)
		{
			FLegend = Value;
			ITeeObject = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl1, FLegend);
			ITitleObject = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl2, FLegend.Title);
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TFormTeeLegend(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] [System.Runtime.InteropServices.Optional] TCustomForm.CreateOptions Mode)
			: base(AOwner, Dummy, Mode)
		{
		}
	}
}

namespace TeeEdiPane
{
	[Borland.Delphi.TUnitName("TeeEdiPane")]
	public partial class TFormTeePanel : TForm
	{
		public enum PanelCreateMode : byte
		{
			Default = 0
		}

		public TPageControl PageControl1;
		public TTabSheet TabBack;
		public TTabSheet TabBorders;
		public TTabSheet TabGradient;
		public TLabel L19;
		public TLabel L2;
		public TEdit SEPanelBor;
		public TEdit SEPanelWi;
		public TUpDown UDPanelWi;
		public TUpDown UDPanelBor;
		public TeCanvas.TButtonColor BPanelColor;
		public TTabSheet TabShadow;
		public TCheckBox CBColorDef;
		public TLabel Label1;
		public TEdit ERound;
		public TUpDown UDRound;
		public TeCanvas.TComboFlat CBInner;
		public TLabel Label2;
		public TLabel Label3;
		public TeCanvas.TComboFlat CBOuter;
		public TeePenDlg.TButtonPen BBorder;
		public TTabSheet TabImage;
		public TCheckBox CBImageInside;
		public TTabSheet TabSheet1;
		public TGroupBox GBMargins;
		public TLabel Label5;
		public TEdit SETopMa;
		public TEdit SELeftMa;
		public TEdit SEBotMa;
		public TEdit SERightMa;
		public TUpDown UDTopMa;
		public TUpDown UDRightMa;
		public TUpDown UDLeftMa;
		public TUpDown UDBotMa;
		public TeCanvas.TComboFlat CBMarUnits;
		/// <summary>
		/// Raised by CheckColorDef while it sets CBColorDef.Checked, so CBColorDefClick ignores
		/// that change made by code.
		/// </summary>
		internal bool Changing;
		/// <summary>
		/// Null until the gradient tab is first opened with no controls on it.
		/// </summary>
		internal TeeEdiGrad.TTeeGradientEditor FGradientEditor;
		public TeeProcs.TCustomTeePanelExtended ThePanel;

		/// <summary>
		/// Writes only while the form is showing, and assigns BevelWidth only when the up-down
		/// value differs from it; SEPanelBorChange follows the same pattern for BorderWidth.
		/// </summary>
		public void SEPanelWiChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;

				if ((int)tempWith.BevelWidth != UDPanelWi.Position)
					tempWith.BevelWidth = (TBevelWidth)UDPanelWi.Position;
			}
		}

		public void FormShow(Object Sender)
		{
			if (ThePanel != null)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;
				CBInner.ItemIndex = (sbyte)tempWith.BevelInner;
				CBOuter.ItemIndex = (sbyte)tempWith.BevelOuter;
				BBorder.LinkPen(tempWith.Border);
				UDRound.Position = (short)tempWith.BorderRound;
				UDPanelWi.Position = (short)(int)tempWith.BevelWidth;
				UDPanelBor.Position = (short)(int)tempWith.BorderWidth;
				CBImageInside.Checked = tempWith.BackImage.Inside;
				// Ranges are set for the panel's margin units before the positions are loaded, so
				// a pixel margin below 0 or above 100 is not clamped to the default 0 to 100 range.
				AdjustMarginMinMax();
				UDTopMa.Position = (short)tempWith.MarginTop;
				UDLeftMa.Position = (short)tempWith.MarginLeft;
				UDBotMa.Position = (short)tempWith.MarginBottom;
				UDRightMa.Position = (short)tempWith.MarginRight;
				// The combo index is cast from the margin units enum, so its items follow the
				// TTeeUnits order; CBMarUnitsChange casts back the same way.
				CBMarUnits.ItemIndex = (sbyte)tempWith.MarginUnits;
				CheckColorDef();
				// The colour button is tied to the panel's Color property here; BPanelColorClick
				// relies on that link having changed the colour.
				BPanelColor.LinkProperty(ThePanel, "Color");

				if (FGradientEditor != null)
					FGradientEditor.Visible = true;

				PageControl1.ActivePage = TabBack;
			}
		}

		public void CBImageInsideClick(Object Sender)
		{
			ThePanel.BackImage.Inside = CBImageInside.Checked;
		}

		public void SEPanelBorChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;

				if ((int)tempWith.BorderWidth != UDPanelBor.Position)
					tempWith.BorderWidth = (TBorderWidth)UDPanelBor.Position;
			}
		}

		/// <summary>
		/// Repaints the panel and refreshes the default-colour box after the linked colour button
		/// has changed Color.
		/// </summary>
		public void BPanelColorClick(Object Sender)
		{
			ThePanel.Repaint();
			CheckColorDef();
		}

		public void FormCreate(Object Sender)
		{
			Align = TAlign.alClient;
		}

		/// <summary>
		/// Checking the box resets Color to clBtnFace. CheckColorDef then leaves the box checked
		/// and disabled, so it cannot be unchecked directly; it clears only when another colour is
		/// chosen.
		/// </summary>
		public void CBColorDefClick(Object Sender)
		{
			if (!Changing)
			{
				ThePanel.Color = TColor.clBtnFace;
				CheckColorDef();
				BPanelColor.Invalidate();
			}
		}

		public void ERoundChange(Object Sender)
		{
			if (Showing)
				ThePanel.BorderRound = UDRound.Position;
		}

		/// <summary>
		/// Compares first, so BevelInner is assigned only when the selected item differs; the item
		/// order follows TBevelCut. CBOuterChange does the same for BevelOuter.
		/// </summary>
		public void CBInnerChange(Object Sender)
		{
			if (ThePanel.BevelInner != (TBevelCut)(byte)CBInner.ItemIndex)
				ThePanel.BevelInner = (TBevelCut)(byte)CBInner.ItemIndex;
		}

		public void CBOuterChange(Object Sender)
		{
			if (ThePanel.BevelOuter != (TBevelCut)(byte)CBOuter.ItemIndex)
				ThePanel.BevelOuter = (TBevelCut)(byte)CBOuter.ItemIndex;
		}

		/// <summary>
		/// The units change before the ranges because SetMarginRange reads the panel's MarginUnits;
		/// existing margin values are not converted.
		/// </summary>
		public void CBMarUnitsChange(Object Sender)
		{
			ThePanel.MarginUnits = (TeeProcs.TTeeUnits)(byte)CBMarUnits.ItemIndex;
			AdjustMarginMinMax();
		}

		/// <summary>
		/// Each margin handler passes the opposite side's margin, so ChangeMargin can keep a
		/// percent pair under 100.
		/// </summary>
		public void SERightMaChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;
				tempWith.MarginRight = ChangeMargin(UDRightMa, tempWith.MarginRight, tempWith.MarginLeft);
			}
		}

		public void SETopMaChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;
				tempWith.MarginTop = ChangeMargin(UDTopMa, tempWith.MarginTop, tempWith.MarginBottom);
			}
		}

		public void SEBotMaChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;
				tempWith.MarginBottom = ChangeMargin(UDBotMa, tempWith.MarginBottom, tempWith.MarginTop);
			}
		}

		public void SELeftMaChange(Object Sender)
		{
			if (Showing)
			{
				TeeProcs.TCustomTeePanelExtended tempWith = ThePanel;
				tempWith.MarginLeft = ChangeMargin(UDLeftMa, tempWith.MarginLeft, tempWith.MarginRight);
			}
		}

		/// <summary>
		/// Each of the gradient, shadow and image tabs gets its editor built when it is opened with
		/// no controls on it; once controls exist, later visits build nothing.
		/// </summary>
		public void PageControl1Change(Object Sender)
		{
			if (PageControl1.ActivePage.ControlCount == 0)
			{
				if (Object.Equals(PageControl1.ActivePage, TabGradient))
				{
					FGradientEditor = new TeeEdiGrad.TTeeGradientEditor(null, ThePanel.Gradient, default(TeeEdiGrad.TTeeGradientEditor.CreateOption));
					TeePenDlg.Units.TeePenDlg.AddFormTo(FGradientEditor, TabGradient, ThePanel.Gradient);
				}
				else if (Object.Equals(PageControl1.ActivePage, TabShadow))
					TeeShadowEditor.Units.TeeShadowEditor.InsertTeeShadowEditor(TabShadow).RefreshControls(ThePanel.Shadow);
				else if (Object.Equals(PageControl1.ActivePage, TabImage))
					TeeBackImage.Units.TeeBackImage.InsertImageEditor(TabImage).RefreshControls(ThePanel.BackImage);
			}
		}

		internal void AdjustMarginMinMax()
		{
			SetMarginRange(this, UDTopMa);
			SetMarginRange(this, UDLeftMa);
			SetMarginRange(this, UDRightMa);
			SetMarginRange(this, UDBotMa);
		}

		/// <summary>
		/// Returns the new margin for one side. In pixel units any up-down value is accepted. In
		/// other units the value is accepted only if it plus OtherSide is below 100; otherwise the
		/// up-down is reset to APos and APos is returned. Example: left 30 and right raised to 75
		/// gives 105, so right stays as it was; right 60 gives 90 and is accepted. When the form is
		/// not showing, APos is returned.
		/// </summary>
		internal int ChangeMargin(TUpDown UpDown, int APos, int OtherSide)
		{
			int result = APos;

			if (Showing)
			{
				if (ThePanel.MarginUnits == TeeProcs.TTeeUnits.muPixels || UpDown.Position + OtherSide < 100)
					result = UpDown.Position;
				else
					UpDown.Position = (short)APos;
			}

			return result;
		}

		/// <summary>
		/// Changing is raised while Checked is set, so CBColorDefClick does not reset the colour.
		/// The box is disabled whenever the colour is already clBtnFace.
		/// </summary>
		internal void CheckColorDef()
		{
			Changing = true;
			CBColorDef.Checked = ThePanel.Color == TColor.clBtnFace;
			Changing = false;
			CBColorDef.Enabled = !(CBColorDef.Checked);
		}

		/// <summary>
		/// Stores the panel before any loading; FormShow later fills the controls from it and does
		/// nothing if it is null.
		/// </summary>
		[Borland.Delphi.TIdentifier("CreatePanel")]
		public TFormTeePanel(Component Owner, TeeProcs.TCustomTeePanelExtended APanel, [System.Runtime.InteropServices.DefaultParameterValue(TFormTeePanel.PanelCreateMode.Default)] [System.Runtime.InteropServices.Optional] TFormTeePanel.PanelCreateMode Mode)
			: base(Owner)
		{
			ThePanel = APanel;
			Changing = false;
			PageControl1.ActivePage = TabBack;
		}

		/// <summary>
		/// Creates a panel editor for APanel, aligns it to fill its parent, translates it and
		/// embeds it in AParent.
		/// </summary>
		[Borland.Delphi.TMethod(4)]
		public static TFormTeePanel InsertAt(TFormTeePanel.FormTeePanelClass Self, Component AOwner, TWinControl AParent, TeeProcs.TCustomTeePanelExtended APanel)
		{
			TFormTeePanel result = new TFormTeePanel(AOwner, APanel, TFormTeePanel.PanelCreateMode.Default);
			result.Align = TAlign.alClient;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(result);
			TeePenDlg.Units.TeePenDlg.AddFormTo(result, AParent);
			return result;
		}

		public TFormTeePanel(Component AOwner)
			: base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TFormTeePanel(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.Optional] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.CreateOptions))] [System.Runtime.InteropServices.Optional] TCustomForm.CreateOptions Mode)
			: base(AOwner, Dummy, Mode)
		{
		}

		/// <summary>
		/// Pixel margins range from -2000 to 2000; percent margins, and any other unit, range from
		/// 0 to 100.
		/// </summary>
		private static void SetMarginRange([In] TFormTeePanel Self, TUpDown Up)
		{
			if (Self.ThePanel.MarginUnits == TeeProcs.TTeeUnits.muPixels)
			{
				Up.Min = -(2000);
				Up.Max = 2000;
			}
			else
			{
				Up.Min = 0;
				Up.Max = 100;
			}
		}
	}
}
