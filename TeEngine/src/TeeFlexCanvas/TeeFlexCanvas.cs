/*
 * Declares small value types that each wrap one or two fields: a gradient direction, a string, a
 * graphic, integer X/Y pairs and a double rotation.
 */
namespace TeeFlexCanvas
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeGraph;
	using TeeProcs;
	internal struct GradientState
	{
		public TGradientDirection Direction;
	}
	internal struct TextResult
	{
		public string Result;
	}
	/// <summary>
	/// GraphicHolder and GraphicCarrier have the same single TGraphic field but are distinct types,
	/// so a value of one cannot be assigned to the other.
	/// </summary>
	internal struct GraphicHolder
	{
		public TGraphic Graphic;
	}
	internal struct PointXY
	{
		public int X;
		public int Y;
	}
	internal struct Point3Offset
	{
		public int X3;
		public int Y3;
	}
	internal struct GraphicCarrier
	{
		public TGraphic Graphic;
	}
	internal struct RotationState
	{
		public double RotDegree;
	}
}
