/*
 * Declares a one-field value type carrying a single IsRectGradient flag, which is false in a
 * default instance.
 */
namespace TeeEdiGrad
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeEditCha;
	using TeeEdiPane;
	using TeeLister;
	using TeeProcs;
	internal struct GradientState
	{
		public bool IsRectGradient;
	}
}
