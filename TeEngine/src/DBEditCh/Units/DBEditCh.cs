/*
 * Adds the dataset series source factory to the engine's TeeSources list when the class is first
 * loaded, and removes it again in Finalization. Before registering, the constructor forces the
 * class constructors of its dependency units to run, including the DB chart, source-editor and
 * summary-editor units. Add and Remove work on the same TeeDummy object, so the two calls must
 * stay paired.
 */
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DBEditCh.Units
{
  public sealed class DBEditCh
  {
    #region Uses
    /// <summary>
    /// Dependencies are initialized first so that TeeSources and the factory exist before
    /// RegisterEditChSource runs.
    /// </summary>
    static DBEditCh()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeDBEdit.Units.TeeDBEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::DBChart.Units.DBChart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeDBSourceEditor.Units.TeeDBSourceEditor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeDBSumEdit.Units.TeeDBSumEdit).TypeHandle);
      // Finalization is passed to this helper before the source is registered on the next line.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
      RegisterEditChSource();
    }

    #endregion

    #region Constants, Types and Variables
    public const byte MaxValueSources = 16;
    #endregion

    #region Statics
    /// <summary>
    /// Removes exactly the object that RegisterEditChSource added, so the list is left as it was
    /// before registration.
    /// </summary>
    public static void Finalization()
    {
      global::TeEngine.Units.TeEngine.TeeSources().Remove(TDataSetSeriesSource.DataSetSourceFactory.TeeDummy);
    }

    #endregion

    #region Routines
    #endregion

    /// <summary>
    /// Each call adds the factory once more. Only the static constructor calls it here, so it is
    /// added once per load.
    /// </summary>
    public static void RegisterEditChSource() {
      global::TeEngine.Units.TeEngine.TeeSources().Add(TDataSetSeriesSource.DataSetSourceFactory.TeeDummy);
    }
    private sealed class DBEditChRefs
      {
      private TDBChartEditor TDBChartEditor;
    }
  }

}
