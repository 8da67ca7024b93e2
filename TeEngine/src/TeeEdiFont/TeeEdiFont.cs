/*
 * Declares a callback type whose handler is handed a TStrings list of items to work on.
 */
namespace TeeEdiFont
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	[TUnitName("TeeEdiFont")]
	public delegate void TTeeAddFontNames(TStrings Items);
}
