/*
 * Declares two plain value types that group integers, a flag and an axis reference. Assigning
 * either struct copies every field.
 */
namespace TeeDataTableTool
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeEngine;
	/// <summary>
	/// Mixes a TableHorizontal flag with integer sizes, positions and offsets and a MaxSeriesCount.
	/// A default instance has every integer at 0 and the flag false.
	/// </summary>
	internal struct DataTableLayout
	{
		public bool TableHorizontal;
		public int ISizeLabels;
		public int tmpItemSize;
		public TeEngine.TChartAxis Axis;
		public int tmpPos;
		public int tmpOffset;
		public int MaxSeriesCount;
	}
	internal struct SymbolSpan
	{
		public int StartX;
		public int tmpSymbolWidth;
		public int EndX;
		public int Width;
	}
}
