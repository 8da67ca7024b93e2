/*
 * Declares two value types. One pairs a series type with an axis panel Result, and the other holds
 * a single page name string.
 */
namespace TeeGalleryPanel
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeCanvas;
	using TeeConst;
	using TeeProcs;
	using TeEngine;
	using TeeLisB;
	using TeExport;
	internal struct GalleryLookup
	{
		public TTeeSeriesType AType;
		public TCustomAxisPanel Result;
	}
	internal struct PageNameState
	{
		public string PageName;
	}
}
