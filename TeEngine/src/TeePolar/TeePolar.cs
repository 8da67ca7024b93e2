/*
 * Declares six small value types that group radius, step, polygon, index, point and drag values.
 */
namespace TeePolar
{
	using Borland.Delphi;
	using Borland.Delphi.Events;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeConst;
	using TeeProcs;
	using TeeREngine;
	internal struct RadiusState
	{
		public int ARadius;
	}
	internal struct ValueStepState
	{
		public double tmpValue;
		public double tmpIncrement;
	}
	internal struct PolarPolygonState
	{
		public double tmp;
		public int tmpW;
		public int tmpH;
		/// <summary>
		/// P is an array reference, so copying the struct shares the array. tmpW and tmpH are
		/// separate integers that this type does not check against it.
		/// </summary>
		public TPoint[] P;
	}
	/// <summary>
	/// ValueIndexState and PolarPointState both carry a ValueIndex, and the latter adds integer X
	/// and Y.
	/// </summary>
	internal struct ValueIndexState
	{
		public int ValueIndex;
	}
	internal struct PolarPointState
	{
		public int ValueIndex;
		public int X;
		public int Y;
	}
	internal struct PolarDragState
	{
		public TPoint P;
		public TPoint tmpCenter;
		public TPoint tmp;
		public TPoint Old;
	}
}
