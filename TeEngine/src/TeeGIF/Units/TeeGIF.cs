/*
 * Registers the GIF export format with the shared export registry in the routine marked as
 * initialization, and unregisters it in the one marked as finalization. Both use the same
 * TGIFExportFormat key, so the entry that was added is the one removed. The class also sets a
 * default dither mode of zero and keeps a private holder whose static fields name the unit's
 * types.
 */
namespace TeeGIF.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeeGIF.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;
	using TeeExport.Units;

	public sealed class TeeGIF
	{
		internal static readonly int GIFImageDefaultDitherMode;

		static TeeGIF()
		{
			GIFImageDefaultDitherMode = 0;
		}

		#region Initialization / Finalization

		#region Finalization

		[Finalization]
		public static void Finalization()
		{
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TGIFExportFormat.GifFormatKeys.cxo);
		}

		#endregion

		#region RegisterGifFormat

		[Initialization]
		public static void RegisterGifFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TGIFExportFormat.GifFormatKeys.cxo);
		}

		#endregion

		#endregion

		#region Types

		private static class GifTypeHolder
		{
			private static TTeeGIFOptions TTeeGIFOptions;
			private static TColorReduction TColorReduction;
			private static TGIFImage TGIFImage;
			private static TGIFExportFormat TGIFExportFormat;
		}

		#endregion
	}
;
}
