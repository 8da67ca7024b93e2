/*
 * Holds one shared callback, OnGetDesignerNames, that other code can set. It clears the callback
 * in Finalization. Loading the class first runs the class constructors of its dependency units,
 * then passes Finalization to a helper before the empty InitTeeDBEdit runs.
 */
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeDBEdit.Units
{
  /// <summary>
  /// Support for calling the DBChart Editor dialog. 
  ///
  /// - Needed by the Chart Editor Dialog when using a TDBChart component.
  ///  </summary>
  public sealed class TeeDBEdit
  {
    #region Uses
    /// <summary>
    /// The listed units are initialized in order so that everything this unit relies on is ready
    /// first.
    /// </summary>
    static TeeDBEdit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::DBChart.Units.DBChart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
      InitTeeDBEdit();
    }

    #endregion

    #region Constants, Types and Variables
    /// <summary>
    /// Public and static, so there is one value for the whole program. Any assignment replaces the
    /// previous handler, and it stays null until set.
    /// </summary>
    public static TOnTeeDBGetDesignerNames OnGetDesignerNames;
    #endregion

    #region Statics
    /// <summary>
    /// Resets the handler to null so that no callback survives this unit's finalization.
    /// </summary>
    public static void Finalization()
    {
      OnGetDesignerNames = null;
    }

    #endregion

    #region Routines
    #endregion

    public static void InitTeeDBEdit() {}
    private sealed class TeeDBEditRefs
    {
      private TBaseDBChartEditor TBaseDBChartEditor;
    }
  }

}
