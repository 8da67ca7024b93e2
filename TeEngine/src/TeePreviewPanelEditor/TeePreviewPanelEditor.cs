/*
 * Sets up the units that the preview panel editor form needs, including the preview panel, pen,
 * panel and shadow editor units, and then calls an empty initializer. The static constructor of
 * TeePreviewPanelEditor runs each unit's static constructor through RunClassConstructor in the
 * listed order. A call has an effect only the first time for each type. PreviewPanelTypes holds a
 * single never-read field typed as the editor form.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace TeePreviewPanelEditor
{
    using Units;
    using TeeComma;
    using Buttons;
    

    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    using Forms;
    using Controls;
    using Classes;
    namespace Units{
public sealed class TeePreviewPanelEditor
{
  /// <summary>
  /// RunClassConstructor on the class's own type returns immediately, because its initialization is
  /// already in progress on this thread.
  /// </summary>
  static TeePreviewPanelEditor() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanelEditor).TypeHandle);
  // The order of these calls is the order in which the units' static constructors first run.
  // Moving an entry changes which units are already set up when that unit initializes.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanel.Units.TeePreviewPanel).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPane.Units.TeeEdiPane).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor.Units.TeeShadowEditor).TypeHandle);
  // Runs only after every unit above is initialized; the method is empty.
  InitializePreviewPanelEditor();
  }
  /// <summary>
  /// Calling it from elsewhere forces the static constructor, and with it every RunClassConstructor
  /// call above, to run first.
  /// </summary>
  static public void InitializePreviewPanelEditor() { }
  /// <summary>
  /// Declares a null field of type TFormPreviewPanelEditor. Nothing reads it, so warning 169 is
  /// suppressed.
  /// </summary>
  static private class PreviewPanelTypes {
    #pragma warning disable 169
    private static TFormPreviewPanelEditor TFormPreviewPanelEditor = null;
    #pragma warning restore 169
  }

}
}
}
