/*
 * Shows a tabbed gallery of chart styles. TabTypes switches between series and function types,
 * TabPages lists the gallery pages for that kind, and ChartGalleryPanel1 shows preview charts for
 * the chosen page. FormShow resets to the first type tab and calls TabTypesChange, which refills
 * the page tabs, moves the standard page to the front and calls TabPagesChange to build the
 * previews and apply the palette and 3D setting. When the RememberGallerySize option is on, the
 * window size is read from the registry on show and written back on destroy. Picking a chart
 * closes the form with an OK result.
 */
using System;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeGally
{
using TeeGally.Units;

	/// <summary>
	/// Summary description for TeeGally.
	/// </summary>
	[TUnitName("TeeGally")]
	public class TTeeGallery : Borland.Vcl.TForm
	{
		#region Public Fields
		public Borland.Vcl.TPanel P1;
		public Borland.Vcl.TCheckBox CB3D;
		public Borland.Vcl.TTabControl TabPages;
		public Borland.Vcl.TTabControl TabTypes;
		public TeeGalleryPanel.TChartGalleryPanel ChartGalleryPanel1;
		public Borland.Vcl.TCheckBox CBSmooth;
		public TeCanvas.TComboFlat CBPalette;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TButton Button1;
		public Borland.Vcl.TButton Button2; 
		#endregion 

		#region TTeeGallery Fields
		/// <summary>
		/// When true, only pages holding function types are listed, and the panel shows functions
		/// whichever type tab is active.
		/// </summary>
		internal bool OnlyFunctions=false;
		#endregion 

		#region TTeeGallery Constructors and Destructors
		public TTeeGallery(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TTeeGallery(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateOptions))]TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		} 
		#endregion 

		#region TTeeGallery Methods
		public void CB3DClick(object Sender)
		{
			ChartGalleryPanel1.View3D=CB3D.Checked;
		}
		public void FormShow(object Sender)
		{
			// Shows the panel's current smooth setting in the checkbox.
			CBSmooth.Checked=ChartGalleryPanel1.Smooth;
			// Tab 0 is the series tab added in FormCreate.
			TabTypes.TabIndex=0;
			TabTypesChange(this);
			Restore3DSize(this);
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}
		public void TabPagesChange(object Sender)
		{
			TeeGalleryPanel.TChartGalleryPanel G=ChartGalleryPanel1;
			// Functions are shown when OnlyFunctions is set or tab 1, the functions tab, is
			// active.
			G.FunctionsVisible=OnlyFunctions||(TabTypes.TabIndex==1);
			G.View3D=CB3D.Checked;
			// TabIndex is -1 when no page tabs exist, for example when no registered type matches
			// the current kind. The gallery is then emptied.
			if (TabPages.TabIndex!=-1)
				G.CreateGalleryPage(TabPages.Tabs[TabPages.TabIndex]);
			else
				G.Charts.Clear();
			// The palette is applied again because this page's preview charts were just created.
			CBPaletteChange(this);
		}

		public void TabTypesChange(object Sender)
		{
			// Fill TabPages with pages for selected type...
			FillTabPages(this);

			// Move [Standard] to first...
			int index=TabIndexOf(this,TeeConst.Units.TeeConst.TeeMsg_GalleryStandard);
			// Testing index>0 skips both the not-found case (-1) and a page that is already first
			// (0).
			if (index>0)
				TabPages.Tabs.Exchange(0,index);

			// Create Series (this) type gallery
			TabPages.TabIndex=0;
			TabPagesChange(this);
		}

		public void ChartGalleryPanel1SelectedChart(object Sender)
		{
			ModalResult=TModalResult.mrOk;
		}

		public void FormCreate(object Sender)
		{
			TStrings tmp=TabTypes.Tabs;
			tmp.Add(TeeConst.Units.TeeConst.TeeMsg_Series);
			tmp.Add(TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions); 
			
			CBPalette.Clear();
			// SelectedPaletteIndex and SetPalette treat each item's object as its palette index.
			Chart.TColorPalettes.AddTo(Chart.Units.Chart.ColorPalettes.ClassType() as Chart.TColorPalettes.ColorPaletteList,CBPalette.Items,false); 
			
			// Sorting moves each item together with its object, so the stored palette indices stay
			// matched to their names.
			CBPalette.Sorted=true;
		}

		public void CBSmoothClick(object Sender)
		{
			ChartGalleryPanel1.Smooth=CBSmooth.Checked;
			// Stores the new setting for the panel class, which the other gallery form reads as
			// its default.
			TeeGalleryPanel.TChartGalleryPanel.SaveSmooth(ChartGalleryPanel1.ClassType() as TeeGalleryPanel.TChartGalleryPanel.SmoothSettings,ChartGalleryPanel1.Smooth);
		}

		public void CBPaletteChange(object Sender)
		{
			// With no palette chosen (-1), the preview charts keep their colors.
			if (CBPalette.ItemIndex>-1)
			{
				TeeGalleryPanel.TChartGalleryPanel tmpG=ChartGalleryPanel1;
				for (int t=0; t<tmpG.Charts.Count; t++ )
				{
					tmpG.Charts[t].ColorPaletteIndex=SelectedPaletteIndex();
					// After the palette changes, the first series of each preview receives the
					// current 3D flag.
					tmpG.Charts[t][0].GalleryChanged3D(CB3D.Checked);
				}
			}
		}

		public void FormDestroy(object Sender)
		{
			// The option defaults to true when it is unset.
			if (TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberGallerySize",true))
			{
				TRegistry tmp = new TRegistry();
				try
				{
					// The true argument creates the key if it is missing. Values are written only
					// if the key opened.
					if (tmp.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor",true))
					{
						tmp.WriteInteger("GalleryWidth",Width);
						tmp.WriteInteger("GalleryHeight",Height);
					}
				}
				finally{tmp.Free();}
			}
		}

		internal int SelectedPaletteIndex()
		{
			// The palette index is the object stored with the selected item, not the item's
			// position in the sorted list.
			int tmp=(int)CBPalette.Items.get_Objects(CBPalette.ItemIndex);
			return tmp;
		}

		internal void SetPalette(int Index)
		{
			// If no item holds Index, IndexOfObject gives -1 and the combo is left with no
			// selection.
			CBPalette.ItemIndex=CBPalette.Items.IndexOfObject(Index);
		}

		public void HideButtons()
		{
			P1.Visible=false;
		}

		public void HideFunctions()
		{
			// Tab 1 is the functions tab added in FormCreate, so this must run after FormCreate.
			TabTypes.Tabs.Delete(1);
			ChartGalleryPanel1.FunctionsVisible=false;
		} 
		#endregion 
		#region TTeeGallery Private Methods
		#region TTeeGallery Static Methods
		/// <summary>
		/// Opens the key read-only. Each dimension is applied only if a value was stored, and it is
		/// raised to at least 100; for example, a stored width of 40 gives 100.
		/// </summary>
		private static void Restore3DSize([In]TTeeGallery Self)
		{
			if (TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberGallerySize",true))
			{
				TRegistry tmp = new TRegistry();
				try
				{
					if (tmp.OpenKeyReadOnly("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor"))
					{
						if (tmp.ValueExists("GalleryWidth"))
							Self.Width=Borland.Vcl.Units.Math.Max(100,tmp.ReadInteger("GalleryWidth"));
						if (tmp.ValueExists("GalleryHeight"))
							Self.Height=Borland.Vcl.Units.Math.Max(100,tmp.ReadInteger("GalleryHeight"));
					}
				}
				finally{tmp.Free();}
			}
		}

		private static int TabIndexOf([In]TTeeGallery Self, [In]string GalleryPage)
		{
			int tmp=Self.TabPages.Tabs.IndexOf(GalleryPage);
			return tmp;
		}

		/// <summary>
		/// Rebuilds the page tabs from the registered series types. Types with no gallery series
		/// are skipped, each page is added once in registration order, and a page is kept only if
		/// its type matches the requested kind.
		/// </summary>
		private static void FillTabPages([In]TTeeGallery Self)
		{
			Self.TabPages.Tabs.Clear();
			for (int t=0; t<Chart.Units.Chart.TeeSeriesTypes.Count; t++)
			{
				TeEngine.TTeeSeriesType tmpType=Chart.Units.Chart.TeeSeriesTypes[t];
				if (tmpType.NumGallerySeries>0)
				{
					string gpage=tmpType.GalleryPage;
					if (Self.TabPages.Tabs.IndexOf(gpage) == -1)
					{
						if (Self.OnlyFunctions)
						{
							if (tmpType.FunctionClass!=null)
								Self.TabPages.Tabs.Add(gpage);
						}
						else
						{
							// Tab 0 keeps plain series pages and tab 1 keeps function pages; any
							// other index adds nothing.
							switch (Self.TabTypes.TabIndex)
							{
								case 0:if (tmpType.FunctionClass==null)
											Self.TabPages.Tabs.Add(gpage);
									break;
								case 1:if (tmpType.FunctionClass!=null)
											Self.TabPages.Tabs.Add(gpage);
									break;
							}
						}
					}
				}
			}
		} 
		#endregion 
		#endregion 

	}
}
