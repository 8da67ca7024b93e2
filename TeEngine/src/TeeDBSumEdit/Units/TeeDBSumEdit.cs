/*
 * Shows the database summary editor as a modal dialog for one series, and turns the group part of
 * a "#"-prefixed string into a group step. It also registers the summary source factory in
 * TeeSources when loaded and removes it in Finalization. TeeGetDBGroup depends on DBChart's
 * TeeGetDBPart and StrToDBGroup, so that unit's class constructor is among those forced to run
 * before registration.
 */
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeDBSumEdit.Units
{
  public sealed class TeeDBSumEdit
  {
    #region Uses
    /// <summary>
    /// Dependencies, including DBChart and Series, are initialized before Finalization is handed
    /// off and the summary source is registered.
    /// </summary>
    static TeeDBSumEdit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeDBEdit.Units.TeeDBEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::DBChart.Units.DBChart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
      RegisterSumEditor();
    }

    #endregion

    #region Constants, Types and Variables
    #endregion

    #region Statics
    #endregion

    #region Routines
    /// <summary>
    /// Creates a summary editor owned by AOwner and sets it up as a fixed dialog with its button
    /// panel visible. It returns true only when the user closes it with OK.
    /// </summary>
    public static bool TeeDBSummaryEditor(global::System.ComponentModel.Component AOwner, TeEngine.TChartSeries ASeries)
    {
      bool Result;
      TDBChartSumEditor TheEditor;
      TheEditor = new TDBChartSumEditor(AOwner);
      try
      {
        TheEditor.Align = global::Borland.Vcl.TAlign.alNone;
        // The series is stored in the form's Tag, which is the only link from the editor to the
        // series here.
        TheEditor.Tag = ASeries;
        TheEditor.BorderStyle = global::Borland.Vcl.TFormBorderStyle.bsDialog;
        TheEditor.Caption = global::TeeConst.Units.TeeConst.TeeMsg_DBSumEditCaption;
        TheEditor.PanelButtons.Show();
        // ShowModal blocks until the dialog closes; any result other than mrOk, such as Cancel,
        // gives false.
        Result = TheEditor.ShowModal() == global::Borland.Vcl.Units.Controls.mrOk;
      
      }
      finally
      {
      // The editor is freed in finally, so it is released even if setup or ShowModal throws.
      TheEditor.Free();
      }
      return Result;
    }

    /// <summary>
    /// Returns true and sets Step when St carries a non-empty first part. Otherwise it returns
    /// false and leaves Step unchanged.
    /// </summary>
    internal static bool TeeGetDBGroup(string St, ref DBChart.TTeeDBGroup Step)
      {
      bool Result;
      Result = false;
      St = global::DBChart.Units.DBChart.TeeGetDBPart(1, St);
      // A non-empty part that is not a known keyword still gives true, with Step set to dgNone by
      // StrToDBGroup.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "") != 0)
      {
        Result = true;
        Step = global::DBChart.Units.DBChart.StrToDBGroup(St);
      } 
      // of if
  
      return Result;
    }

    #endregion

    /// <summary>
    /// Removes the TeeDummy instance that RegisterSumEditor added, keeping the two calls paired.
    /// </summary>
    public static void Finalization()
    {
      global::TeEngine.Units.TeEngine.TeeSources().Remove(global::TeeDBSumEdit.TDBSummarySource.SummarySourceFactory.TeeDummy);
    }
    public static void RegisterSumEditor() {
      global::TeEngine.Units.TeEngine.TeeSources().Add(global::TeeDBSumEdit.TDBSummarySource.SummarySourceFactory.TeeDummy);
    }
    private sealed class TeeDBSumEditRefs
    {
      private TDBChartSumEditor TDBChartSumEditor;
    }
  }

}
