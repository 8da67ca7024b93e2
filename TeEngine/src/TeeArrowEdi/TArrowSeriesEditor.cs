/*
 * Dialog that edits an arrow series. FormShow takes the series from Tag, copies its settings into
 * the controls and links the pen and color buttons, and the change handlers then write each
 * control back to the series. Arrow is assigned only in FormShow, so the handlers that use it rely
 * on the form having been shown first.
 */
namespace TeeArrowEdi
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using System.Drawing;
	using TeeBrushDlg;
	using TeeProcs;
	using ArrowCha;
	using TeCanvas;
	using TeePenDlg;

	[TUnitNameAttribute("TeeArrowEdi")]
	public partial class TArrowSeriesEditor : Borland.Vcl.TForm
	{
		public TButtonPen BPen;
		public Borland.Vcl.TButton BBrush;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit SEArrowWidth;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit SEArrowHeight;
		public Borland.Vcl.TGroupBox GroupBox1;
		public Borland.Vcl.TCheckBox CBColorEach;
		public TButtonColor BArrowColor;
		public Borland.Vcl.TUpDown UDArrowWidth;
		public Borland.Vcl.TUpDown UDArrowHeight;
		public Borland.Vcl.TLabel Label3;
		public Borland.Vcl.TScrollBar SBPercent;
		public Borland.Vcl.TLabel LPercent;
		public void CBColorEachClick(System.Object Sender)
		{
			Arrow.ColorEachPoint = CBColorEach.Checked;
			BArrowColor.Enabled = !Arrow.ColorEachPoint;
			// Turning per-point coloring on disables the single-color button and overwrites the
			// pointer color with the fixed value below. Turning it off leaves the pointer color as
			// it is.
			if (Arrow.ColorEachPoint)
			{
				Arrow.Pointer.Color = (Borland.Vcl.TColor)(536870912);
			}
		}

		public void BBrushClick(System.Object Sender)
		{
			TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Arrow.Pointer.Brush);
		}

		public void SEArrowWidthChange(System.Object Sender)
		{
			// Guarded by Showing, so position changes raised while the form is not on screen are
			// not written into Arrow.
			if (Showing)
			{
				Arrow.ArrowWidth = UDArrowWidth.Position;
			}
		}

		public void SEArrowHeightChange(System.Object Sender)
		{
			if (Showing)
			{
				Arrow.ArrowHeight = UDArrowHeight.Position;
			}
		}

		public void FormShow(System.Object Sender)
		{
			Arrow = Tag as TArrowSeries;
			if (Arrow != null)
			{
				TArrowSeries a = Arrow;
				CBColorEach.Checked = a.ColorEachPoint;
				// Up-down positions are short, so the width and height are narrowed on the way in.
				UDArrowWidth.Position = (short)a.ArrowWidth;
				UDArrowHeight.Position = (short)a.ArrowHeight;
				SBPercent.Position = a.ArrowPercent;
				SetLPercent();
				BPen.LinkPen(a.Pointer.Pen);
				BArrowColor.LinkProperty(Arrow, "SeriesColor");
			}
		}

		public void FormCreate(System.Object Sender)
		{
			BorderStyle = TFormBorderStyle.bsDialog;
		}

		public void SBPercentChange(System.Object Sender)
		{
			if (Showing)
			{
				Arrow.ArrowPercent = SBPercent.Position;
				SetLPercent();
			}
		}

		internal void SetLPercent()
		{
			// Reads the percent back from the series, so the label shows the value the series
			// holds rather than the raw scrollbar position.
			LPercent.Caption = Borland.Vcl.Units.SysUtils.IntToStr(Arrow.ArrowPercent) + "%";
		}

		public TArrowSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TArrowSeriesEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}

		static TArrowSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeArrowEdi.Units.TeeArrowEdi).TypeHandle);
		}
	}
}
