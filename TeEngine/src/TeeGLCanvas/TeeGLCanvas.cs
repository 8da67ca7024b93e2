/*
 * Declares a byte enum of three font styles and many small value types that group numeric values.
 * These cover indices, rectangles, circle and pie step values, Z depths, normals, point arrays,
 * surface grid counts and culling vectors.
 */
namespace TeeGLCanvas
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeImgUtils;
	using TeePlane;
	using TeeProcs;
	using OpenTK.Graphics.OpenGL;
	[TUnitName("TeeGLCanvas")]
	public enum TGLFontStyle : byte
	{
		fsNormal,
		fsOutline,
		fsBitmap
	}
	/// <summary>
	/// IndexState, ZState and TState each hold one or two integers, which are 0 in a default
	/// instance.
	/// </summary>
	internal struct IndexState
	{
		public int Index;
		public int tmp;
	}
	internal struct RectState
	{
		public TRect Rect;
	}
	internal struct CircleStepState
	{
		public double x;
		public double CosA;
		public double y;
		public double SinA;
	}
	/// <summary>
	/// Holds a Z0 and Z1 pair alongside double angle, step, sine, cosine and radius values.
	/// NormalState repeats the Z0 and Z1 pair with a float array.
	/// </summary>
	internal struct PieStepState
	{
		public double StartAngle;
		public double piStep;
		public double tmpSin;
		public double tmpCos;
		public double tmpXRadius;
		public double tmpYRadius;
		public int Z1;
		public int Z0;
	}
	internal struct ZState
	{
		public int z;
	}
	internal struct TState
	{
		public int t;
	}
	internal struct NormalState
	{
		public int Z1;
		public int Z0;
		/// <summary>
		/// tmpNormal is an array reference, as are Points, normal and vertex in the other structs.
		/// Copying one of these structs therefore shares the arrays rather than duplicating them.
		/// </summary>
		public float[] tmpNormal;
	}
	internal struct PointsState
	{
		public TPoint3D[] Points;
	}
	internal struct PolygonState
	{
		public TPoint[] Points;
		public int Z;
	}
	/// <summary>
	/// The integer counts NumXValues and NumZValues are stored separately from any array, so this
	/// type does not enforce a link between them.
	/// </summary>
	internal struct SurfaceState
	{
		public TTeeCanvasCalcPoints CalcPoints;
		public bool SameBrush;
		public int NumXValues;
		public int NumZValues;
	}
	internal struct GridCoordinates
	{
		public int tmpX;
		public int tmpZ;
	}
	/// <summary>
	/// In a default instance CanCull is false and both arrays are null.
	/// </summary>
	internal struct CullingState
	{
		public TPoint3DFloat[] normal;
		public TPoint3DFloat[] vertex;
		public bool CanCull;
	}
}
