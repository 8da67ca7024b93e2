/*
 * Declares a value type holding one tmpName string, which is null in a default instance.
 */
namespace TeeExport
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeGIF;
	using TeeGLCanvas;
	using TeeJPEG;
	using TeePDFCanvas;
	using TeePNG;
	using TeePSCanvas;
	internal struct ExportState
	{
		public string tmpName;
	}
}
