/*
 * Base editor for chart tools attached to a series. FormShow reads the tool from Tag and fills the
 * series combo with the chart's series, after a leading "none" item. CBSeriesChange writes the
 * selected object back into the tool. Derived editors call both methods through base. FillSeries
 * is an alternative filler that lists only series of a given class.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TeCanvas;
using TeeProcs;
using TeEngine;

namespace TeeToolSeriesEdit
{
    [TUnitNameAttribute("TeeToolSeriesEdit")]
    public partial class TSeriesToolEditor : TForm
    {
        public TPanel Panel1;
        public TLabel Label1;
        public TComboFlat CBSeries;
        
        public void FormShow(object Sender)
        {
            Tool = base.Tag as TTeeCustomToolSeries;
            if (Tool != null)
            {
                FillSeriesCombo(CBSeries, Tool.Series, Tool.ParentChart);
            }
        }
        
        public void CBSeriesChange(object Sender)
        {
            // The "none" item carries a null object, so choosing it clears the tool's series.
            Tool.Series = CBSeries.SelectedObject() as TChartSeries;
        }
        
        public void FormCreate(object Sender)
        {
            Align = TAlign.alClient;
        }
        
        /// <summary>
        /// Adds the chart's series whose type is an instance of AClass, labelled by title or name,
        /// and then selects the tool's current series.
        /// </summary>
        protected internal void FillSeries([In] TComboBox ACombo, TChartSeries.SeriesClass AClass,
                                 TChartSeries ASeries, [DefaultParameterValue(true)] bool ClearCombo)
        {
            // Passing false keeps the existing items, so one combo can collect several series
            // classes over successive calls.
            if (ClearCombo)
            {
                ACombo.Clear();
            }
            if (Tool.ParentChart != null)
            {
                int I;
                TCustomAxisPanel tmpWith1 = Tool.ParentChart;
                int stop = tmpWith1.SeriesCount() - 1;
                for (I = 0; I <= stop; I ++)
                {
                    if (AClass.InstanceType().IsInstanceOfType(tmpWith1[I]))
                    {
                        ACombo.Items.AddObject(
                            TeEngine.Units.TeEngine.SeriesTitleOrName(tmpWith1[I]), tmpWith1[I]);
                    }
                }
            }
            // An empty combo is disabled; if Tool.Series is not listed, IndexOfObject gives -1 and
            // nothing is selected.
            ACombo.Enabled = ACombo.Items.Count > 0;
            ACombo.ItemIndex = ACombo.Items.IndexOfObject(Tool.Series);
        }

        /// <summary>
        /// Lists every series of AChart and then puts "none" first; with a null ASeries, the "none"
        /// item at index 0 is the one selected.
        /// </summary>
        protected internal void FillSeriesCombo(TComboBox ACombo,
                                      TChartSeries ASeries, TCustomAxisPanel AChart)
        {
			if (AChart != null)
			{
				TeEngine.Units.TeEngine.FillSeriesItems(ACombo.Items, AChart.SeriesList, true);
				// Enabled by series count, so a chart with no series leaves the combo disabled
				// even though "none" is present.
				ACombo.Enabled = AChart.SeriesCount() > 0;
			}
            // Inserted after filling, so "none" sits at index 0 and shifts each series down by
            // one.
            ACombo.Items.InsertObject(0, TeeConst.Units.TeeConst.TeeMsg_None, null);
            ACombo.ItemIndex = ACombo.Items.IndexOfObject(ASeries);
        }
        
        public TSeriesToolEditor(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
				
        [TIdentifier("CreateNew")]
        public TSeriesToolEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [In] [DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
        {
        }
    }
}
