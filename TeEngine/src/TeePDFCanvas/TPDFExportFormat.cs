/*
 * Exports a chart panel as PDF by swapping the panel's canvas for a PDF canvas and redrawing the
 * panel into it. PDFPage draws into a new page's chart object, ChartObject draws into a new
 * standalone chart object, and SaveToStream writes the page that PDFPage builds. Both drawing
 * methods switch repainting off first, then restore the canvas and repainting in finally blocks
 * even when drawing throws.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using TeCanvas;
using TeeConst;
using TeeConst.Units;
using TeeExport;
using TeePDFCanvas.Units;

namespace TeePDFCanvas
{
	/// <summary>
	/// TPDFExportFormat class. 
	/// </summary>
	[TUnitName("TeePDFCanvas")]
	public class TPDFExportFormat : TTeeExportFormat
	{
		protected internal override void DoCopyToClipboard()
		{
		}

		public override string Description()
		{
			string Result;

			Result = TeeConst.Units.TeeConst.TeeMsg_AsPDF;
			return Result;
		}

		public override string FileExtension()
		{
			string Result;

			Result = "pdf";
			return Result;
		}

		public override string FileFilter()
		{
			string Result;

			Result = TeeConst.Units.TeeConst.TeeMsg_PDFFilter;
			return Result;
		}

		public TTeePDFPage PDFPage()
		{
			// CheckSize runs before Width and Height are read for both the page size and the
			// drawing rectangle.
			CheckSize();
			TTeePDFPage Result = new TTeePDFPage();
			Panel.AutoRepaint = false;
			try
			{
				TCanvas3D OldCanvas;
				Borland.Vcl.TCanvas LocalCanvas;
				TeeProcs.TCustomTeePanel LocalPanel;
				OldCanvas = Panel.Canvas;
				Result.PageWidth = Width;
				Result.PageHeight = Height;
				// Drawing goes to a PDF canvas that writes into the page's chart object; the old
				// canvas is cleared first so the swap does not free it, and is put back in finally.
				Panel.InternalCanvas = null;
				Panel.Canvas = new TPDFCanvas(Result.ChartObject);
				// A panel not placed on any parent control is set to buffered display before
				// drawing.
				if (Panel.Parent == null)
				{
					Panel.BufferedDisplay = true;
				}
				try
				{
					LocalPanel = Panel;
					LocalCanvas = Panel.Canvas.ReferenceCanvas;
					Borland.Vcl.TRect LocalR;
					// The rectangle covers the whole export size; for example, 400 by 300 gives
					// Left 0, Top 0, Right 400, Bottom 300.
					LocalR.Left = 0;
					LocalR.Top = 0;
					LocalR.Bottom = Height;
					LocalR.Right = Width;
					LocalPanel.Draw(LocalCanvas, LocalR);
				}
				finally
				{
					Panel.Canvas = OldCanvas;
				}
			}
			finally
			{
				Panel.AutoRepaint = true;
			}
			return Result;
		}

		public TPDFChartObject ChartObject()
		{
			CheckSize();
			TPDFChartObject Result = new TPDFChartObject();
			Panel.AutoRepaint = false;
			try
			{
				TCanvas3D OldInternal;
				Borland.Vcl.TCanvas LocalCanvas;
				TeeProcs.TCustomTeePanel LocalPanel;
				// Unlike PDFPage, this saves the panel's internal canvas rather than its Canvas
				// property, and assigns that back in finally.
				OldInternal = Panel.InternalCanvas;
				Panel.InternalCanvas = null;
				Panel.Canvas = new TPDFCanvas(Result);
				if (Panel.Parent == null)
				{
					Panel.BufferedDisplay = true;
				}
				try
				{
					LocalPanel = Panel;
					LocalCanvas = Panel.Canvas.ReferenceCanvas;
					Borland.Vcl.TRect LocalR;
					LocalR.Left = 0;
					LocalR.Top = 0;
					LocalR.Bottom = Height;
					LocalR.Right = Width;
					LocalPanel.Draw(LocalCanvas, LocalR);
				}
				finally
				{
					Panel.Canvas = OldInternal;
				}
			}
			finally
			{
				Panel.AutoRepaint = true;
			}
			return Result;
		}

		public override TForm Options([DefaultParameterValue(true)] bool Check)
		{
			TForm result = null;
			return result;
		}

		public override void SaveToStream(TStream Stream)
		{
			// The page is freed after writing, even if writing throws, so only the stream keeps
			// the output.
			TTeePDFPage F = PDFPage();
			try
			{
				F.SaveToStream(Stream);
			}
			finally
			{
				F.Free();
			}
		}
	}
}
