/*
 * Edits and prints the page of a drawing form. ShowDialog(drawingForm) loads the workspace's paper
 * name, page bounds, orientation, grid spacing and units into the controls, and writes them back
 * only on OK. Choosing a named paper or an orientation fills in its size in millimetres, and
 * typing a size switches the paper to Custom; the UpdatingControls flag keeps these handlers from
 * setting each other off. RenderPage draws the page and its shapes into a bitmap at a borrowed
 * zoom, which Print and PrintPreview send to a printer or a preview.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Kernel.GDITCanvas.Printing;
using FENVITEC.IP.MontageModel;

namespace FENVITEC.IP.MontageBuilder.UI
{
	/// <summary>
	/// The page setup of a drawing form (paper, orientation, size, grid and units), and the
	/// printing of its page.
	/// </summary>
	public class TDocumentSettingsForm : Form
	{
		/// <summary>The longest side, in pixels, of the picture of a page that is printed.</summary>
		private const int PrintPixels = 3300;

		/// <summary>
		/// PaperNames and PaperSizes line up by index, with sizes as portrait width by height in
		/// mm; the last name, Custom, has no size, so PaperChanged leaves the numbers alone for it.
		/// </summary>
		private static readonly string[] PaperNames = { "ISO A0", "ISO A1", "ISO A2", "ISO A3", "ISO A4", "ISO A5", "Letter", "Legal", "Custom" };
		private static readonly SizeF[] PaperSizes = { new SizeF(841, 1189), new SizeF(594, 841), new SizeF(420, 594), new SizeF(297, 420),
			new SizeF(210, 297), new SizeF(148, 210), new SizeF(215.9f, 279.4f), new SizeF(215.9f, 355.6f) };

		private ComboBox cbPaper;
		private RadioButton rbPortrait;
		private RadioButton rbLandscape;
		private NumericUpDown udWidth;
		private NumericUpDown udHeight;
		private NumericUpDown udGrid;
		private ComboBox cbUnits;
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// True while code itself sets controls, so the change handlers ignore the changes this
		/// causes.
		/// </summary>
		private bool UpdatingControls;

		private static Label NewLabel(string text, int x, int y)
		{
			return new Label { Text = text, Location = new Point(x, y + 3), Size = new Size(88, 16) };
		}

		private static NumericUpDown NewNumber(int x, int y, decimal maximum)
		{
			return new NumericUpDown { Location = new Point(x, y), Size = new Size(80, 20), DecimalPlaces = 1, Minimum = 1, Maximum = maximum };
		}

		private void InitializeComponent()
		{
			this.cbPaper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(104, 8), Size = new Size(120, 21) };
			this.cbPaper.Items.AddRange(PaperNames);
			this.cbPaper.SelectedIndexChanged += new EventHandler(this.PaperChanged);
			this.rbPortrait = new RadioButton { Text = "Portrait", Location = new Point(104, 36), Size = new Size(72, 20), Checked = true };
			this.rbLandscape = new RadioButton { Text = "Landscape", Location = new Point(176, 36), Size = new Size(88, 20) };
			this.rbLandscape.CheckedChanged += new EventHandler(this.PaperChanged);
			this.udWidth = NewNumber(104, 64, 5000);
			this.udHeight = NewNumber(104, 92, 5000);
			this.udWidth.ValueChanged += new EventHandler(this.PaperSizeTyped);
			this.udHeight.ValueChanged += new EventHandler(this.PaperSizeTyped);
			this.udGrid = NewNumber(104, 120, 500);
			this.cbUnits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(104, 148), Size = new Size(120, 21) };
			this.cbUnits.Items.AddRange(new object[] { "Metric", "Inches" });
			this.btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(104, 184), Size = new Size(75, 23) };
			this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(188, 184), Size = new Size(75, 23) };
			this.Controls.AddRange(new Control[] { NewLabel("Paper:", 8, 8), this.cbPaper, NewLabel("Orientation:", 8, 36), this.rbPortrait, this.rbLandscape,
				NewLabel("Width (mm):", 8, 64), this.udWidth, NewLabel("Height (mm):", 8, 92), this.udHeight, NewLabel("Grid (mm):", 8, 120), this.udGrid,
				NewLabel("Units:", 8, 148), this.cbUnits, this.btnOK, this.btnCancel });
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(272, 216);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "TDocumentSettingsForm";
			this.Text = "Page Setup";
		}

		public TDocumentSettingsForm()
		{
			InitializeComponent();
		}

		/// <summary>The drawing form whose page is set up and printed.</summary>
		public TDrawingForm DrawingForm { get; set; }

		/// <summary>Shows the page setup of the drawing form, which takes the settings when they are confirmed with OK.</summary>
		public DialogResult ShowDialog(TDrawingForm drawingForm)
		{
			DrawingForm = drawingForm;
			TDrawingWorkSpace ws = drawingForm.DrawingWorkSpace;
			RectangleF page = ws.DrawingSurface.Bounds;
			UpdatingControls = true;
			int paper = Array.IndexOf(PaperNames, ws.PaperName);
			// A paper name that is not in the list shows as Custom.
			cbPaper.SelectedIndex = paper < 0 ? PaperNames.Length - 1 : paper;
			// Orientation comes from the page bounds; a square page counts as portrait.
			rbLandscape.Checked = page.Width > page.Height;
			rbPortrait.Checked = !rbLandscape.Checked;
			udWidth.Value = (decimal)page.Width;
			udHeight.Value = (decimal)page.Height;
			udGrid.Value = (decimal)ws.GuideGrid.SpacingWidth;
			// The combo's item index is taken as the TLengthUnits value here, and turned back the
			// same way on OK.
			cbUnits.SelectedIndex = (int)ws.GuideGrid.LengthUnits;
			UpdatingControls = false;
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK)
			{
				ws.PaperName = (string)cbPaper.SelectedItem;
				// The page always starts at the origin, and the one grid value sets both spacings.
				ws.DrawingSurface.Bounds = new RectangleF(0, 0, (float)udWidth.Value, (float)udHeight.Value);
				ws.GuideGrid.SpacingWidth = (float)udGrid.Value;
				ws.GuideGrid.SpacingHeight = (float)udGrid.Value;
				ws.GuideGrid.LengthUnits = (TLengthUnits)cbUnits.SelectedIndex;
			}
			return result;
		}

		/// <summary>A named paper sets the width and height, turned for landscape.</summary>
		private void PaperChanged(object sender, EventArgs e)
		{
			// Example: ISO A4 with Landscape checked sets width 297 and height 210.
			if (UpdatingControls || cbPaper.SelectedIndex >= PaperSizes.Length)
				return;
			SizeF size = PaperSizes[cbPaper.SelectedIndex];
			UpdatingControls = true;
			udWidth.Value = (decimal)(rbLandscape.Checked ? size.Height : size.Width);
			udHeight.Value = (decimal)(rbLandscape.Checked ? size.Width : size.Height);
			UpdatingControls = false;
		}

		/// <summary>A width or height typed in makes the paper a custom one.</summary>
		private void PaperSizeTyped(object sender, EventArgs e)
		{
			if (!UpdatingControls)
			{
				UpdatingControls = true;
				// Setting SelectedIndex raises PaperChanged, which returns at once because the
				// flag is set, so the typed size is kept.
				cbPaper.SelectedIndex = PaperNames.Length - 1;
				UpdatingControls = false;
			}
		}

		/// <summary>The paper of the drawing form, for instance "ISO A4 (210 x 297 mm)".</summary>
		public string GetPaperSize()
		{
			if (DrawingForm == null)
				return string.Empty;
			RectangleF page = DrawingForm.DrawingWorkSpace.DrawingSurface.Bounds;
			return string.Format("{0} ({1:0.#} x {2:0.#} mm)", DrawingForm.DrawingWorkSpace.PaperName, page.Width, page.Height);
		}

		/// <summary>A picture of the drawing form's page and shapes, its longest side PrintPixels wide.</summary>
		public Bitmap RenderPage()
		{
			TDrawingSurface surface = DrawingForm.DrawingWorkSpace.DrawingSurface;
			RectangleF page = surface.Bounds;
			// The zoom makes the page's longest side PrintPixels wide, with DpiX used for both
			// sides. Example: at 96 dpi and 25.4 mm per inch, an A4 page's 297 mm is about 1122.5
			// px, so the zoom is about 2.94.
			float zoom = PrintPixels / (Math.Max(page.Width, page.Height) * surface.DpiX / TCoordinateConverter.MMPerInch);
			Point size = TCoordinateConverter.MM_To_PixelWithZoom(surface.DpiX, surface.DpiY, page.Width, page.Height, zoom);
			// At least 1 by 1, because a Bitmap cannot have a zero size.
			var bitmap = new Bitmap(Math.Max(1, size.X), Math.Max(1, size.Y));
			// The surface's zoom is borrowed for rendering and put back, so the on-screen view
			// keeps its own zoom.
			float oldZoom = surface.ZoomFactor;
			surface.ZoomFactor = zoom;
			using (Graphics g = Graphics.FromImage(bitmap))
			using (IPCanvas canvas = new TCanvas(g, null))
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				surface.RenderSurfaceAndShapes(canvas);
			}
			surface.ZoomFactor = oldZoom;
			return bitmap;
		}

		/// <summary>Prints the page of the drawing form on one sheet through the print dialog.</summary>
		public void Print()
		{
			if (DrawingForm == null)
				return;
			using (Bitmap page = RenderPage())
				new BitmapPrinter(Owner.Handle, new PrintLocationCalculator()).PrintBitmap(page, DrawingForm.Text);
		}

		/// <summary>Shows the page of the drawing form as it would be printed.</summary>
		public void PrintPreview()
		{
			if (DrawingForm == null)
				return;
			using (Bitmap page = RenderPage())
			using (var document = new PrintDocument { DocumentName = DrawingForm.Text })
			using (var preview = new PrintPreviewDialog { Document = document })
			{
				var bounds = new Rectangle(Point.Empty, page.Size);
				// Each printed page draws the whole bitmap into the rectangle that
				// PrintLocationCalculator works out from the printable area and orientation;
				// HasMorePages is never set, so the preview has one page.
				document.PrintPage += (s, e) => e.Graphics.DrawImage(page, new PrintLocationCalculator().GetPrintRect(e.PageSettings.PrintableArea, e.PageSettings.Landscape, bounds), bounds, GraphicsUnit.Pixel);
				preview.ShowDialog(Owner);
			}
		}
	}
}
