/*
 * Builds a two-pane series-type picker. The chart list fills with one sample series for each
 * registered series type on the chosen gallery page, and clicking an entry rebuilds the gallery
 * panel with that type's sub-styles. FormCreate makes a private chart that holds the listed series
 * and fills the page combo, putting an all-pages entry at index 0. FormShow runs CBPageChange,
 * which calls CreateChartList, which in turn calls ChartListBox1Click to refresh the gallery.
 * OldClass remembers the last class shown, so clicking the same type again does not rebuild, and
 * picking a gallery chart closes the form with an OK result.
 */
using System;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeGalleryAlternate
{
using TeeGalleryAlternate.Units;
	/// <summary>
	/// Summary description for TeeGalleryAlternate.
	/// </summary>
	[TUnitName("TeeGalleryAlternate")]
	#region TTeeGalleryForm
	public partial class TTeeGalleryForm : Borland.Vcl.TForm
	{
		#region TTeeGalleryForm Constructors and Destructors
		public TTeeGalleryForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TTeeGalleryForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateOptions))]TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{}
		#endregion
		#region TTeeGalleryForm Fields
		public TeeGalleryPanel.TChartGalleryPanel ChartGalleryPanel1;
		public TeeLisB.TChartListBox ChartListBox1;
		public Borland.Vcl.TSplitter Splitter1;
		public Borland.Vcl.TPanel Panel1;
		public TeCanvas.TComboFlat CBPage;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TCheckBox CB3D;
		public Borland.Vcl.TCheckBox CBSmooth;
		public Borland.Vcl.TPanel PanelBottom;
		public Borland.Vcl.TPanel Panel3;
		public Borland.Vcl.TButton BOK;
		public Borland.Vcl.TButton BCancel;
		internal Chart.TChart Chart;
		#endregion
		#region TTeeGalleryForm Methods
		#region TTeeGalleryForm Methods
		public void FormCreate(object Sender)
		{
			// This chart only holds the series listed in ChartListBox1, and FormDestroy frees it.
			Chart = new Chart.TChart(this);

			ChartListBox1.Chart = Chart;
			ChartListBox1.Sorted = true;
			// Fill CBPage...
			FillGalleryPages(CBPage.Items);
			// Index 0 is the all-pages entry, which CBPageChange turns into an empty page filter.
			CBPage.Items.Insert(0,TeeConst.Units.TeeConst.TeeMsg_All);
			// If the standard page name is absent, IndexOf returns -1 and no page is selected.
			CBPage.ItemIndex=CBPage.Items.IndexOf(TeeConst.Units.TeeConst.TeeMsg_GalleryStandard);
			// The starting smooth state comes from the default stored for the panel's class, not
			// from the panel instance.
			CBSmooth.Checked=TeeGalleryPanel.TChartGalleryPanel.DefaultSmooth(ChartGalleryPanel1.ClassType() as TeeGalleryPanel.TChartGalleryPanel.SmoothSettings);
		}
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Key is passed by reference so the panel can change or consume the pressed key.
			ChartGalleryPanel1.KeyDown(ref Key, Shift);
		}
		public void ChartListBox1Click(object Sender)
		{
			if (ChartListBox1.SelectedSeries!=null)
			{
				TeEngine.TChartSeries.SeriesClass tmpClass=ChartListBox1.SelectedSeries.ClassType() as TeEngine.TChartSeries.SeriesClass;
				// Only a different series class rebuilds the gallery. OldClass is updated after
				// CreateGallery, so if the build throws, the old value stays.
				if (!object.Equals(OldClass,tmpClass))
				{
					CreateGallery(tmpClass);
					OldClass=tmpClass;
					TeeLisB.TChartListBox tmpList=ChartListBox1;
					// SetFocus raises an error on a hidden or disabled control, so it is called
					// only when CanFocus allows it.
					if (tmpList.CanFocus())
						tmpList.SetFocus();
				}
			}
		}
		public void CBPageChange(object Sender)
		{
			// Item 0 is the inserted all-pages entry, so it maps to an empty page name, meaning no
			// page filter.
			if (CBPage.ItemIndex==0)
				CreateChartList("");
			else
				CreateChartList(CBPage.CurrentItem());
		}
		public void CB3DClick(object Sender)
		{
			ChartGalleryPanel1.View3D=CB3D.Checked;
		}
		public void FormDestroy(object Sender)
		{
			Chart.Free();
		}
		public void CBSmoothClick(object Sender)
		{
			ChartGalleryPanel1.Smooth=CBSmooth.Checked;
		}
		public void ChartGalleryPanel1SelectedChart(object Sender)
		{
			ModalResult=TModalResult.mrOk;
		}
		public void FormShow(object Sender)
		{
			CBPageChange(this);
		}
		#endregion
		#region TTeeGalleryForm Private Methods
		#region TTeeGalleryForm Internal Methods
		internal void CreateChartList([In]string APage)
		{
			// Updating is switched back on in the finally block, even if adding a series fails.
			ChartListBox1.Items.BeginUpdate();
			try
			{
				// Earlier series are removed so the list shows only the current page.
				Chart.FreeAllSeries(null);
				for (int t=0; t<global::Chart.Units.Chart.TeeSeriesTypes.Count; t++)
				{
					TeEngine.TTeeSeriesType tmpType=global::Chart.Units.Chart.TeeSeriesTypes[t];
					// A type is listed only if it is not a function, its page matches (or APage is
					// empty), and its SubIndex is 0, so each series class appears once. Its title
					// is the registered description with line separators replaced by spaces.
					if (tmpType.FunctionClass==null)
						if ((string.Compare(APage, "")==0 )||
							(string.Compare(tmpType.GalleryPage, APage)==0))
							if (tmpType.SubIndex==0)
								Chart.AddSeries(tmpType.SeriesClass).Title=TeeProcs.Units.TeeProcs.ReplaceChar(global::Chart.Units.Chart.TeeSeriesTypes.Find(tmpType.SeriesClass).Description,TeEngine.Units.TeEngine.TeeLineSeparator,' ');
				}
				// Refreshes the gallery for the series the list now selects. If nothing is
				// selected, it does nothing.
				ChartListBox1Click(this);
			}
			finally{ ChartListBox1.Items.EndUpdate();}
		}
		/// <summary>
		/// Fills the gallery panel with the sub-style previews of one series class. It builds a
		/// temporary series type and series, lets the class create its sub-gallery through the
		/// panel's CreateSubChart callback, and then frees both temporaries in nested finally
		/// blocks.
		/// </summary>
		internal void CreateGallery(TeEngine.TChartSeries.SeriesClass AClass)
		{
			TeeGalleryPanel.TChartGalleryPanel tmpG = ChartGalleryPanel1;
			// Starts at three rows; the count grows below if more previews were made than fit.
			tmpG.NumRows=3;
			tmpG.DisplaySub=false;
			tmpG.tmpG = ChartGalleryPanel1;
			tmpG.tmpType = new TeEngine.TTeeSeriesType();
			try
			{
				tmpG.tmpType.SeriesClass=AClass;
				tmpG.tmpType.NumGallerySeries=1;
				tmpG.tmpType.FunctionClass=null;
				// Old previews and the old selection are cleared so that only this class's
				// sub-styles remain.
				tmpG.Charts.Clear();
				tmpG.SelectedChart=null;
				tmpG.tmpSeries = tmpG.tmpType.SeriesClass.Create((System.ComponentModel.Component)null) as TeEngine.TChartSeries;
				try
				{
					(tmpG.tmpSeries.ClassType() as TeEngine.TChartSeries.SeriesClass).CreateSubGallery(new TeEngine.TChartSubGalleryProc(ChartGalleryPanel1.CreateSubChart));
					// Rows are recomputed from the chart count. For example, with NumCols 3 and 10
					// charts, 10 is more than 3*3=9, so NumRows becomes 1+10/3 = 4.
					if (tmpG.Charts.Count > tmpG.NumRows * tmpG.NumCols)
						tmpG.NumRows=1 + tmpG.Charts.Count / tmpG.NumCols;
					ChartGalleryPanel1.ShowSelectedChart();
				}
				finally{tmpG.tmpSeries.Free();}
			}
			finally{tmpG.tmpType.Free();}
		}
		/// <summary>
		/// Adds each distinct gallery page of the non-function series types to AItems, in
		/// registration order, using IndexOf to skip duplicates.
		/// </summary>
		internal void FillGalleryPages(Borland.Vcl.TStrings AItems)
		{
			for (int t=0; t<global::Chart.Units.Chart.TeeSeriesTypes.Count; t++)
			{	
				string gpage = global::Chart.Units.Chart.TeeSeriesTypes[t].GalleryPage;
				if ((AItems.IndexOf(gpage)==-1))
					if ((global::Chart.Units.Chart.TeeSeriesTypes[t].FunctionClass==null))
						AItems.Add(gpage);
			}
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion
}
