/*
 * Declares a value type that bundles an owner component, two option flags and a bool Result. In a
 * default instance the owner is null and all three flags are false.
 */
namespace TeeGally
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeeGalleryPanel;
	using TeeGrid;
	using TeeLisB;
	using TeePenDlg;
	using TeeProcs;
	using TeStatsFunc;
	using TeeFuncs;
	using TeEngine;
	using System.ComponentModel;
	internal struct GallyOptions
	{
		public Component AOwner;
		public bool ShowFunctions;
		public bool CheckValidSeries;
		public bool Result;
	}
}
