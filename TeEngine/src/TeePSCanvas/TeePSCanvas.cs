/*
 * Declares value types for arc, ellipse, polygon and text values. Arcs and ellipses keep integer
 * centers, but their radii and angles are stored as strings.
 */
namespace TeePSCanvas
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	internal struct ArcParameters
	{
		public int CenterX;
		public int CenterY;
		public string Ra;
		public string Rb;
		public string StartAngle;
		public string EndAngle;
	}
	/// <summary>
	/// Points is an array reference, so copying this struct shares the same array.
	/// </summary>
	internal struct PolygonPoints
	{
		public TPoint[] Points;
	}
	internal struct EllipseParameters
	{
		public int CenterX;
		public int CenterY;
		public string Ra;
		public string Rb;
	}
	internal struct TextHolder
	{
		public string Text;
	}
}
