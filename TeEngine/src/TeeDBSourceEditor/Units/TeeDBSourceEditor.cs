/*
 * Registers the single-record series source factory in the engine's TeeSources list when the class
 * is first loaded, and removes it in Finalization. Before registering, the constructor forces the
 * class constructors of its dependency units to run, among them the DB chart, DB edit and
 * source-edit units, so the shared list and the factory exist. Registration and removal both use
 * the same TeeDummy object.
 */
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeDBSourceEditor.Units
{
  public sealed class TeeDBSourceEditor
  {
    #region Uses
    /// <summary>
    /// The constructor's order matters: dependencies run first, Finalization is handed off, and
    /// only then is the source added.
    /// </summary>
    static TeeDBSourceEditor()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeDBEdit.Units.TeeDBEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeSelectList.Units.TeeSelectList).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::DBChart.Units.DBChart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
      // Finalization is passed to this helper before the factory is added by RegisterSourceEditor.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
      RegisterSourceEditor();
    }

    #endregion

    #region Constants, Types and Variables
    #endregion

    #region Statics
    /// <summary>
    /// Removes the same TeeDummy instance that RegisterSourceEditor added.
    /// </summary>
    public static void Finalization()
    {
      global::TeEngine.Units.TeEngine.TeeSources().Remove(global::TeeDBSourceEditor.TSingleRecordSeriesSource.SingleRecordSourceFactory.TeeDummy);
    }

    #endregion

    #region Routines
    #endregion

    /// <summary>
    /// Appends the factory without checking for an existing entry, so calling it again would add a
    /// second entry.
    /// </summary>
    public static void RegisterSourceEditor() {
      global::TeEngine.Units.TeEngine.TeeSources().Add(global::TeeDBSourceEditor.TSingleRecordSeriesSource.SingleRecordSourceFactory.TeeDummy);
    }
    private sealed class TeeDBSourceEditorRefs
    {
      private TDBChartSourceEditor TDBChartSourceEditor;
    }
  }

}
