/*
 * Holds one font cache entry made of an integer offset, a font name, a weight and a style set; the
 * static constructor runs the TeeGLCanvas unit's class constructor before the type is first used.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using vcl = Borland.Vcl;
using Borland.Vcl;
using TeeWorldTransform;
using G32_Graphics32_real;
using OpenGL1;
using OpenGL2;
using TeeTransparency;
using TeeVCLEx;
using G32;
using T_Graphics32_Subset;
using TeeGLCanvas.Units;
namespace TeeGLCanvas
{
	[StructLayout(LayoutKind.Sequential, Pack = 1), TUnitName("TeeGLCanvas")]
	public struct TGLFontCache
	{
		public int Offset;
		
		public string Name;
		
		public int Weight;
		
		public vcl.TFontStyles Style;
        static TGLFontCache()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeGLCanvas.Units.TeeGLCanvas).TypeHandle);
        }
	}
}
