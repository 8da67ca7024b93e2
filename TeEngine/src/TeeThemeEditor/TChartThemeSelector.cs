using Borland.Delphi;
using Borland.Vcl;
using Chart;
using Chart.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TeCanvas;
using TeCanvas.Units;
using TeeConst;
using TeeConst.Units;
using TeeDraw3D;
using TeeProCo;
using TeeProCo.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeThemes.Units;

namespace TeeThemeEditor
{
	/// <summary>
	/// TChartThemeSelector class. 
	/// </summary>
	[TUnitName("TeeThemeEditor")]
	public class TChartThemeSelector : TForm
	{
		/// <summary>
		/// TChartThemeSelector variable.Panel1 class variable.
		/// Access via instances only, eg: x.Panel1
		/// </summary>
		public TPanel Panel1;

		/// <summary>
		/// TChartThemeSelector variable.Splitter1 class variable.
		/// Access via instances only, eg: x.Splitter1
		/// </summary>
		public TSplitter Splitter1;

		/// <summary>
		/// TChartThemeSelector variable.PageControl1 class variable.
		/// Access via instances only, eg: x.PageControl1
		/// </summary>
		public TPageControl PageControl1;

		/// <summary>
		/// TChartThemeSelector variable.TabSheet1 class variable.
		/// Access via instances only, eg: x.TabSheet1
		/// </summary>
		public TTabSheet TabSheet1;

		/// <summary>
		/// TChartThemeSelector variable.PreviewChart class variable.
		/// Access via instances only, eg: x.PreviewChart
		/// </summary>
		public TChart PreviewChart;

		/// <summary>
		/// TChartThemeSelector variable.PageControl2 class variable.
		/// Access via instances only, eg: x.PageControl2
		/// </summary>
		public TPageControl PageControl2;

		/// <summary>
		/// TChartThemeSelector variable.TabSheet2 class variable.
		/// Access via instances only, eg: x.TabSheet2
		/// </summary>
		public TTabSheet TabSheet2;

		/// <summary>
		/// TChartThemeSelector variable.LBThemes class variable.
		/// Access via instances only, eg: x.LBThemes
		/// </summary>
		public TListBox LBThemes;

		/// <summary>
		/// TChartThemeSelector variable.Panel2 class variable.
		/// Access via instances only, eg: x.Panel2
		/// </summary>
		public TPanel Panel2;

		/// <summary>
		/// TChartThemeSelector variable.Panel3 class variable.
		/// Access via instances only, eg: x.Panel3
		/// </summary>
		public TPanel Panel3;

		/// <summary>
		/// TChartThemeSelector variable.BOK class variable.
		/// Access via instances only, eg: x.BOK
		/// </summary>
		public TButton BOK;

		/// <summary>
		/// TChartThemeSelector variable.Button2 class variable.
		/// Access via instances only, eg: x.Button2
		/// </summary>
		public TButton Button2;

		/// <summary>
		/// TChartThemeSelector variable.CheckBox1 class variable.
		/// Access via instances only, eg: x.CheckBox1
		/// </summary>
		public TCheckBox CheckBox1;

		/// <summary>
		/// TChartThemeSelector variable.Panel4 class variable.
		/// Access via instances only, eg: x.Panel4
		/// </summary>
		public TPanel Panel4;

		/// <summary>
		/// TChartThemeSelector variable.Label1 class variable.
		/// Access via instances only, eg: x.Label1
		/// </summary>
		public TLabel Label1;

		/// <summary>
		/// TChartThemeSelector variable.CBPalette class variable.
		/// Access via instances only, eg: x.CBPalette
		/// </summary>
		public TComboFlat CBPalette;

		/// <summary>
		/// TChartThemeSelector variable.CBScale class variable.
		/// Access via instances only, eg: x.CBScale
		/// </summary>
		public TCheckBox CBScale;

		/// <summary>
		/// TChartThemeSelector variable.ScaledChart class variable.
		/// Access via instances only, eg: x.ScaledChart
		/// </summary>
		public TDraw3D ScaledChart;

