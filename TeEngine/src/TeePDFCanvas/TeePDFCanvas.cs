/*
 * Declares a byte enum of image types that ends with itUnknown. Also declares three single-field
 * value types that hold a stream, a double and a string.
 */
namespace TeePDFCanvas
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeJPEG;
	[TUnitName("TeePDFCanvas")]
	public enum TImageType : byte
	{
		itJPEG,
		itBitmap,
		itUnknown
	}
	internal struct StreamHolder
	{
		public TStream AStream;
	}
	internal struct PdfCoordinate
	{
		public double fccwc;
	}
	internal struct PdfText
	{
		public string St;
	}
}
