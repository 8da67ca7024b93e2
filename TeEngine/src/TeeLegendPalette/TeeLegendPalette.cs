/*
 * Holds a chart subclass that passes invalidation to a parent panel, and the editor form for a
 * legend palette tool. FormShow fills the series list from two series classes and loads the tool's
 * pen, axis, flags, position, units, size and border into the controls. It then clears
 * CreatingForm. After that, most handlers write straight to the tool that LegendTool returns. The
 * Axes and Panel tabs are each built the first time they are opened.
 */
namespace TeeLegendPalette {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using TeePolarEditor;
	using TeEngine;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeCanvas;
	using TeeSurfa;
	using TeePolarGrid;
	using TeeProcs;
	using TeeEdiAxis;
	using Chart;
	using TeeEdiPane;
	using System.Runtime.InteropServices;
	using TeeLegendPalette;
	using TeeToolSeriesEdit;
	class TPaletteChart : TChart {
		/// <summary>
		/// Target for Invalidate. While it is null, invalidating this chart does nothing.
		/// </summary>
		internal TCustomAxisPanel IParent;
		/// <summary>
		/// Does not invalidate the chart itself; the request goes to IParent instead.
		/// </summary>
		public override void Invalidate() {
			if (IParent != null) {
				IParent.Invalidate();
			}
		}
		static TPaletteChart() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLegendPalette.Units.TeeLegendPalette).TypeHandle);
		}
		public TPaletteChart(Component AOwner) : base(AOwner) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeeLegendPalette")]
	public class TLegendPaletteEditor : TSeriesToolEditor {
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TTabSheet TabPanel;
		public TeePenDlg.TButtonPen ButtonPen1;
		public TRadioGroup RGAxis;
		public TCheckBox CBTransp;
		public TCheckBox CBSmooth;
		public TCheckBox CBVertical;
		public TTabSheet TabAxes;
		public TCheckBox CBInverted;
		public TTabSheet TabSheet4;
		public TLabel Label4;
		public TLabel Label5;
		public TLabel Label13;
		public TEdit ECustLeft;
		public TUpDown UDLeft;
		public TEdit ECustTop;
		public TUpDown UDTop;
		public TComboFlat CBUnits;
		public TTabSheet TabSheet5;
		public TLabel Label14;
		public TLabel Label15;
		public TEdit ECustWidth;
		public TEdit ECustHeight;
		public TUpDown UDWidth;
		public TUpDown UDHeight;
		public TeePenDlg.TButtonPen BBorder;
		internal TeeEdiAxis.TFormTeeAxis IAxes;
		internal TeeEdiPane.TFormTeePanel IPanel;
		/// <summary>
		/// True from FormCreate until the end of FormShow, so RGAxisClick ignores any click raised
		/// while the controls are being loaded.
		/// </summary>
		internal Boolean CreatingForm;
		public void FormShow(Object Sender) {
			base.FormShow(Sender);
			if (Tool != null) {
				TLegendPaletteTool P = LegendTool();
				FillSeries(CBSeries, TeeSurfa.TCustom3DPaletteSeries.wu.ckg, P.Series, true);
				FillSeries(CBSeries, TeePolarGrid.TPolarGridSeries.afo.csu, P.Series, false);
				ButtonPen1.LinkPen(P.Pen);
				RGAxis.ItemIndex = (byte)P.Axis;
				CBSmooth.Checked = P.Smooth;
				CBVertical.Checked = P.Vertical;
				// Transparent is shown as checked when the chart's color is clNone.
				CBTransp.Checked = P.Chart.Color == TColor.clNone;
				CBInverted.Checked = P.Inverted;
				// Combo index 0 stands for percent and index 1 for pixels, the same mapping that
				// CBUnitsChange uses.
				if (P.PositionUnits == TTeeUnits.muPercent) {
					CBUnits.ItemIndex = 0;
				}
				else {
					CBUnits.ItemIndex = 1;
				}
				UDLeft.Position = (short)P.Left;
				ECustLeft.Text = Borland.Vcl.Units.SysUtils.IntToStr(P.Left);
				UDTop.Position = (short)P.Top;
				ECustTop.Text = Borland.Vcl.Units.SysUtils.IntToStr(P.Top);
				UDWidth.Position = (short)P.Width;
				ECustWidth.Text = Borland.Vcl.Units.SysUtils.IntToStr(P.Width);
				UDHeight.Position = (short)P.Height;
				ECustHeight.Text = Borland.Vcl.Units.SysUtils.IntToStr(P.Height);
				BBorder.LinkPen(P.Border);
			}
			CreatingForm = false;
		}
		public void RGAxisClick(Object Sender) {
			if (!CreatingForm) {
				// The radio index is cast to the enum by ordinal, so the group's item order must
				// follow TLegendPaletteAxis.
				LegendTool().Axis = (TLegendPaletteAxis)(byte)RGAxis.ItemIndex;
			}
		}
		public void CBTranspClick(Object Sender) {
			LegendTool().Transparent = CBTransp.Checked;
		}
		public void CBSmoothClick(Object Sender) {
			LegendTool().Smooth = CBSmooth.Checked;
		}
		public void CBVerticalClick(Object Sender) {
			LegendTool().Vertical = CBVertical.Checked;
		}
		public void CBInvertedClick(Object Sender) {
			LegendTool().Inverted = CBInverted.Checked;
		}
		public void ECustLeftChange(Object Sender) {
			if (Showing) {
				LegendTool().Left = UDLeft.Position;
			}
		}
		public void ECustTopChange(Object Sender) {
			if (Showing) {
				LegendTool().Top = UDTop.Position;
			}
		}
		public void CBUnitsChange(Object Sender) {
			if (CBUnits.ItemIndex == 0) {
				LegendTool().PositionUnits = TTeeUnits.muPercent;
				// Percent positions are capped at 100, so a left of 250 becomes 100. Switching
				// back to pixels keeps the numbers as they are.
				if (UDLeft.Position > 100) {
					UDLeft.Position = 100;
				}
				if (UDTop.Position > 100) {
					UDTop.Position = 100;
				}
			}
			else {
				LegendTool().PositionUnits = TTeeUnits.muPixels;
			}
		}
		public void ECustWidthChange(Object Sender) {
			if (Showing) {
				LegendTool().Width = UDWidth.Position;
			}
		}
		public void ECustHeightChange(Object Sender) {
			if (Showing) {
				LegendTool().Height = UDHeight.Position;
			}
		}
		public void PageControl1Change(Object Sender) {
			if (Object.Equals(PageControl1.ActivePage, TabAxes)) {
				// No child controls means the axis editor is not built yet. It is created once,
				// for the palette chart's left axis, translated, and then kept.
				if (TabAxes.ControlCount == 0) {
					IAxes = new TFormTeeAxis(null, LegendTool().Chart.LeftAxis, default(TFormTeeAxis.AxisCreateOption));
					TeePenDlg.Units.TeePenDlg.AddFormTo(IAxes, TabAxes);
					TeeProcs.Units.TeeProcs.TeeTranslateControl(IAxes);
				}
			}
			else if (Object.Equals(PageControl1.ActivePage, TabPanel)) {
				// Same rule as the axes tab: the panel editor is inserted on the first visit only.
				if (TabPanel.ControlCount == 0) {
					IPanel = TFormTeePanel.InsertAt(TFormTeePanel.FormTeePanelClass.cie, null, TabPanel, LegendTool().Chart);
				}
			}
		}
		public void FormCreate(Object Sender) {
			base.FormCreate(Sender);
			CreatingForm = true;
		}
		internal TLegendPaletteTool LegendTool() {
			// Null when Tool is missing or is of another type.
			TLegendPaletteTool Result = Tool as TLegendPaletteTool;
			return Result;
		}
		static TLegendPaletteEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLegendPalette.Units.TeeLegendPalette).TypeHandle);
		}
		public TLegendPaletteEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TLegendPaletteEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
	}
} // TeeLegendPalette
