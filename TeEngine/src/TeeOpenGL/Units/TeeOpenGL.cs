/*
 * Only forces the class constructors of the units it depends on to run, TeeGLCanvas among them, so
 * their static defaults are set before this class is used. It then calls an empty initialization
 * hook.
 */
namespace TeeOpenGL.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  
  using OpenGL2.Units;
  using TeeConst.Units;
  using TeeGLCanvas.Units;
  using TeeProcs.Units;
  using TeCanvas.Units;
  
  public sealed class TeeOpenGL {
    
    static TeeOpenGL() {
      RuntimeHelpers.RunClassConstructor(typeof(TeeOpenGL).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
      // Runs the TeeGLCanvas defaults, such as font and material settings, before anything here
      // can read them.
      RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(OpenGL2).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
      InitializeTeeOpenGLUnits();
    }
    
    
    /// <summary>
    /// Empty; the static constructor calls it last.
    /// </summary>
    public static void InitializeTeeOpenGLUnits() {
    }

  }
  
}