		/// <summary>
		/// TChartThemeSelector variable.Chart class variable.
		/// 
		/// </summary>
		public TCustomChart Chart;
		/// <summary>
		/// Event method TChartThemeSelector.LBThemesClick
		/// 
		/// </summary>
		public void LBThemesClick(object Sender)
		{
			// Item 0 of LBThemes is the "current" entry added in FormShow, so only indexes above 0
			// name a theme; selecting it rebuilds the preview from Chart instead of applying a
			// theme.
			if (LBThemes.ItemIndex > 0)
			{
				// CBPalette item 0 means "the theme's own palette"; item N maps to palette index
				// N-1, so item 3 selects palette 2.
				if (CBPalette.ItemIndex == 0)
				{
					TeeThemes.Units.TeeThemes.ApplyChartTheme(SelectedTheme(), PreviewChart);
				}
				else
				{
					TeeThemes.Units.TeeThemes.ApplyChartTheme(SelectedTheme(), PreviewChart, CBPalette.ItemIndex - 1);
				}
				BOK.Enabled = true;
			}
			else
			{
				InitPreviewChart();
				BOK.Enabled = false;
			}
			// The scaled view is drawn from PreviewChart's bitmap in ScaledChartAfterDraw, so it
			// must be repainted after every preview change.
			if (CBScale.Checked)
			{
				ScaledChart.Invalidate();
			}
		}

		/// <summary>
		/// Event method TChartThemeSelector.BOKClick
		/// 
		/// </summary>
		public void BOKClick(object Sender)
		{
			// View3D is copied before the theme is applied, so the theme is applied to the chart
			// with its new 3D setting.
			Chart.View3D = CheckBox1.Checked;
			if (SelectedTheme() != null)
			{
				if (CBPalette.ItemIndex == 0)
				{
					TeeThemes.Units.TeeThemes.ApplyChartTheme(SelectedTheme(), Chart);
				}
				else
				{
					TeeThemes.Units.TeeThemes.ApplyChartTheme(SelectedTheme(), Chart, CBPalette.ItemIndex - 1);
				}
			}
			else
			{
				// With no theme chosen only the palette is changed; item 0 gives -1 here.
				Chart.ColorPaletteIndex = CBPalette.ItemIndex - 1;
			}
			// A disabled OK button is the "nothing pending" flag read by FormCloseQuery.
			BOK.Enabled = false;
		}

		/// <summary>
		/// Event method TChartThemeSelector.FormShow
		/// 
		/// </summary>
		public void FormShow(object Sender)
		{
			LBThemes.Clear();
			LBThemes.Items.Add(TeeProCo.Units.TeeProCo.TeeMsg_Current);
			TeeThemeEditor.Units.TeeThemeEditor.AddChartThemes(LBThemes.Items);
			// Selecting item 0 ("current") here means SelectedTheme returns null until the user
			// picks a theme.
			LBThemes.ItemIndex = 0;
			CBPalette.Clear();
			TColorPalettes.AddTo(global::Chart.Units.Chart.ColorPalettes as TColorPalettes.ColorPaletteList, CBPalette.Items, true);
			if (Chart != null)
			{
				// "No palette chosen" maps to item 0 here, while other indexes shift by one to
				// skip that item.
				if (Chart.ColorPaletteIndex < 0)
				{
					CBPalette.ItemIndex = 0;
				}
				else
				{
					CBPalette.ItemIndex = Chart.ColorPaletteIndex + 1;
				}
			}
			// The preview is rebuilt from Chart on every show, and OK stays disabled until
			// something is changed.
			InitPreviewChart();
			BOK.Enabled = false;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}

		/// <summary>
		/// Event method TChartThemeSelector.CheckBox1Click
		/// 
		/// </summary>
		public void CheckBox1Click(object Sender)
		{
			PreviewChart.View3D = CheckBox1.Checked;
			if (CBScale.Checked)
			{
				ScaledChart.Invalidate();
			}
			BOK.Enabled = true;
		}

		/// <summary>
		/// Event method TChartThemeSelector.Panel4Resize
		/// 
		/// </summary>
		public void Panel4Resize(object Sender)
		{
			CBPalette.Width = Panel4.Width - 12;
		}

		/// <summary>
		/// Event method TChartThemeSelector.CBPaletteChange
		/// 
		/// </summary>
		public void CBPaletteChange(object Sender)
		{
			if (CBPalette.ItemIndex == 0)
			{
				LBThemesClick(this);
			}
			else
			{
				PreviewChart.ColorPaletteIndex = CBPalette.ItemIndex - 1;
			}
			if (CBScale.Checked)
			{
				ScaledChart.Invalidate();
			}
			BOK.Enabled = true;
		}

		/// <summary>
		/// Event method TChartThemeSelector.CBScaleClick
		/// 
		/// </summary>
		public void CBScaleClick(object Sender)
		{
			CheckScale();
		}

