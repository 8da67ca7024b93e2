/*
 * Declares two loader callback types and a value type that groups a canvas, positions, sizes and
 * font flags.
 */
namespace TeeHtml
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeCanvas;
	using TeeProcs;
	using System.IO;
	using TeeProject;
	using System.Xml.Schema;
	using TeeXML;
	/// <summary>
	/// The handler maps a file extension string to a TGraphic it returns.
	/// </summary>
	public delegate TGraphic GraphicLoader(string FileExtension);
	/// <summary>
	/// The handler receives a URL and a TStream and reports an int result.
	/// </summary>
	public delegate int StreamLoader(string URL, TStream Stream);
	/// <summary>
	/// Holds a TSize Result alongside the x, y and OldX positions, MaxSizeY, and flags for pushed
	/// font, centering, display and last font.
	/// </summary>
	internal struct HtmlWriterState
	{
		public TeCanvas.TTeeCanvas ACanvas;
		public bool PushedFont;
		public bool IsCenter;
		public int x;
		public int MaxSizeY;
		public int y;
		public bool Display;
		public TSize Result;
		public int OldX;
		public bool IsLastFont;
	}
}
