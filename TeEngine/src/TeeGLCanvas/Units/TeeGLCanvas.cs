/*
 * Keeps process-wide OpenGL drawing settings in static fields and converts a VCL color into an
 * RGBA float array. The static constructor first assigns every default: font name, material
 * factors, lighting flags, text angles and size factors, sphere and cylinder tessellation counts,
 * quality values, texture wrapping and the texture counter. It then forces the class constructors
 * of the units it uses to run, and finally calls an empty initialization hook. Code that changes a
 * field after the class is first touched replaces that default for every later reader.
 */
namespace TeeGLCanvas.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  using Borland.Vcl;
  
  using OpenGL2.Units;
  using TeeConst.Units;
  using TeCanvas.Units;
  using TeeGeometry.Units;

  public sealed class TeeGLCanvas {
    public static string TeeOpenGLFontName;
    public static double TeeMaterialAmbient;
    public static double TeeMaterialDiffuse;
    public static double TeeMaterialSpecular;
    public static double TeeMaterialEmission;
    public static uint TeeFullLightModel;
    public static uint TeeLightLocal;
    public static uint TeeColorPlanes;
    public static int TeeTextAngleY;
    public static int TeeTextAngleZ;
    public static double TeeTextWidthFactor;
    public static double TeeTextHeightFactor;
    public const byte TeeFontListRange = 225;
    public const byte TeeMaxFonts = 10;
    public static int TeeDefaultLightSpot;
    public static int TeeSphereSlices;
    public static int TeeSphereStacks;
    public static int TeeCylinderStacks;
    public static uint TeeSmoothQuality;
    public static uint TeePerspectiveQuality;
    public static bool TeeWrapTextures;
    /// <summary>
    /// Starts at zero each time the class is initialized.
    /// </summary>
    internal static int NumTextures;
    
    static TeeGLCanvas() {
      RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas).TypeHandle);
      TeeOpenGLFontName = "Arial";
      TeeMaterialAmbient = 1.0;
      TeeMaterialDiffuse = 1.0;
      TeeMaterialSpecular = 1.0;
      TeeMaterialEmission = 1.0;
      TeeFullLightModel = 0;
      TeeLightLocal = 0;
      TeeColorPlanes = 1032u;
      TeeTextAngleY = 0;
      TeeTextAngleZ = 0;
      TeeTextWidthFactor = 1.57;
      TeeTextHeightFactor = 1.75;
      TeeDefaultLightSpot = 180;
      TeeSphereSlices = 32;
      TeeSphereStacks = 32;
      TeeCylinderStacks = 6;
      TeeSmoothQuality = 4354u;
      TeePerspectiveQuality = 4354u;
      TeeWrapTextures = true;
      NumTextures = 0;
      // These dependent units are initialized only after all defaults above are set, so anything
      // they read from this class already has its default.
      RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(OpenGL2).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TeeGeometry).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
      InitializeTeeGLCanvasUnits();
    }
    
    /// <summary>
    /// C must already hold at least four elements; the array is filled in place, not replaced.
    /// ColorToRGB turns system colors into plain RGB first. The low byte becomes red, the next byte
    /// green and the third byte blue, each scaled to 0..1, and alpha is always 1. For example,
    /// 0x00FF8000 gives C = [0, 128/255 ≈ 0.502, 1, 1].
    /// </summary>
    public static void ColorToGL(TColor AColor, ref float[] C) {
      AColor = (TColor)(Graphics.ColorToRGB(AColor));
      C[0] = ((byte)(((int)(AColor)) & 255)) / 255.0f;
      // The byte cast keeps only bits 8..15 after the shift, dropping the blue byte.
      C[1] = ((byte)(((int)(AColor)) >> 8)) / 255.0f;
      C[2] = ((byte)(((int)(AColor)) >> 16)) / 255.0f;
      C[3] = 1.0f;
    }
    
    
    /// <summary>
    /// Empty; the static constructor calls it last.
    /// </summary>
    public static void InitializeTeeGLCanvasUnits() {
    }

  }
  
}
