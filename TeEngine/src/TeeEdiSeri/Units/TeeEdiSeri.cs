/*
 * Opens the series editor as a modal dialog for one chart series, and maps a series to its editor
 * form class. The static constructor clears the two creation hooks, forces the static constructors
 * of the listed units to run, and then calls InitializeSeriesEditor, which has no body.
 * EditSeriesDialog builds and frees its own form on each call, while SeriesEditorForm only
 * resolves a class and creates nothing.
 */
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeEngine;
using TeeProcs;
using Chart;
using TeeGally;
using TeCanvas;
using TeePenDlg;
using TeeLisB;
using TeeFuncEdit;
using TeePoEdi;
using TeeMargins;
using TeeSourceEdit;
using TeeConst;
using TeeNavigator;
using TeeChartGrid;

namespace TeeEdiSeri.Units
{
    public static class TeeEdiSeri
    {
        /// <summary>
        /// Public hooks that the static constructor sets to null, so they hold null until a caller
        /// assigns them.
        /// </summary>
        public static TOnCreateEditSeries InternalOnCreateEditSeries;
        public static TOnCreateEditSeriesObj InternalOnCreateEditSeriesObj;

        /// <summary>
        /// The form is set up for a single series: the combo box gets exactly one item, the series
        /// itself, and Panel1 and the data source tab are hidden. ASeries must not be null, since
        /// its Name is read for the caption before the form is shown.
        /// </summary>
        public static void EditSeriesDialog(Component AOwner, TChartSeries ASeries)
        {
            TFormTeeSeries tmpForm = (TFormTeeSeries)TeePenDlg.Units.TeePenDlg.TeeCreateForm(TFormTeeSeries.TeeSeriesFormInfo.chk, AOwner);
            try
            {
                TeeProcs.Units.TeeProcs.TeeTranslateControl(tmpForm);
                // Shifting 1 by the ordinal of biSystemMenu builds a set that holds only that
                // flag, so biMinimize, biMaximize and biHelp are all left out.
                tmpForm.BorderIcons = (TBorderIcons)(1 << (int)TBorderIcon.biSystemMenu);
                tmpForm.BorderStyle = TFormBorderStyle.bsSizeable;
                tmpForm.Scaled = false;
                // Format puts the series name into the TeeMsg_Editing text, so the title names the
                // series being edited.
                tmpForm.Caption = Borland.Vcl.Units.SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_Editing, new object[] {ASeries.Name});
                tmpForm.Tag = ASeries;
                tmpForm.Panel1.Hide();
                tmpForm.ShowTabDataSource = false;
                tmpForm.TheSeries = ASeries;
                tmpForm.CBSeries.AddItem(ASeries.Name, tmpForm.TheSeries);
                // The lone item is at index 0. The change handler is then called by hand with the
                // combo box as sender, so the selection is already in place when the handler runs,
                // and all of this happens before ShowModal.
                tmpForm.CBSeries.ItemIndex = 0;
                tmpForm.CBSeriesChange(tmpForm.CBSeries);
                tmpForm.ShowModal();
            }
            finally 
            {
                // Frees the form whether ShowModal returns normally or throws.
                tmpForm.Free();
            }
        }
        
        /// <summary>
        /// Resolves the editor form class for a series. The series goes through a System routine
        /// and is cast with as to TChartSeries.SeriesClass. EditorClass gives that class's editor,
        /// GetClass turns it into a class, and the final as cast yields null when the result is not
        /// a FormFactory.
        /// </summary>
        public static TForm.FormFactory SeriesEditorForm(TChartSeries Series)
        {
            TForm.FormFactory result;
            result = (object)(Borland.Vcl.Units.Classes.GetClass(TCustomChartElement.EditorClass(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(Series) as TChartSeries.SeriesClass))) as TForm.FormFactory;
            return result;
        }
        
        /// <summary>
        /// The hooks are cleared before any of the units below initialize.
        /// </summary>
        static TeeEdiSeri()
        {
            InternalOnCreateEditSeries = null;
            InternalOnCreateEditSeriesObj = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeCustomShapeEditor.Units.TeeCustomShapeEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeChartGrid.Units.TeeChartGrid).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator.Units.TeeNavigator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeLisB.Units.TeeLisB).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeMargins.Units.TeeMargins).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeGally.Units.TeeGally).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFuncEdit.Units.TeeFuncEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeFormatting.Units.TeeFormatting).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            InitializeSeriesEditor();
        }
        
        public static void InitializeSeriesEditor()
        {
        }
        
        private static class SeriesEditRefs
        {
            private static TNotifyTeeEvent TNotifyTeeEvent;
            private static TFormTeeSeries TFormTeeSeries;
            private static TOnCreateEditSeries TOnCreateEditSeries;
            private static TOnCreateEditSeriesObj TOnCreateEditSeriesObj;
        }
    }
}
