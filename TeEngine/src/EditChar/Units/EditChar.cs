/*
 * Opens the modal chart editor form already set to one chart element: a series, its marks or data
 * source, a title, a wall, an axis, a tool, the legend, a numbered page or a DSS chart. Each
 * public entry point gets a form from GetChartEditClass and sets one or two properties that pick
 * what to edit. It then shows the form modally and frees it in a finally block. EditChartPart
 * sends a clicked chart part to the matching entry point and falls back to the whole-chart editor.
 */
using System.Runtime.InteropServices;
namespace EditChar.Units
{
    using TeEngine;


    using Chart;

    /// <summary>
    ///  TeeComp - EditChar
    /// </summary>
    public sealed class EditChar
    {
        static EditChar()
        {
            InitializeModule();
        }

        /// <summary>
        /// Builds a new editor form owned by the application, binds it to the chart and runs its
        /// help-file check and translation. The caller owns the returned form and must free it, as
        /// every entry point below does in its finally block.
        /// </summary>
        internal static TeeEditCha.TChartEditForm GetChartEditClass(TeEngine.TCustomAxisPanel AChart)
        {
            TeeEditCha.TChartEditForm result = null;
            result = new TeeEditCha.TChartEditForm(Borland.Vcl.Units.Forms.Application);
            // The "as" cast leaves Chart null when the panel is not a TCustomChart.
            result.Chart = AChart as Chart.TCustomChart;
            result.CheckHelpFile();
            TeeProcs.Units.TeeProcs.TeeTranslateControl(result, new Borland.Vcl.TControl[] { result.LBSeries });
            return result;
        }

