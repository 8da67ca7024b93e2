/*
 * Edits a frame tool. FormShow takes the tool from Tag and loads its style, sizes, border pen and
 * color settings; each handler then writes its control back to the tool and repaints where needed.
 * The color tab works on the first TColorFilter in the frame's filter list. ColorFilter finds that
 * filter, CheckColorFilter syncs the check box and sliders to it, and the RGB slider handlers
 * write into it. Style 0 is the only style that enables picture browsing, and loading a picture
 * sets Style 0.
 */
namespace TeeFrameTool {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using TeeProcs;
	using TeCanvas;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeeFilters;
	using TeeBrushDlg;
	using TeeFiltersEditor;
	using TeeFrameTool;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("TeeFrameTool")]
	public partial class TFrameToolEditor : TForm {
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TLabel Label1;
		public TScrollBar SBSize;
		public TButton Button1;
		public TButton BBrowse;
		public TCheckBox CBResize;
		public TTabSheet TabSheet2;
		public TButton Button2;
		public TLabel Label2;
		public TScrollBar SBPasSize;
		public TLabel LSize;
		public TLabel LPasSize;
		public TComboFlat CBStyle;
		public TLabel Label3;
		public TeePenDlg.TButtonPen BBorder;
		public TTabSheet TabSheet3;
		public TCheckBox CBChangeColor;
		public TGroupBox GroupColors;
		public TScrollBar SBRed;
		public TScrollBar SBGreen;
		public TScrollBar SBBlue;
		public TLabel LRed;
		public TLabel LGreen;
		public TLabel LBlue;
		public void FormShow(Object Sender) {
			Tool = Tag as TFrameTool;
			if (Tool != null) {
				TFrameTool t = Tool;
				CBStyle.ItemIndex = t.Style;
				BBrowse.Enabled = t.Style == 0;
				SBSize.Position = t.Size;
				LSize.Caption = Borland.Vcl.Units.SysUtils.IntToStr(t.Size);
				SBPasSize.Position = t.Paspartou;
				LPasSize.Caption = Borland.Vcl.Units.SysUtils.IntToStr(t.Paspartou);
				BBorder.LinkPen(t.Pen);
				// Runs only once Tool is known, because ColorFilter reads Tool.Frame.
				CheckColorFilter();
			}
		}
		public void SBSizeChange(Object Sender) {
			Tool.Size = SBSize.Position;
			LSize.Caption = Borland.Vcl.Units.SysUtils.IntToStr(Tool.Size);
		}
		public void Button1Click(Object Sender) {
			// The dialog may have changed the filter list, so the color tab is re-synced whenever
			// the editor returns true.
			if (TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, Tool.Frame)) {
				Tool.Repaint();
				CheckColorFilter();
			}
		}
		public void BBrowseClick(Object Sender) {
			String FileName = TeeBrushDlg.Units.TeeBrushDlg.TeeGetPictureFileName(this);
			if (!String.IsNullOrEmpty(FileName)) {
				Tool.Frame.LoadFromFile(FileName);
				// Sets style 0, the only style for which BBrowse is enabled.
				Tool.Style = 0;
				Tool.Repaint();
			}
		}
		public void CBResizeClick(Object Sender) {
			Tool.ResizeChart = CBResize.Checked;
		}
		public void SBPasSizeChange(Object Sender) {
			Tool.Paspartou = SBPasSize.Position;
			LPasSize.Caption = Borland.Vcl.Units.SysUtils.IntToStr(Tool.Paspartou);
		}
		public void Button2Click(Object Sender) {
			TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Tool.Brush);
		}
		public void CBStyleChange(Object Sender) {
			BBrowse.Enabled = CBStyle.ItemIndex == 0;
			Tool.Style = CBStyle.ItemIndex;
		}
		public void SBRedChange(Object Sender) {
			// With no color filter, the slider still updates its label and repaints, but nothing
			// in the tool changes.
			TeeFilters.TColorFilter f = ColorFilter();
			if (f != null) {
				f.Red = SBRed.Position;
			}
			LRed.Caption = Borland.Vcl.Units.SysUtils.IntToStr(SBRed.Position);
			Tool.Repaint();
		}
		public void CBChangeColorClick(Object Sender) {
			SBRed.Enabled = CBChangeColor.Checked;
			SBGreen.Enabled = CBChangeColor.Checked;
			SBBlue.Enabled = CBChangeColor.Checked;
			// Adds a color filter only when the box is checked and none exists. CheckColorFilter
			// then loads the new filter's RGB values into the sliders.
			if (CBChangeColor.Checked && ColorFilter() == null) {
				Tool.Frame.Filters.Add(TeeFilters.TColorFilter.ColorFilterFactory.cah);
				CheckColorFilter();
			}
			// Unchecking leaves the filter in the list and only disables it.
			if (ColorFilter() != null) {
				ColorFilter().Enabled = CBChangeColor.Checked;
				Tool.Repaint();
			}
		}
		public void SBGreenChange(Object Sender) {
			TeeFilters.TColorFilter f = ColorFilter();
			if (f != null) {
				f.Green = SBGreen.Position;
			}
			LGreen.Caption = Borland.Vcl.Units.SysUtils.IntToStr(SBGreen.Position);
			Tool.Repaint();
		}
		public void SBBlueChange(Object Sender) {
			TeeFilters.TColorFilter f = ColorFilter();
			if (f != null) {
				f.Blue = SBBlue.Position;
			}
			LBlue.Caption = Borland.Vcl.Units.SysUtils.IntToStr(SBBlue.Position);
			Tool.Repaint();
		}
		internal void CheckColorFilter() {
			TeeFilters.TColorFilter f = ColorFilter();
			// Checked only when a color filter exists and is enabled. Otherwise the sliders are
			// disabled and shown at 0, 0, 0.
			CBChangeColor.Checked = f != null && f.Enabled;
			SBRed.Enabled = CBChangeColor.Checked;
			SBGreen.Enabled = CBChangeColor.Checked;
			SBBlue.Enabled = CBChangeColor.Checked;
			if (CBChangeColor.Checked) {
				SetRgbSliders(this, f.Red, f.Green, f.Blue);
			}
			else {
				SetRgbSliders(this, 0, 0, 0);
			}
		}
		/// <summary>
		/// Scans the frame's filters in order and returns the first TColorFilter, or null when the
		/// list is empty or holds none.
		/// </summary>
		internal TeeFilters.TColorFilter ColorFilter() {
			TFilterItems fl = Tool.Frame.Filters;
			for (int i = 0; i < fl.Count; i++) {
				TeeFilters.TColorFilter f = ((TCollection)fl).get_Items(i) as TeeFilters.TColorFilter;
				if (f != null) {
					return f;
				}
			}
			return null;
		}
		static TFrameToolEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFrameTool.Units.TeeFrameTool).TypeHandle);
		}
		public TFrameToolEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TFrameToolEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
		/// <summary>
		/// Static helper that takes the form explicitly. It sets each slider together with its
		/// label, so the shown number matches the position.
		/// </summary>
		private static void SetRgbSliders(TFrameToolEditor Self, int R, int G, int B) {
			Self.SBRed.Position = R;
			Self.LRed.Caption = Borland.Vcl.Units.SysUtils.IntToStr(R);
			Self.SBGreen.Position = G;
			Self.LGreen.Caption = Borland.Vcl.Units.SysUtils.IntToStr(G);
			Self.SBBlue.Position = B;
			Self.LBlue.Caption = Borland.Vcl.Units.SysUtils.IntToStr(B);
		}
	}
} // TeeFrameTool
