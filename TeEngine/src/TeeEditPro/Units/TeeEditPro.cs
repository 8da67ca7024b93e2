/*
 * Sets up the extended chart editing support: the static constructor first initializes a long list
 * of chart, series, tool and editor units, then hands Finalization to
 * System.__na72c6c8fc57917a5275fac75 and registers the chart file format with TPicture, and
 * Finalization later unregisters it with the same key and factory. Saving goes through a dialog
 * whose first filter is the native chart format and whose other filters are matched to export
 * format objects gathered in a string list, then the chart is written in the chosen form. Series
 * editing opens one editor form modally and frees it afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace TeeEditPro.Units
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi.Exceptions;
    using TeeProCo;
    using Chart;
    using Series;
    //Uses EditChar, TeePenDlg, TeeEdiSeri, TeExport, TeeExport, TeeStore, TeeConst, TeeProCo, StatChar, TeeCandlEdi, TeeVolEd, TeeSurfEdit, TeePolarEditor, TeeErrBarEd, CurvFitt, TeeContourEdit, TeeBezie, TeePo3DEdit, TeeProcs, TeeCount, TeeCumu, TeeDonutEdit, TeeCursorEdit, TeeTriSurfEdit, MyPoint, Bar3D, BigCandl, ImaPoint, ImageBar, TeeImaEd, TeeRose, TeeBoxPlot, TeeHistoEdit, TeeTools, TeeColorLineEditor, TeeColorBandEdit, TeeAxisArrowEdit, TeeDrawLineEditor, TeeImageToolEdit, TeeAnnToolEdit, TeeBarJoinEditor, TeeLinePointEditor, TeeRotateToolEditor, TeeHighLowEdit, TeeClockEditor, TeeBoxPlotEditor, TeeWindRoseEditor, TeeColorGridEditor, TeeWaterFallEdit, TeeSmith, TeePyramid, TeePyramidEdit, TeeNearestToolEditor, TeeSmithEdit, TeeCalendarEditor, TeePageNumTool, TeeMapSeries, TeeMapSeriesEdit, TeeVolumePipeEditor, TeeMarksTipToolEdit, TeeDragMarksEdit, TeeDragPoint, TeeFunnel, TeeFunnelEditor, TeeADXFuncEditor, TeeMovAveFuncEdit, TeeSpline, TeeSmoothFuncEdit, TeeTransposeTool, TeeCompressOHLC, TeeMACDFuncEdit, TeeBollingerEditor, TeeRMSFuncEdit, TeeExpAveFuncEdit, TeeGanttTool, TeeGridBandToolEdit, TeeCLVFunction, TeeOBVFunction, TeeCCIFunction, TeePVOFunction, TeeDownSampling, TeePointFigure, TeeGaugeEditor, TeeTowerEdit, TeeVectorEdit, TeeSeriesAnimEdit, TeePieTool, TeeSeriesBandTool, TeeExtraLegendTool, TeeSelectorTool, TeeLighting, TeeLegendScrollBar, TeeSurfaceTool, TeeDataTableEditor, TeeScroB, TeeIsoSurface, TeeSeriesStats, TeeTransposeSeries, TeeHistogram, TeeSubsetEditor, TeeAntiAlias, TeeHighLowLine, TeeSeriesRegion, TeeFrameTool, TeeSAR, TeeLegendPalette, TeePolarGrid, TeeBannerTool, TeeText3D, TeeSubChart, TeeChartBook, TeeMagnifyTool, TeeFaderTool, TeeCurveFittingEditor, TeeAxisScrollEdit, TeeOrgSeries, TeeTagCloud, TeeRenkoSeries, TeeKagiSeries, TeeNumericGauge, TeeLinearGauge, TeeLinkTool, TeeFibonacci, TeeCircularGauge

    public sealed class TeeEditPro 
    {
        /// <summary>
        /// Class constructor, run once before the first use of any TeeEditPro member; the unit list
        /// is initialized first so every type the dialogs and the format registration use has run
        /// its own static setup.
        /// </summary>
        static TeeEditPro() 
        {
            foreach (Type unitType in new Type[]
            {
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Graphics),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Chart.Units.Chart),
                typeof(TeEngine.Units.TeEngine),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Forms),
                typeof(Borland.Vcl.Units.Dialogs),
                typeof(Borland.Vcl.Units.Variants),
                typeof(EditChar.Units.EditChar),
                typeof(TeePenDlg.Units.TeePenDlg),
                typeof(TeeEdiSeri.Units.TeeEdiSeri),
                typeof(TeExport.Units.TeExport),
                typeof(TeeExport.Units.TeeExport),
                typeof(TeeStore.Units.TeeStore),
                typeof(TeeConst.Units.TeeConst),
                typeof(TeeProCo.Units.TeeProCo),
                typeof(StatChar.Units.StatChar),
                typeof(TeeCandlEdi.Units.TeeCandlEdi),
                typeof(TeeVolEd.Units.TeeVolEd),
                typeof(TeeSurfEdit.Units.TeeSurfEdit),
                typeof(TeePolarEditor.Units.TeePolarEditor),
                typeof(TeeErrBarEd.Units.TeeErrBarEd),
                typeof(CurvFitt.Units.CurvFitt),
                typeof(TeeContourEdit.Units.TeeContourEdit),
                typeof(TeeBezie.Units.TeeBezie),
                typeof(TeePo3DEdit.Units.TeePo3DEdit),
                typeof(TeeProcs.Units.TeeProcs),
                typeof(TeeCount.Units.TeeCount),
                typeof(TeeCumu.Units.TeeCumu),
                typeof(TeeDonutEdit.Units.TeeDonutEdit),
                typeof(TeeCursorEdit.Units.TeeCursorEdit),
                typeof(TeeTriSurfEdit.Units.TeeTriSurfEdit),
                typeof(MyPoint.Units.MyPoint),
                typeof(Bar3D.Units.Bar3D),
                typeof(BigCandl.Units.BigCandl),
                typeof(ImaPoint.Units.ImaPoint),
                typeof(ImageBar.Units.ImageBar),
                typeof(TeeImaEd.Units.TeeImaEd),
                typeof(TeeRose.Units.TeeRose),
                typeof(TeeBoxPlot.Units.TeeBoxPlot),
                typeof(TeeHistoEdit.Units.TeeHistoEdit),
                typeof(TeeTools.Units.TeeTools),
                typeof(TeeColorLineEditor.Units.TeeColorLineEditor),
                typeof(TeeColorBandEdit.Units.TeeColorBandEdit),
                typeof(TeeAxisArrowEdit.Units.TeeAxisArrowEdit),
                typeof(TeeDrawLineEditor.Units.TeeDrawLineEditor),
                typeof(TeeImageToolEdit.Units.TeeImageToolEdit),
                typeof(TeeAnnToolEdit.Units.TeeAnnToolEdit),
                typeof(TeeBarJoinEditor.Units.TeeBarJoinEditor),
                typeof(TeeLinePointEditor.Units.TeeLinePointEditor),
                typeof(TeeRotateToolEditor.Units.TeeRotateToolEditor),
                typeof(TeeHighLowEdit.Units.TeeHighLowEdit),
                typeof(TeeClockEditor.Units.TeeClockEditor),
                typeof(TeeBoxPlotEditor.Units.TeeBoxPlotEditor),
                typeof(TeeWindRoseEditor.Units.TeeWindRoseEditor),
                typeof(TeeColorGridEditor.Units.TeeColorGridEditor),
                typeof(TeeWaterFallEdit.Units.TeeWaterFallEdit),
                typeof(TeeSmith.Units.TeeSmith),
                typeof(TeePyramid.Units.TeePyramid),
                typeof(TeePyramidEdit.Units.TeePyramidEdit),
                typeof(TeeNearestToolEditor.Units.TeeNearestToolEditor),
                typeof(TeeSmithEdit.Units.TeeSmithEdit),
                typeof(TeeCalendarEditor.Units.TeeCalendarEditor),
                typeof(TeePageNumTool.Units.TeePageNumTool),
                typeof(TeeMapSeries.Units.TeeMapSeries),
                typeof(TeeMapSeriesEdit.Units.TeeMapSeriesEdit),
                typeof(TeeVolumePipeEditor.Units.TeeVolumePipeEditor),
                typeof(TeeMarksTipToolEdit.Units.TeeMarksTipToolEdit),
                typeof(TeeDragMarksEdit.Units.TeeDragMarksEdit),
                typeof(TeeDragPoint.Units.TeeDragPoint),
                typeof(TeeFunnel.Units.TeeFunnel),
                typeof(TeeFunnelEditor.Units.TeeFunnelEditor),
                typeof(TeeADXFuncEditor.Units.TeeADXFuncEditor),
                typeof(TeeMovAveFuncEdit.Units.TeeMovAveFuncEdit),
                typeof(TeeSpline.Units.TeeSpline),
                typeof(TeeSmoothFuncEdit.Units.TeeSmoothFuncEdit),
                typeof(TeeTransposeTool.Units.TeeTransposeTool),
                typeof(TeeCompressOHLC.Units.TeeCompressOHLC),
                typeof(TeeMACDFuncEdit.Units.TeeMACDFuncEdit),
                typeof(TeeBollingerEditor.Units.TeeBollingerEditor),
                typeof(TeeRMSFuncEdit.Units.TeeRMSFuncEdit),
                typeof(TeeExpAveFuncEdit.Units.TeeExpAveFuncEdit),
                typeof(TeeGanttTool.Units.TeeGanttTool),
                typeof(TeeGridBandToolEdit.Units.TeeGridBandToolEdit),
                typeof(TeeCLVFunction.Units.TeeCLVFunction),
                typeof(TeeOBVFunction.Units.TeeOBVFunction),
                typeof(TeeCCIFunction.Units.TeeCCIFunction),
                typeof(TeePVOFunction.Units.TeePVOFunction),
                typeof(TeeDownSampling.Units.TeeDownSampling),
                typeof(TeePointFigure.Units.TeePointFigure),
                typeof(TeeGaugeEditor.Units.TeeGaugeEditor),
                typeof(TeeTowerEdit.Units.TeeTowerEdit),
                typeof(TeeVectorEdit.Units.TeeVectorEdit),
                typeof(TeeSeriesAnimEdit.Units.TeeSeriesAnimEdit),
                typeof(TeePieTool.Units.TeePieTool),
                typeof(TeeSeriesBandTool.Units.TeeSeriesBandTool),
                typeof(TeeExtraLegendTool.Units.TeeExtraLegendTool),
                typeof(TeeSelectorTool.Units.TeeSelectorTool),
                typeof(TeeLighting.Units.TeeLighting),
                typeof(TeeLegendScrollBar.Units.TeeLegendScrollBar),
                typeof(TeeSurfaceTool.Units.TeeSurfaceTool),
                typeof(TeeDataTableEditor.Units.TeeDataTableEditor),
                typeof(TeeScroB.Units.TeeScroB),
                typeof(TeeIsoSurface.Units.TeeIsoSurface),
                typeof(TeeSeriesStats.Units.TeeSeriesStats),
                typeof(TeeTransposeSeries.Units.TeeTransposeSeries),
                typeof(TeeHistogram.Units.TeeHistogram),
                typeof(TeeSubsetEditor.Units.TeeSubsetEditor),
                typeof(TeeAntiAlias.Units.TeeAntiAlias),
                typeof(TeeHighLowLine.Units.TeeHighLowLine),
                typeof(TeeSeriesRegion.Units.TeeSeriesRegion),
                typeof(TeeFrameTool.Units.TeeFrameTool),
                typeof(TeeSAR.Units.TeeSAR),
                typeof(TeeLegendPalette.Units.TeeLegendPalette),
                typeof(TeePolarGrid.Units.TeePolarGrid),
                typeof(TeeBannerTool.Units.TeeBannerTool),
                typeof(TeeText3D.Units.TeeText3D),
                typeof(TeeSubChart.Units.TeeSubChart),
                typeof(TeeChartBook.Units.TeeChartBook),
                typeof(TeeMagnifyTool.Units.TeeMagnifyTool),
                typeof(TeeFaderTool.Units.TeeFaderTool),
                typeof(TeeCurveFittingEditor.Units.TeeCurveFittingEditor),
                typeof(TeeAxisScrollEdit.Units.TeeAxisScrollEdit),
                typeof(TeeOrgSeries.Units.TeeOrgSeries),
                typeof(TeeTagCloud.Units.TeeTagCloud),
                typeof(TeeRenkoSeries.Units.TeeRenkoSeries),
                typeof(TeeKagiSeries.Units.TeeKagiSeries),
                typeof(TeeNumericGauge.Units.TeeNumericGauge),
                typeof(TeeLinearGauge.Units.TeeLinearGauge),
                typeof(TeeLinkTool.Units.TeeLinkTool),
                typeof(TeeFibonacci.Units.TeeFibonacci),
                typeof(TeeCircularGauge.Units.TeeCircularGauge)
            })
            {
                // Types already initialized elsewhere, such as Chart or TeEngine, are not run a
                // second time, because RunClassConstructor does nothing for them.
                RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
            }
            // Finalization is passed here as a method group, before the registration on the next
            // line that it undoes.
            System.__na72c6c8fc57917a5275fac75(Finalization);
            // Runs only after all listed units, including TeeConst whose extension text it uses,
            // have been initialized.
            RegisterChartFileFormat();
        }
        /// <summary>
        /// Returns the chosen file name, or an empty string when the user cancels; the dialog has
        /// no owner and is freed in the outer finally, while the export list and its objects are
        /// freed in the inner finally, so both are released even if saving throws.
        /// </summary>
        public static string SaveChartDialog(Chart.TCustomChart AChart)
        {
            string result ;
            TSaveDialog SaveDia;
            int t, Counter;
            TStringList tmpExports;
            result = "";
            SaveDia = new TSaveDialog((Component)null);
            try
            {
                // Builds the first filter entry as description plus pattern: with an extension X
                // the Filter ends up as the Tee files text followed by " (*.X)|*.X", which makes
                // the native format FilterIndex 1.
                SaveDia.Filter = TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles + " (*." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + ")";
                SaveDia.Filter = SaveDia.Filter + "|*." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
                // Hides the read-only check box and asks before overwriting an existing file.
                SaveDia.Options = Borland.Vcl.TOpenOptions.ofHideReadOnly | Borland.Vcl.TOpenOptions.ofOverwritePrompt;
                tmpExports = new TStringList();
                try
                {
                    // The native entry is set before this call so it stays first in the filter,
                    // the index the code below treats as 1; afterwards each object in tmpExports
                    // is expected to be a TTeeExportFormat, as both loops cast them that way.
                    TeeExport.Units.TeeExport.TeeFillPictureDialog(SaveDia, AChart, tmpExports);
                    // DefaultExt is the native extension whichever filter the user picks later.
                    SaveDia.DefaultExt = TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
                    if (SaveDia.Execute())
                    {
                        // FilterIndex is 1-based, so 1 is the native entry built above and is
                        // saved through SaveChartToFile; every other index is looked up among the
                        // export formats.
                        if (SaveDia.FilterIndex == 1)
                        {
                            TeeStore.Units.TeeStore.SaveChartToFile(AChart, SaveDia.FileName, true, false);
                        }
                        else
                        {
                            // Counter is fixed at Count - 1 before the loop, so an empty list
                            // gives Counter = -1 and no pass at all; for example with the user on
                            // filter 3, each format is asked WantsFilterIndex(3) in list order and
                            // the first that answers true writes the file.
                            for (t = 0, Counter = tmpExports.Count - 1; t <= Counter; t ++)
                            {
                                if ((tmpExports.get_Objects(t) as TeeExport.TTeeExportFormat).WantsFilterIndex(SaveDia.FilterIndex))
                                {
                                    (tmpExports.get_Objects(t) as TeeExport.TTeeExportFormat).SaveToFile(SaveDia.FileName);
                                    // Stops at the first match, so only one export is written even
                                    // if several formats accept the same index.
                                    break;
                                }
                            }
                        }
                        // Set whenever the dialog was confirmed, including the case where no
                        // export format matched the index and nothing was written.
                        result = SaveDia.FileName;
                    }
                }
                finally
                {
                    // The objects are freed one by one, in the same index order as the search
                    // loop, before the list itself.
                    for (t = 0, Counter = tmpExports.Count - 1; t <= Counter; t ++)
                    {
                        (tmpExports.get_Objects(t) as TeeExport.TTeeExportFormat).Free();
                    }
                    tmpExports.Free();
                }
            }
            finally
            {
                SaveDia.Free();
            }
            return result;
        }
        /// <summary>
        /// Shows the series editor for ASeries as a modal dialog owned by AOwner and returns only
        /// after it closes; the form is freed in finally even if ShowModal throws.
        /// </summary>
        public static void EditOneSeries(Borland.Vcl.TControl AOwner, TeEngine.TChartSeries ASeries)
        {
            TForm tmpForm;
            tmpForm = TeePenDlg.Units.TeePenDlg.TeeCreateForm(TeeEdiSeri.Units.TeeEdiSeri.SeriesEditorForm(ASeries), AOwner);
            try
            {
                // Leaves only the system menu among the border icons, so no minimize, maximize or
                // help button is offered.
                tmpForm.BorderIcons = Borland.Vcl.TBorderIcons.biSystemMenu;
                // Scaled false keeps the form at its designed pixel size instead of rescaling it
                // for the screen font.
                tmpForm.Scaled = false;
                // TeeMsg_Editing must hold at most one format placeholder, since only the series
                // Name is supplied.
                tmpForm.Caption = Borland.Vcl.Units.SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_Editing, new object[]{ ASeries.Name});
                // Tag carries the series object itself to the form.
                tmpForm.Tag = ASeries;
                // Grows the form by one caption bar plus one dialog-frame thickness as reported by
                // Windows; for example a 300-pixel form with a 23-pixel caption and a 3-pixel
                // frame becomes 326 pixels tall.
                tmpForm.Height = tmpForm.Height + Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CYDLGFRAME) + Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CYCAPTION);
                tmpForm.ShowModal();
            }
            finally
            {
                tmpForm.Free();
            }
        }
        /// <summary>
        /// Undoes RegisterChartFileFormat by unregistering through the same TPicture key and the
        /// same ChartImageFactory instance, so both methods must stay in step.
        /// </summary>
        public static void Finalization() { Borland.Vcl.TPicture.UnregisterGraphicClass(Borland.Vcl.TPicture.__na41c70886e64df1cc4cecae4.__nb235c1e93c71e7796b98d39c, (Borland.Vcl.TGraphic.GraphicClassRef)TChartImage.ChartImageFactory.Instance); }
        public static void RegisterChartFileFormat() 
        {
            // Ties the TeeMsg_TeeExtension extension, described as TeeChart, to the
            // ChartImageFactory graphic class in TPicture, so pictures loaded from files with that
            // extension use that class.
            Borland.Vcl.TPicture.RegisterFileFormat(Borland.Vcl.TPicture.__na41c70886e64df1cc4cecae4.__nb235c1e93c71e7796b98d39c, TeeConst.Units.TeeConst.TeeMsg_TeeExtension, "TeeChart", (Borland.Vcl.TGraphic.GraphicClassRef)TChartImage.ChartImageFactory.Instance);
        }
    }
}
