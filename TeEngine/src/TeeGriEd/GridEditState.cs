/*
 * Declares a value type with a single HideTabColors flag, which is false in a default instance.
 */
namespace TeeGriEd
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeEdiGrad;
	using TeePenDlg;
	using TeeProcs;
	internal struct GridEditState
	{
		public bool HideTabColors;
	}
}
