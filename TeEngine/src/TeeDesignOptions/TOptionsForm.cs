using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Chart;
using Chart.Units;
using Series;
using Series.Units;
using TeCanvas;
using TeEngine;
using TeeDesignOptions.Units;
using TeeFilters;
using TeeGalleryPanel;
using TeeProCo;
using TeeProCo.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeThemeEditor;
using TeeThemeEditor.Units;
using TeeTranslate;
using TeeTranslate.Units;

namespace TeeDesignOptions
{
	/// <summary>
	/// TOptionsForm class. 
	/// </summary>
	[TUnitName("TeeDesignOptions")]
	public class TOptionsForm : TForm
	{
		/// <summary>
		/// TOptionsForm variable.PageControl1 class variable.
		/// Access via instances only, eg: x.PageControl1
		/// </summary>
		public TPageControl PageControl1;

		/// <summary>
		/// TOptionsForm variable.TabLanguage class variable.
		/// Access via instances only, eg: x.TabLanguage
		/// </summary>
		public TTabSheet TabLanguage;

		/// <summary>
		/// TOptionsForm variable.TabGallery class variable.
		/// Access via instances only, eg: x.TabGallery
		/// </summary>
		public TTabSheet TabGallery;

		/// <summary>
		/// TOptionsForm variable.TabEditor class variable.
		/// Access via instances only, eg: x.TabEditor
		/// </summary>
		public TTabSheet TabEditor;

		/// <summary>
		/// TOptionsForm variable.TabNewChart class variable.
		/// Access via instances only, eg: x.TabNewChart
		/// </summary>
		public TTabSheet TabNewChart;

		/// <summary>
		/// TOptionsForm variable.Label1 class variable.
		/// Access via instances only, eg: x.Label1
		/// </summary>
		public TLabel Label1;

		/// <summary>
		/// TOptionsForm variable.Label2 class variable.
		/// Access via instances only, eg: x.Label2
		/// </summary>
		public TLabel Label2;

		/// <summary>
		/// TOptionsForm variable.Button1 class variable.
		/// Access via instances only, eg: x.Button1
		/// </summary>
		public TButton Button1;

		/// <summary>
		/// TOptionsForm variable.CBSmooth class variable.
		/// Access via instances only, eg: x.CBSmooth
		/// </summary>
		public TCheckBox CBSmooth;

		/// <summary>
		/// TOptionsForm variable.CBSize class variable.
		/// Access via instances only, eg: x.CBSize
		/// </summary>
		public TCheckBox CBSize;

		/// <summary>
		/// TOptionsForm variable.CBPosition class variable.
		/// Access via instances only, eg: x.CBPosition
		/// </summary>
		public TCheckBox CBPosition;

		/// <summary>
		/// TOptionsForm variable.CBTree class variable.
		/// Access via instances only, eg: x.CBTree
		/// </summary>
		public TCheckBox CBTree;

		/// <summary>
		/// TOptionsForm variable.Button4 class variable.
		/// Access via instances only, eg: x.Button4
		/// </summary>
		public TButton Button4;

		/// <summary>
		/// TOptionsForm variable.Panel1 class variable.
		/// Access via instances only, eg: x.Panel1
		/// </summary>
		public TPanel Panel1;

		/// <summary>
		/// TOptionsForm variable.Panel2 class variable.
		/// Access via instances only, eg: x.Panel2
		/// </summary>
		public TPanel Panel2;

		/// <summary>
		/// TOptionsForm variable.Button2 class variable.
		/// Access via instances only, eg: x.Button2
		/// </summary>
		public TButton Button2;

		/// <summary>
		/// TOptionsForm variable.Button3 class variable.
		/// Access via instances only, eg: x.Button3
		/// </summary>
		public TButton Button3;

		/// <summary>
		/// TOptionsForm variable.RGGalleryMode class variable.
		/// Access via instances only, eg: x.RGGalleryMode
		/// </summary>
		public TRadioGroup RGGalleryMode;

		/// <summary>
		/// TOptionsForm variable.Panel3 class variable.
		/// Access via instances only, eg: x.Panel3
		/// </summary>
		public TPanel Panel3;

		/// <summary>
		/// TOptionsForm variable.LabelTheme class variable.
		/// Access via instances only, eg: x.LabelTheme
		/// </summary>
		public TLabel LabelTheme;

		/// <summary>
		/// TOptionsForm variable.LBTheme class variable.
		/// Access via instances only, eg: x.LBTheme
		/// </summary>
		public TListBox LBTheme;

		/// <summary>
		/// TOptionsForm variable.Panel4 class variable.
		/// Access via instances only, eg: x.Panel4
		/// </summary>
		public TPanel Panel4;

