/*
 * Dialog that edits a Gantt series. FormShow takes the series from Tag, fills the controls and
 * links the pen and color buttons, and the change handlers write each control back to TheSeries,
 * which is set only in FormShow. A pointer editor is embedded once into the parent and freed with
 * this form.
 */
namespace TeeGanttEdi
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeCanvas;
	using GanttCh;
	using TeePoEdi;
	using TeeBrushDlg;
	using TeePenDlg;

	[TUnitNameAttribute("TeeGanttEdi")]
	public partial class TGanttSeriesEditor : Borland.Vcl.TForm
	{
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit SEPointVertSize;
		public TButtonPen BConnLines;
		public Borland.Vcl.TUpDown UDPointVertSize;
		public Borland.Vcl.TGroupBox GPLine;
		public TButtonColor BColor;
		public Borland.Vcl.TCheckBox CBColorEach;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit Edit1;
		public Borland.Vcl.TUpDown UpDown1;
		internal Borland.Vcl.TCustomForm PointerForm;
		public void FormShow(System.Object Sender)
		{
			TheSeries = Tag as TGanttSeries;
			if (TheSeries != null)
			{
				TGanttSeries gs = TheSeries;
				UDPointVertSize.Position = (short)gs.Pointer.VertSize;
				CBColorEach.Checked = gs.ColorEachPoint;
				// Transparency is narrowed to a byte before it becomes an up-down position.
				// Edit1Change narrows the position back through a byte the same way.
				UpDown1.Position = (short)((byte)gs.Transparency);
				BConnLines.LinkPen(gs.ConnectingPen);
				BColor.LinkProperty(TheSeries, "SeriesColor");
				RefreshShape();
				// Created only on the first show, so later shows reuse the same embedded pointer
				// editor. Its size options are hidden because this form keeps its own vertical
				// size edit.
				if (PointerForm == null)
				{
					PointerForm = TeePoEdi.Units.TeePoEdi.TeeInsertPointerForm(Parent, TheSeries.Pointer, TeeConst.Units.TeeConst.TeeMsg_GalleryGantt);
					((TSeriesPointerEditor)PointerForm).HideSizeOptions();
				}
			}
		}

		public void SEPointVertSizeChange(System.Object Sender)
		{
			if (Showing)
			{
				TheSeries.Pointer.VertSize = UDPointVertSize.Position;
			}
		}

		public void CBColorEachClick(System.Object Sender)
		{
			TheSeries.ColorEachPoint = CBColorEach.Checked;
			RefreshShape();
		}

		public void BColorClick(System.Object Sender)
		{
			// Picking a single color switches per-point coloring off on the series.
			TheSeries.ColorEachPoint = false;
		}

		public void FormCreate(System.Object Sender)
		{
			BorderStyle = TFormBorderStyle.bsDialog;
		}

		public void Edit1Change(System.Object Sender)
		{
			if (Showing)
			{
				TheSeries.Transparency = (TTeeTransparency)(byte)UpDown1.Position;
			}
		}

		public void FormDestroy(System.Object Sender)
		{
			// FreeAndNil takes an object by ref, so the field goes through a temporary and is read
			// back from it, which leaves PointerForm null.
			object TempAuxVar = PointerForm; Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempAuxVar); PointerForm = TempAuxVar as TCustomForm;
		}

		internal void RefreshShape()
		{
			// The single-color button is usable only while per-point coloring is off.
			BColor.Enabled = !TheSeries.ColorEachPoint;
		}

		public TGanttSeriesEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TGanttSeriesEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}

		static TGanttSeriesEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGanttEdi.Units.TeeGanttEdi).TypeHandle);
		}
	}
}
