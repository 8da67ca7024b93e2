/*
 * Plugs a text-based series data source into the chart engine and shows that source's editor
 * dialog. The static constructor of TeeSeriesTextEd initializes the dependent units and passes
 * Finalization to __na72c6c8fc57917a5275fac75. It then calls RegisterSeriesTextSource, which adds
 * the TSeriesTextSource prototype to the class registry and to the engine's TeeSources list.
 * Finalization undoes both steps in reverse order. TeeEditSeriesTextSource builds a
 * TSeriesTextEditor form, hands it the source through Tag and shows it modally.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeSeriesTextEd
{
    using Units;
    using TeEngine;
    using TeeComma;
    using Buttons;
    

    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    using Forms;
    using Controls;
    using Classes;
    namespace Units{
public sealed class TeeSeriesTextEd
{
  /// <summary>
  /// Comma is the default field separator. As a compile-time constant, its value is copied into any
  /// assembly that uses it when that assembly is built.
  /// </summary>
  public const char TeeDefaultFieldSeparator = ',';
  static TeeSeriesTextEd() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesTextEd).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeURL.Units.TeeURL).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
  // Finalization is wrapped in a _FinalizeHandler and handed over before RegisterSeriesTextSource
  // runs, so it has already been passed on if registration throws.
  Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
  RegisterSeriesTextSource();
  }

  static public void TeeEditSeriesTextSource(TSeriesTextSource ASource)
  {
    // The form is built from the editor's prototype with no owner component, so the finally block
    // below is what releases it.
    TSeriesTextEditor dlg = TeePenDlg.Units.TeePenDlg.TeeCreateForm(TSeriesTextEditor.SeriesTextEditorFactory.Prototype, null) as TSeriesTextEditor;
    try
    {
      TeeProcs.Units.TeeProcs.TeeTranslateControl(dlg);
      // Tag is the only way the source reaches the dialog, and it has to be set before ShowModal,
      // which does not return until the dialog closes.
      dlg.Tag = ASource;
      dlg.ShowModal();
    }
    finally
    {
      // Runs whether translation, ShowModal or the Tag assignment throws, so the form is freed on
      // every path out of the try block.
      dlg.Free();
    }
  }

  /// <summary>
  /// Reverses RegisterSeriesTextSource: it takes the prototype out of TeeSources first and then
  /// removes the class from the registry.
  /// </summary>
  static public void Finalization()
  {
    TeEngine.Units.TeEngine.TeeSources().Remove(TSeriesTextSource.SeriesTextSourceFactory.Prototype);
    Borland.Vcl.Units.Classes.UnRegisterClass(TSeriesTextSource.SeriesTextSourceFactory.Prototype);
  }

  static public void RegisterSeriesTextSource()
  {
    // Registers the class and only then lists it in TeeSources; Finalization removes it in the
    // opposite order.
    Borland.Vcl.Units.Classes.RegisterClass(TSeriesTextSource.SeriesTextSourceFactory.Prototype);
    TeEngine.Units.TeEngine.TeeSources().Add(TSeriesTextSource.SeriesTextSourceFactory.Prototype);
  }

  /// <summary>
  /// Declares null fields typed TSeriesTextGetValue, TSeriesTextField and TSeriesTextEditor. They
  /// are never read, and warning 169 is suppressed for them.
  /// </summary>
  static private class SeriesTextTypes {
    #pragma warning disable 169
    private static TSeriesTextGetValue TSeriesTextGetValue = null;
    private static TSeriesTextField TSeriesTextField = null;
    private static TSeriesTextEditor TSeriesTextEditor = null;
    #pragma warning restore 169
  }

}
}
}
