/*
 * Shows a modal editor form for a TTeeOpenGL component and reports whether the user accepted it.
 * The static constructor forces the class constructors of the units the editor uses to run,
 * including TeeGLCanvas so its OpenGL defaults exist before the form opens. It then calls an empty
 * initialization hook.
 */
namespace TeeGLEditor.Units {
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  
  using TeeOpenGL;
  using TeeGLCanvas.Units;
  using TeeOpenGL.Units;
  using TeCanvas.Units;
  using TeeProcs.Units;
  using TeePenDlg.Units;
  using TeeEditCha.Units;
  public sealed class TeeGLEditor {

    static TeeGLEditor() {
      RuntimeHelpers.RunClassConstructor(typeof(TeeGLEditor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeOpenGL).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeEditCha).TypeHandle);
      InitializeTeeGLEditorUnits();
    }
    
    /// <summary>
    /// Returns true only when ShowModal returns mrOk; any other modal result gives false.
    /// </summary>
    public static bool EditTeeOpenGL(Component AOwner, TTeeOpenGL ATeeOpenGL) {
      bool result = false;
      TFormTeeGLEditor EditorForm = new TFormTeeGLEditor(AOwner);
      try {
        // The component travels to the form through its Tag, so the form finds what to edit there.
        EditorForm.Tag = (object)(ATeeOpenGL);
        result = EditorForm.ShowModal() == Controls.mrOk;
      } finally {
        // Runs even when ShowModal throws, so the form is freed on every path.
        EditorForm.Free();
      }
      return result;
    }
    
    
    /// <summary>
    /// Empty; the static constructor calls it last.
    /// </summary>
    public static void InitializeTeeGLEditorUnits() {
    }

  }
  
}