		/// <summary>
		/// TOptionsForm variable.Panel5 class variable.
		/// Access via instances only, eg: x.Panel5
		/// </summary>
		public TPanel Panel5;

		/// <summary>
		/// TOptionsForm variable.ImageFiltered1 class variable.
		/// Access via instances only, eg: x.ImageFiltered1
		/// </summary>
		public TImageFiltered ImageFiltered1;

		/// <summary>
		/// TOptionsForm variable.CBPalette class variable.
		/// Access via instances only, eg: x.CBPalette
		/// </summary>
		public TComboFlat CBPalette;

		/// <summary>
		/// TOptionsForm variable.CBGallerySize class variable.
		/// Access via instances only, eg: x.CBGallerySize
		/// </summary>
		public TCheckBox CBGallerySize;

		internal int OldLang;
		/// <summary>
		/// Event method TOptionsForm.Button1Click
		/// 
		/// </summary>
		public void Button1Click(object Sender)
		{
			if (TeeTranslate.Units.TeeTranslate.TeeAskLanguage())
			{
				ChangeLangLabel();
			}
		}

		/// <summary>
		/// Event method TOptionsForm.FormCreate
		/// 
		/// </summary>
		public void FormCreate(object Sender)
		{
			TResizeFilter F;

			// The language is remembered so that Cancel can undo a language saved through Button1
			// while the dialog is open.
			OldLang = TeeTranslate.Units.TeeTranslate.TeeLanguageRegistry();
			ChangeLangLabel();
			CBSmooth.Checked = TChartGalleryPanel.DefaultSmooth(TChartGalleryPanel.SmoothSettings.cge);
			RGGalleryMode.ItemIndex = TChartGalleryPanel.DefaultMode(TChartGalleryPanel.SmoothSettings.cge);
			CBPosition.Checked = TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberPosition", true);
			CBSize.Checked = TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberSize", true);
			CBTree.Checked = TeeProcs.Units.TeeProcs.TeeReadBoolOption("TreeMode", true);
			CBGallerySize.Checked = TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberGallerySize", true);
			TeeThemeEditor.Units.TeeThemeEditor.AddChartThemes(LBTheme.Items);
			// DefaultTheme is an index into the theme list built just above, so reordering the
			// themes changes which theme it picks.
			LBTheme.ItemIndex = TeeProcs.Units.TeeProcs.TeeReadIntegerOption("DefaultTheme", 0);
			TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartTheme = LBTheme.ItemIndex;
			PageControl1.ActivePage = TabLanguage;
			// The first filter of the preview image is assumed to be a TResizeFilter; the cast
			// throws if not.
			F = (TResizeFilter)(ImageFiltered1.Filters[0]);
			F.Width = ImageFiltered1.Width;
			F.Height = ImageFiltered1.Height;
			CBPalette.Clear();
			TColorPalettes.AddTo(Chart.Units.Chart.ColorPalettes as TColorPalettes.ColorPaletteList, CBPalette.Items, true);
			TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartPalette = TeeProcs.Units.TeeProcs.TeeReadIntegerOption("DefaultPalette", -1);
			// A stored palette of -1 (the default) selects item 0, the theme's own palette.
			CBPalette.ItemIndex = TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartPalette + 1;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}

		/// <summary>
		/// Event method TOptionsForm.Button3Click
		/// 
		/// </summary>
		public void Button3Click(object Sender)
		{
			// TeeAskLanguage may already have saved a new language, so Cancel writes the old one
			// back.
			if (OldLang != TeeTranslate.Units.TeeTranslate.TeeLanguageRegistry())
			{
				TeeTranslate.Units.TeeTranslate.TeeLanguageSaveRegistry(OldLang);
			}
			ModalResult = TModalResult.mrCancel;
		}

