/*
 * Declares two byte enums, one with four mirror directions and one with three gray methods. Also
 * declares three value types that group integer amounts, float factors, paddings, sizes and a
 * TRect.
 */
namespace TeeFilters
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeCanvas;
	using TeePoEdi;
	using TeeProcs;
	using TeeShadowSeries;
	using TeeTools;
	using TeEngine;
	using TeeGIF;
	[TUnitName("TeeFilters")]
	public enum TMirrorDirection : byte
	{
		mdDown,
		mdUp,
		mdRight,
		mdLeft
	}
	[TUnitName("TeeFilters")]
	public enum TGrayMethod : byte
	{
		gmSimple,
		gmEye,
		gmEye2
	}
	/// <summary>
	/// FilterRectState and FilterSizeState both carry a TRect named R next to their integer fields,
	/// but they are separate types.
	/// </summary>
	internal struct FilterRectState
	{
		public int tmpAmountY;
		public int tmpAmountX;
		public float tmpDims;
		public TRect R;
	}
	/// <summary>
	/// Holds two float fields, both 0 in a default instance.
	/// </summary>
	internal struct MagicFactors
	{
		public float Magic1;
		public float Magic2;
	}
	internal struct FilterSizeState
	{
		public int WidthPadding;
		public int HeightPadding;
		public int Width;
		public int Height;
		public TRect R;
	}
}