		/// <summary>
		/// TChartThemeSelector method CheckScale
		/// 
		/// </summary>
		internal void CheckScale()
		{
			if (CBScale.Checked)
			{
				PreviewChart.Align = TAlign.alNone;
				// The preview takes Chart's real size so it renders at that size; ScaledChart then
				// shows it shrunk to fit.
				PreviewChart.Width = Chart.Width;
				PreviewChart.Height = Chart.Height;
				PreviewChart.Hide();
				ScaledChart.Show();
			}
			else
			{
				PreviewChart.Align = TAlign.alClient;
				PreviewChart.Show();
				ScaledChart.Hide();
			}
		}

		/// <summary>
		/// Event method TChartThemeSelector.ScaledChartAfterDraw
		/// 
		/// </summary>
		public void ScaledChartAfterDraw(object Sender)
		{
			if (CBScale.Checked)
			{
				// When the preview has no current bitmap to redraw, a full draw is done so its
				// canvas bitmap exists before stretching.
				if (!PreviewChart.Canvas.ReDrawBitmap())
				{
					PreviewChart.Draw();
				}
				TBitmap bm = (PreviewChart.Canvas as TTeeCanvas3D).Bitmap;
				if (bm != null)
				{
					TeCanvas.Units.TeCanvas.SmoothStretch(bm, (ScaledChart.Canvas as TTeeCanvas3D).Bitmap);
				}
			}
		}

		/// <summary>
		/// Event method TChartThemeSelector.FormCloseQuery
		/// 
		/// </summary>
		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			int d;

			if (BOK.Enabled)
			{
				// Asks only when changes are pending. Results 6, 7 and 2 are mrYes, mrNo and
				// mrCancel; any other result leaves CanClose unchanged.
				d = Borland.Vcl.Units.Dialogs.MessageDlg(TeeConst.Units.TeeConst.TeeMsg_SureToApply, TMsgDlgType.mtConfirmation, (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo) | (1 << (int)TMsgDlgBtn.mbCancel)), 0);
				switch (d)
				{
					case 6: //mrYes
						BOKClick(this);
						// BOKClick clears BOK.Enabled, so the form closes once the changes are
						// applied.
						CanClose = !(BOK.Enabled);
						break;
					case 7: //mrNo
						BOK.Enabled = false;
						CanClose = true;
						break;
					case 2: //mrCancel
						CanClose = false;
						break;
				}
			}
		}

		/// <summary>
		/// Event method TChartThemeSelector.CMShowingChanged
		/// 
		/// </summary>
		[MessageMethod(45081)]
		public virtual void CMShowingChanged(ref TMessage Message)
		{
			base.CMShowingChanged(ref Message);
			if (base.Parent != null)
			{
				// Lets a parent control re-lay out when this form is shown or hidden inside it.
				base.Parent.UpdateControlState();
			}
		}

		/// <summary>
		/// TChartThemeSelector method SelectedTheme
		/// 
		/// </summary>
		public TChartTheme.ChartThemeClass SelectedTheme()
		{
			TChartTheme.ChartThemeClass result;

			// Index 0 is the "current" entry and -1 means no selection; both return null.
			if (LBThemes.ItemIndex <= 0)
			{
				result = null;
			}
			else
			{
				result = LBThemes.Items.get_Objects(LBThemes.ItemIndex) as TChartTheme.ChartThemeClass;
			}
			return result;
		}

		/// <summary>
		/// TChartThemeSelector method InitPreviewChart
		/// 
		/// </summary>
		internal void InitPreviewChart()
		{
			int Tmp;
			bool MyClone;

			PreviewChart.FreeAllSeries(null);
			if (Chart != null)
			{
				PreviewChart.Assign(Chart);
				for (Tmp = 0; Tmp <= Chart.SeriesCount() - 1; Tmp++)
				{
					// ManualData is forced true for each source series during cloning and restored
					// in finally, even if the clone throws.
					MyClone = Chart[Tmp].ManualData;
					Chart[Tmp].ManualData = true;
					try
					{
						global::Chart.Units.Chart.CloneChartSeries(Chart[Tmp], PreviewChart, PreviewChart);
					}
					finally
					{
						Chart[Tmp].ManualData = MyClone;
					}
				}
				// Runs only when Chart is set, because CheckScale reads Chart's size.
				CheckScale();
				CheckBox1.Checked = Chart.View3D;
			}
		}

		public TChartThemeSelector(Component AOwner): base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TChartThemeSelector(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options): base(AOwner, Dummy, Options)
		{
		}
	}
}