        public static void EditSeries(Borland.Vcl.TForm Form,
                                      TeEngine.TChartSeries ASeries)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(ASeries.ParentChart);
            try
            {
                // The series is assigned before ShowModal so the form opens on it.
                F.TheEditSeries = ASeries;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        /// <summary>
        /// Same flow as EditSeries, but it first moves the editor to the series tab and then to the
        /// marks subpage. SymbolsTab defaults to false.
        /// </summary>
        public static void EditSeriesMarks(Borland.Vcl.TForm Form,
                                           TeEngine.TChartSeries ASeries,
                                           [Optional] [DefaultParameterValue(false)] bool SymbolsTab)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(ASeries.ParentChart);
            try
            {
                F.TheEditSeries = ASeries;
                F.MainPage.ActivePage = F.TabSeries;
                // SetTabSeries runs before TheFormSeries is read on the next line, so the series
                // subform is set up for this series before its pages are changed.
                F.SetTabSeries();
                TeeEdiSeri.TFormTeeSeries Sf = F.TheFormSeries;
                Sf.PageSeries.ActivePage = Sf.TabMarks;
                // The page-change handler is called directly with a null sender so its work runs
                // for the page chosen in code.
                Sf.PageSeriesChange(null);
                if (SymbolsTab)
                    Sf.PageControlMarks.ActivePage = Sf.TabSymbol;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        /// <summary>
        /// Follows the same steps as EditSeriesMarks but ends on the series data-source subpage.
        /// </summary>
        public static void EditSeriesDataSource(Borland.Vcl.TForm Form,
                                                TeEngine.TChartSeries ASeries)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(ASeries.ParentChart);
            try
            {
                F.TheEditSeries = ASeries;
                F.MainPage.ActivePage = F.TabSeries;
                F.SetTabSeries();
                TeeEdiSeri.TFormTeeSeries Sf = F.TheFormSeries;
                Sf.PageSeries.ActivePage = Sf.TabDataSource;
                Sf.PageSeriesChange(null);
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChartPage(Borland.Vcl.TForm Form,
                                         Chart.TCustomChart AChart,
                                         int PageIndex)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(AChart);
            try
            {
                // PageIndex is passed through unchanged as the page the editor opens on.
                F.TheActivePageIndex = PageIndex;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChartTitle(Borland.Vcl.TForm Form,
                                          Chart.TChartTitle ATitle)
        {
            // The title's parent chart is cast to TCustomChart before the form is built.
            TeeEditCha.TChartEditForm F = GetChartEditClass(ATitle.ParentChart as Chart.TCustomChart);
            try
            {
                F.TheTitle = ATitle;
                // The title is opened on page index 3, so EditChartPart's title, foot, subtitle
                // and subfoot cases all reach this page.
                F.TheActivePageIndex = 3;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChartWall(Borland.Vcl.TForm Form,
                                         Chart.TCustomChartWall AWall)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(AWall.ParentChart as Chart.TCustomChart);
            try
            {
                F.TheWall = AWall;
                // The wall is opened on page index 7.
                F.TheActivePageIndex = 7;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChartAxis(Borland.Vcl.TForm Form,
                                         TeEngine.TChartAxis Axis)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(Axis.ParentChart);
            try
            {
                F.TheAxis = Axis;
                // The axis is opened on page index 2.
                F.TheActivePageIndex = 2;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditDSSChart(System.ComponentModel.Component AOwner, Chart.TCustomChart ADSSChart)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(ADSSChart);
            try
            {
                // The form only shows a different mode here through this flag, with no object or
                // page chosen.
                F.IsDssGraph = true;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChartTool(Borland.Vcl.TForm Form,
                                         TeEngine.TTeeCustomTool AChartTool)
        {
            TeeEditCha.TChartEditForm F = GetChartEditClass(AChartTool.ParentChart);
            try
            {
                F.TheTool = AChartTool;
                F.ShowModal();
            }
            finally { F.Free(); }
        }

        public static void EditChart(Borland.Vcl.TForm Form,
                                     Chart.TCustomChart AChart)
        {
            // The whole-chart editor is simply page index 0.
            EditChartPage(Form, AChart, 0);
        }
        public static void EditChartLegend(Borland.Vcl.TForm Form,
                                           Chart.TCustomChart AChart)
        {
            // The legend has no object of its own, so page index 4 alone selects it.
            EditChartPage(Form, AChart, 4);
        }

        public static void EditChartPart(Borland.Vcl.TForm Form,
                                         Chart.TCustomChart AChart,
                                         [In] TeEngine.TChartClickedPart Part)
        {
            // Worked case: a click on cpFoot calls EditChartTitle with AChart.Foot, which opens
            // page index 3 with the foot as TheTitle. Any part style not listed here goes to the
            // default branch and opens page 0.
            switch (Part.Part)
            {
                case TeEngine.TChartClickedPartStyle.cpLegend:
                    EditChartLegend(Form, AChart);
                    break;
                case TeEngine.TChartClickedPartStyle.cpAxis:
                    EditChartAxis(Form, Part.AAxis);
                    break;
                case TeEngine.TChartClickedPartStyle.cpSeries:
                    EditSeries(Form, Part.ASeries);
                    break;
                case TeEngine.TChartClickedPartStyle.cpSeriesMarks:
                    // Marks clicks always open without the symbol subpage.
                    EditSeriesMarks(Form, Part.ASeries, false);
                    break;
                case TeEngine.TChartClickedPartStyle.cpTitle:
                    EditChartTitle(Form, AChart.Title);
                    break;
                case TeEngine.TChartClickedPartStyle.cpFoot:
                    EditChartTitle(Form, AChart.Foot);
                    break;
                case TeEngine.TChartClickedPartStyle.cpSubTitle:
                    EditChartTitle(Form, AChart.SubTitle);
                    break;
                case TeEngine.TChartClickedPartStyle.cpSubFoot:
                    EditChartTitle(Form, AChart.SubFoot);
                    break;
                default:
                    EditChart(Form, AChart);
                    break;
            }
        }

        public static void InitializeModule()
        {
        }
    }
}
