/*
 * Opens the chart gallery dialog and turns what the user picks into a series or function class,
 * then creates, replaces or retypes chart series from that choice. GetChartGalleryClass is the
 * hub: it packs its arguments into a GallyOptions record and, depending on the gallery mode
 * setting, shows either the classic TTeeGallery or the alternate TTeeGalleryForm. Both dialogs
 * write their picks back through ref parameters and ap.Result. CreateNewSeriesGallery builds on
 * that to create the series, and the change and add helpers build on CreateNewSeriesGallery. The
 * static constructor installs TeeAddGallery and TeeChangeGallery into TeeLisB's hooks, and
 * Finalization clears them again.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.ComponentDesigner;
using Borland.Vcl.Design.ColnEdit;
using Borland.Vcl.Design.HelpIntf;
using Borland.Vcl.Design.FldLinks;
using Borland.Vcl.Design.ExptIntf;
using Borland.Vcl.Design.Actions;
using Borland.Vcl.Design.ToolsAPI;
using Borland.Vcl.Design.Menus;
using Borland.Vcl.Design.StrEdit;
using Borland.Vcl.Design.SrcEditors;
using Borland.Vcl.Design.FieldsEditor;
using Borland.Vcl.Design.DataSetDesigner;
using Borland.Vcl.Design.Designer;
using Borland.Vcl.Design.DDEMan;
using Borland.Vcl.Design.IStreamPersistX;
using TeeGally.Units;

namespace TeeGally.Units
{
  using Borland.Vcl.Units;
  using System;
  using System.Runtime.CompilerServices;

  #region Delphi Class TeeGally

  public sealed class TeeGally
  {
    public const string TeeMsg_RememberGallerySize = "RememberGallerySize";

    /// <summary>
    /// Compared with the value ShowModal returns, so only an OK close applies the user's choice;
    /// any other close leaves every ref argument as it was passed in.
    /// </summary>
    private const int mrOk = 1;

    static TeeGally()
    {
      RuntimeHelpers.RunClassConstructor(typeof(TeeGally).TypeHandle);
      // Runs the class constructors of the units this code depends on, so their static state is
      // set up before the hooks are registered at the end of this constructor.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryPanel.Units.TeeGalleryPanel).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeLisB.Units.TeeLisB).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryAlternate.Units.TeeGalleryAlternate).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      // Finalization is handed over here as a _FinalizeHandler delegate; it is the method that
      // clears the TeeLisB hooks set on the next line.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      RegisterGalleryHandlers();
    }

    /// <summary>
    /// The dialog is configured from the caller's values before ShowModal, and results are read
    /// back only after an OK close; the dialog is freed in the finally block even if setup throws.
    /// </summary>
    internal static void ShowGalleryDialog(ref int SubIndex, 
      ref TeEngine.TTeeFunction.FunctionClass tmpFunctionClass, 
      ref TeEngine.TChartSeries.SeriesClass tmpClass, 
      ref int ColorPaletteIndex, 
      ref bool Show3D, ref GallyOptions ap)
    {
      TTeeGallery TTeeGallery;
      TTeeGallery = new TTeeGallery(ap.AOwner);
      try
      {
        TeePenDlg.Units.TeePenDlg.PositionToCenter(TTeeGallery);
        TTeeGallery.CB3D.Checked = Show3D;
        TTeeGallery.ChartGalleryPanel1.SelectedSeries = ap.OldSeries;
        if (!ap.ShowFunctions) {
          TTeeGallery.HideFunctions();
        }
        TTeeGallery.ChartGalleryPanel1.CheckSeries = ap.CheckValidSeries;
        TTeeGallery.SetPalette(ColorPaletteIndex);
        // The palette index is updated on OK even when GetSeriesClass then reports no selection.
        if (TTeeGallery.ShowModal() == mrOk) {
          ColorPaletteIndex = TTeeGallery.SelectedPaletteIndex();
          ap.Result = TTeeGallery.ChartGalleryPanel1.GetSeriesClass(ref tmpClass, 
            ref tmpFunctionClass, ref SubIndex);
          if (ap.Result) {
            // Show3D becomes true only when the 3D box is checked and the selected preview chart
            // is in 3D; if GetSeriesClass returns false, Show3D keeps the caller's value.
            Show3D = ((TTeeGallery.CB3D.Checked && TTeeGallery
              .ChartGalleryPanel1.SelectedChart.View3D) ? 1 : 0) != 0;
          }
        }
      }

      finally
      {
        TTeeGallery.Free();
      }

    }

    /// <summary>
    /// This form receives no palette index, old series, function flag or validity check, so for
    /// this path ColorPaletteIndex comes back unchanged and only the class, function, sub-index and
    /// 3D flag can change.
    /// </summary>
    internal static void ShowAlternateGalleryDialog(ref int SubIndex, ref TeEngine.TTeeFunction.FunctionClass tmpFunctionClass, 
      ref TeEngine.TChartSeries.SeriesClass tmpClass, ref bool Show3D, ref GallyOptions ap)
    {
      TeeGalleryAlternate.TTeeGalleryForm Form;
      Form = new TeeGalleryAlternate.TTeeGalleryForm(ap.AOwner);
      try
      {
        TeePenDlg.Units.TeePenDlg.PositionToCenter(Form);
        Form.CB3D.Checked = Show3D;
        // Translation is applied here only; the classic path does not call TeeTranslateControl.
        TeeProcs.Units.TeeProcs.TeeTranslateControl(Form);
        if (Form.ShowModal() == mrOk) {
          ap.Result = Form.ChartGalleryPanel1.GetSeriesClass(ref tmpClass, ref tmpFunctionClass, 
            ref SubIndex);
          if (ap.Result) {
            Show3D = ((Form.CB3D.Checked && Form.ChartGalleryPanel1.SelectedChart
              .View3D) ? 1 : 0) != 0;
          }
        }
      }

      finally
      {
        Form.Free();
      }

    }

    /// <summary>
    /// Returns true only when a dialog closed with OK and GetSeriesClass found a selection. On a
    /// false result the ref arguments may still have been changed.
    /// </summary>
    public static bool GetChartGalleryClass(Component AOwner, 
      TeEngine.TChartSeries OldSeries, bool ShowFunctions, 
      ref TeEngine.TChartSeries.SeriesClass tmpClass, ref bool Show3D, 
      ref TeEngine.TTeeFunction.FunctionClass tmpFunctionClass, bool CheckValidSeries, 
      ref int SubIndex, ref int ColorPaletteIndex)
    {
      GallyOptions ap;
      ap.CheckValidSeries = CheckValidSeries;
      ap.ShowFunctions = ShowFunctions;
      ap.OldSeries = OldSeries;
      ap.AOwner = AOwner;
      ap.Result = false;
      // A gallery mode of 0 selects the classic dialog; any other value selects the alternate
      // form.
      if (TeeGalleryPanel.TChartGalleryPanel.DefaultMode(
        TeeGalleryPanel.TChartGalleryPanel.SmoothSettings.GalleryMode) == 0) {
        ShowGalleryDialog(ref SubIndex, ref tmpFunctionClass, ref tmpClass, 
          ref ColorPaletteIndex, ref Show3D, ref ap);
      } else {
        ShowAlternateGalleryDialog(ref SubIndex, ref tmpFunctionClass, ref tmpClass, ref Show3D, ref ap);
      }
      return ap.Result;
    }

    /// <summary>
    /// Shortcut for adding a series: no old series, same type allowed, no validity check. The
    /// sub-index result is discarded.
    /// </summary>
    public static TeEngine.TChartSeries CreateNewSeriesGallery(Component AOwner, 
      TeEngine.TCustomAxisPanel AChart)
    {
      TeEngine.TChartSeries result;
      int R = 0;
      result = CreateNewSeriesGallery(AOwner, null, AChart, true, false, ref R);
      return result;
    }

    /// <summary>
    /// Returns null when the dialog is cancelled or the choice would not change the series. On
    /// success the chart's 3D flag and palette index are written back before any series is created.
    /// </summary>
    public static TeEngine.TChartSeries CreateNewSeriesGallery(Component AOwner, 
      TeEngine.TChartSeries OldSeries, TeEngine.TCustomAxisPanel tmpChart, bool AllowSameType, 
      bool CheckSeries, ref int SubIndex)
    {
      TeEngine.TChartSeries result = null;
      bool View3D = tmpChart.View3D;
      TeEngine.TChartSeries.SeriesClass tmpClass = null;
      TeEngine.TTeeFunction.FunctionClass tmpFunctionClass = null;
      // The chart is cast to TCustomChart here and below, so tmpChart must be a TCustomChart or
      // the cast throws.
      int NewColorPaletteIndex = ((Chart.TCustomChart)tmpChart).ColorPaletteIndex;
      // AllowSameType is passed as the ShowFunctions flag, so function tabs are hidden whenever
      // the same type is not allowed.
      if (GetChartGalleryClass(AOwner, OldSeries, AllowSameType, ref tmpClass, 
        ref View3D, ref tmpFunctionClass, CheckSeries, ref SubIndex, 
        ref NewColorPaletteIndex)) {
        tmpChart.View3D = View3D;
        ((Chart.TCustomChart)tmpChart).ColorPaletteIndex = NewColorPaletteIndex;
        // A new series is created when there is no old series, when the same type is allowed, when
        // the class differs, or when a sub-gallery style was picked. Example: an old series of the
        // chosen class with AllowSameType false and SubIndex -1 yields null.
        if (((OldSeries == null) || AllowSameType) || 
          (!Equals(tmpClass, OldSeries.ClassType())) || (SubIndex != -1)) {
          if (OldSeries != null) {
            // The AOwner parameter was only the dialog owner. The new series is owned by the old
            // series' owner, or by the chart's owner when there is no old series.
            AOwner = Borland.Vcl.TComponentHelper.get_Owner(OldSeries);
          } else {
            AOwner = Borland.Vcl.TComponentHelper.get_Owner(tmpChart);
          }
          result = Chart.Units.Chart.CreateNewSeries(AOwner, tmpChart, tmpClass, 
            tmpFunctionClass);
          // SubIndex -1 means no sub-style was picked. Otherwise the new series' class applies
          // that sub-gallery style to the series.
          if (SubIndex != -1) {
            (Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(result) 
              as TeEngine.TChartSeries.SeriesClass).SetSubGallery(result, SubIndex);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// On success the caller's reference is replaced by the new series after AssignSeries, so
    /// tmpSeries must not be used as the old object afterwards. On cancel it is left untouched.
    /// </summary>
    public static void ChangeSeriesTypeGallery(Component AOwner, 
      ref TeEngine.TChartSeries tmpSeries)
    {
      int K = 0;
      TeEngine.TChartSeries TmpS;
      TmpS = CreateNewSeriesGallery(AOwner, tmpSeries, tmpSeries.ParentChart, false, true, ref K);
      if (TmpS != null) {
        Chart.Units.Chart.AssignSeries(ref tmpSeries, ref TmpS);
        tmpSeries = TmpS;
        // The sub-gallery style is applied again after AssignSeries.
        if (K != -1) {
          (Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(tmpSeries) 
            as TeEngine.TChartSeries.SeriesClass).SetSubGallery(tmpSeries, K);
        }
      }
    }

    /// <summary>
    /// The first series serves as both dialog preselection and template, and an empty chart does
    /// nothing. After the template is replaced, ChangeAllSeriesType moves every series to the new
    /// series' class.
    /// </summary>
    public static void ChangeAllSeriesGallery(Component AOwner, Chart.TCustomChart AChart)
    {
      TeEngine.TChartSeries S;
      TeEngine.TChartSeries TmpS;
      int K = 0;
      if (AChart.SeriesCount() > 0) {
        TmpS = AChart[0];
        S = CreateNewSeriesGallery(AOwner, TmpS, AChart, false, true, ref K);
        if (S != null) {
          Chart.Units.Chart.AssignSeries(ref TmpS, ref S);
          Chart.Units.Chart.ChangeAllSeriesType(AChart, (S.ClassType() as TeEngine.TChartSeries.SeriesClass));
        }
      }
    }

    /// <summary>
    /// Function-only picker: it returns null on cancel or when nothing is selected. The series
    /// class and sub-index it fills are discarded, as is GetSeriesClass's boolean result.
    /// </summary>
    public static TeEngine.TTeeFunction.FunctionClass GetChartGalleryFunction(Component AOwner)
    {
      TTeeGallery TTeeGallery;
      TeEngine.TTeeFunction.FunctionClass Result = null;
      TTeeGallery = new TTeeGallery(AOwner);
      TeEngine.TChartSeries.SeriesClass tmpClass = null;
      int SubIndex = 0;
      try
      {
        TeePenDlg.Units.TeePenDlg.PositionToCenter(TTeeGallery);
        // Tab 0 is removed before the dialog is shown, and OnlyFunctions restricts the remaining
        // choices to functions.
        TTeeGallery.TabTypes.Tabs.Delete(0);
        TTeeGallery.OnlyFunctions = true;
        if (TTeeGallery.ShowModal() == mrOk) {
          TTeeGallery.ChartGalleryPanel1.GetSeriesClass(ref tmpClass, ref Result, ref SubIndex);
        }
      }

      finally
      {
        TTeeGallery.Free();
      }

      return Result;
    }

    /// <summary>
    /// TeeLisB add hook: a null chart returns null without showing a dialog. Otherwise the gallery
    /// opens with the same type allowed and no validity check.
    /// </summary>
    internal static TeEngine.TChartSeries TeeAddGallery(Component AOwner, 
      Chart.TCustomChart Chart, TeEngine.TChartSeries Series)
    {
      TeEngine.TChartSeries result;
      if (Chart != null) {
        int R = 0;
        result = CreateNewSeriesGallery(AOwner, Series, Chart, 
          true, false, ref R);
      } else {
        result = null;
      }
      return result;
    }

    /// <summary>
    /// TeeLisB change hook: returns the class of Series after the call. That is the new class if
    /// the series was replaced, or the original class when the dialog is cancelled.
    /// </summary>
    internal static TeEngine.TChartSeries.SeriesClass TeeChangeGallery(Component AOwner, 
      ref TeEngine.TChartSeries Series)
    {
      TeEngine.TChartSeries.SeriesClass result;
      ChangeSeriesTypeGallery(AOwner, ref Series);
      result = (Series.ClassType() as TeEngine.TChartSeries.SeriesClass);
      return result;
    }

    /// <summary>
    /// Nulls both TeeLisB hooks so they no longer point at methods here.
    /// </summary>
    public static void Finalization()
    {
      TeeLisB.Units.TeeLisB.TeeChangeGalleryProc = null;
      TeeLisB.Units.TeeLisB.TeeAddGalleryProc = null;
    }

    public static void RegisterGalleryHandlers()
    {
      TeeLisB.Units.TeeLisB.TeeAddGalleryProc = 
        new TeeLisB.AddGalleryHandler(TeeAddGallery);
      TeeLisB.Units.TeeLisB.TeeChangeGalleryProc = 
        new TeeLisB.ChangeGalleryHandler(TeeChangeGallery);
    }
  }

  #endregion

}