		/// <summary>
		/// Event method TOptionsForm.Button2Click
		/// 
		/// </summary>
		public void Button2Click(object Sender)
		{
			// Each option is written only when it differs from the value stored now, so untouched
			// options are not written.
			if (CBSmooth.Checked != TChartGalleryPanel.DefaultSmooth(TChartGalleryPanel.SmoothSettings.cge))
			{
				TChartGalleryPanel.SaveSmooth(TChartGalleryPanel.SmoothSettings.cge, CBSmooth.Checked);
			}
			if (RGGalleryMode.ItemIndex != TChartGalleryPanel.DefaultMode(TChartGalleryPanel.SmoothSettings.cge))
			{
				TChartGalleryPanel.SaveMode(TChartGalleryPanel.SmoothSettings.cge, RGGalleryMode.ItemIndex);
			}
			if (CBPosition.Checked != TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberPosition", true))
			{
				TeeProcs.Units.TeeProcs.TeeSaveBoolOption("RememberPosition", CBPosition.Checked);
			}
			if (CBSize.Checked != TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberSize", true))
			{
				TeeProcs.Units.TeeProcs.TeeSaveBoolOption("RememberSize", CBSize.Checked);
			}
			if (CBTree.Checked != TeeProcs.Units.TeeProcs.TeeReadBoolOption("TreeMode", true))
			{
				TeeProcs.Units.TeeProcs.TeeSaveBoolOption("TreeMode", CBTree.Checked);
			}
			if (CBGallerySize.Checked != TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberGallerySize", true))
			{
				TeeProcs.Units.TeeProcs.TeeSaveBoolOption("RememberGallerySize", CBGallerySize.Checked);
			}
			if (LBTheme.ItemIndex != TeeProcs.Units.TeeProcs.TeeReadIntegerOption("DefaultTheme", 0))
			{
				TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartTheme = LBTheme.ItemIndex;
				TeeProcs.Units.TeeProcs.TeeSaveIntegerOption("DefaultTheme", TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartTheme);
			}
			// Item 0 saves -1, the same value used as the default when reading.
			if (CBPalette.ItemIndex - 1 != TeeProcs.Units.TeeProcs.TeeReadIntegerOption("DefaultPalette", -1))
			{
				TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartPalette = CBPalette.ItemIndex - 1;
				TeeProcs.Units.TeeProcs.TeeSaveIntegerOption("DefaultPalette", TeeDesignOptions.Units.TeeDesignOptions.TeeNewChartPalette);
			}
			ModalResult = TModalResult.mrOk;
		}

		/// <summary>
		/// Event method TOptionsForm.Button4Click
		/// 
		/// </summary>
		public void Button4Click(object Sender)
		{
			// Deleting the stored editor bounds makes the editor use its default position and size
			// the next time it opens.
			TRegistry RG = new TRegistry();
			try
			{
				if (RG.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor", true))
				{
					RG.DeleteValue("Left");
					RG.DeleteValue("Top");
					RG.DeleteValue("Width");
					RG.DeleteValue("Height");
				}
			}
			finally
			{
				RG.Free();
			}
		}

		/// <summary>
		/// Event method TOptionsForm.LBThemeClick
		/// 
		/// </summary>
		public void LBThemeClick(object Sender)
		{
			TChart Ch;

			Ch = new TChart(null);
			try
			{
				Ch.AddSeries((TChartSeries.SeriesClass)TBarSeries.BarSeriesDefaults.cfd).FillSampleValues(7);
				Ch[0].ColorEachPoint = true;
				TBitmap B;
				// LBTheme holds the same list as ChartThemes, so its item index is used directly
				// as an index into ChartThemes.
				TChartTheme.ChartThemeClass theme = TeeThemes.Units.TeeThemes.ChartThemes[LBTheme.ItemIndex];
				TeeThemes.Units.TeeThemes.ApplyChartTheme(theme, Ch, CBPalette.ItemIndex - 1);
				B = Ch.TeeCreateBitmap();
				try
				{
					// Ownership of B is not passed to the picture, so B is freed here after being
					// assigned.
					ImageFiltered1.Picture.Graphic = B;
				}
				finally
				{
					B.Free();
				}
			}
			finally
			{
				Ch.Free();
			}
		}

		/// <summary>
		/// Event method TOptionsForm.PageControl1Change
		/// 
		/// </summary>
		public void PageControl1Change(object Sender)
		{
			if (object.Equals(PageControl1.ActivePage, TabNewChart))
			{
				LBThemeClick(this);
			}
		}

		/// <summary>
		/// Event method TOptionsForm.CBPaletteChange
		/// 
		/// </summary>
		public void CBPaletteChange(object Sender)
		{
			LBThemeClick(this);
		}

		/// <summary>
		/// TOptionsForm method ChangeLangLabel
		/// 
		/// </summary>
		internal void ChangeLangLabel()
		{
			TAskLanguage F;

			// A temporary TAskLanguage is created only because its FormCreate parses the language
			// list and selects the saved entry, which gives the caption to show.
			F = new TAskLanguage(null);
			try
			{
				Label2.Caption = F.LBLangs.Items.get_Strings(F.LBLangs.ItemIndex);
			}
			finally
			{
				F.Free();
			}
		}

		public TOptionsForm(Component AOwner): base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TOptionsForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options): base(AOwner, Dummy, Options)
		{
		}
	}
}
