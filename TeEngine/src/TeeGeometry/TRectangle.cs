/*
 * A rectangle stored as its left-top corner plus width and height; LayoutKind.Auto lets the
 * runtime reorder the fields, so the struct has no fixed memory layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using vcl = Borland.Vcl;
using Borland.Vcl;
using TeePoint3D;
using TeePenDlg;
using TeeGeometry.Units;
namespace TeeGeometry
{
	[StructLayout(LayoutKind.Auto), TUnitName("TeeGeometry")]
	public struct TRectangle
	{
		public int Left;
		
		public int Top;
		
		public int Width;
		
		public int Height;
        static TRectangle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeGeometry.Units.TeeGeometry).TypeHandle);
        }
	}
}
