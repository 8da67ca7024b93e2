/*
 * Turns colours into quoted SVG colour values and saves a panel as an SVG file, adding the
 * exporter's extension when the name has none. The SVG export format is registered with the shared
 * registry at initialization and removed under the same key at finalization.
 */
namespace TeeSVGCanvas.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeeSVGCanvas.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;
	using TeeExport.Units;

	public sealed class TeeSVGCanvas
	{
		/// <summary>
		/// Resolves the colour with ColorToRGB so system colours compare by their RGB value. It
		/// then maps fifteen exact matches to SVG names and any other value to rgb(r,g,b) in
		/// decimal. Every result carries its own double quotes, so callers can place it directly as
		/// an attribute value. Example: components 10, 20 and 30 give "rgb(10,20,30)" with quotes.
		/// </summary>
		[RTLName("SVGColor", RTLNameAttribute.NameType.UnitProc)]
		internal static string SVGColor(Borland.Vcl.TColor AColor)
		{
			#region Variables

			string St;

			#endregion

			AColor = (TColor)(Borland.Vcl.Units.Graphics.ColorToRGB(AColor));
			switch (AColor)
			{
				case TColor.clBlack:
					St = "\"black\"";
					break;
				case TColor.clMaroon:
					St = "\"maroon\"";
					break;
				case TColor.clRed:
					St = "\"red\"";
					break;
				case TColor.clGreen:
					St = "\"green\"";
					break;
				case TColor.clOlive:
					St = "\"olive\"";
					break;
				case TColor.clLime:
					St = "\"lime\"";
					break;
				case TColor.clYellow:
					St = "\"yellow\"";
					break;
				case TColor.clNavy:
					St = "\"navy\"";
					break;
				case TColor.clPurple:
					St = "\"purple\"";
					break;
				case TColor.clTeal:
					St = "\"teal\"";
					break;
				case TColor.clGray:
					St = "\"gray\"";
					break;
				case TColor.clWhite:
					St = "\"white\"";
					break;
				case TColor.clBlue:
					St = "\"blue\"";
					break;
				case TColor.clSilver:
					St = "\"silver\"";
					break;
				case TColor.clFuchsia:
					St = "\"fuchsia\"";
					break;
				default:
					St = "\"rgb(" + TeeProcs.Units.TeeProcs.TeeStr(Borland.Vcl.Units.Windows.GetRValue((uint)AColor)) + "," + TeeProcs.Units.TeeProcs.TeeStr(Borland.Vcl.Units.Windows.GetGValue((uint)AColor)) + "," + TeeProcs.Units.TeeProcs.TeeStr(Borland.Vcl.Units.Windows.GetBValue((uint)AColor)) + ")\"";
					break;
			}
			return St;
		}

		[RTLName("TeeSaveToSVGFile", RTLNameAttribute.NameType.UnitProc)]
		public static void TeeSaveToSVGFile(TeeProcs.TCustomTeePanel APanel, string FileName, [DefaultParameterValue(0)] int AWidth, [DefaultParameterValue(0)] int AHeight)
		{
			#region Variables

			TSVGExportFormat E;

			#endregion

			E = new TSVGExportFormat();
			try
			{
				E.Panel = APanel;
				E.Height = AHeight;
				E.Width = AWidth;
				// Only a name with no extension gets one. "chart" becomes "chart." followed by
				// E.FileExtension(), while "report.v2" keeps ".v2" and is saved as given.
				if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName)))
				{
					FileName = FileName + "." + E.FileExtension();
				}
				E.SaveToFile(FileName);
			}
			finally
			{
				// Frees the exporter even when saving throws.
				E.Free();
			}
		}

		#region Initialization / Finalization

		#region Finalization

		[Finalization]
		public static void Finalization()
		{
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TSVGExportFormat.SvgFormatKeys.cxl);
		}

		#endregion

		#region RegisterSvgFormat

		[Initialization]
		public static void RegisterSvgFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TSVGExportFormat.SvgFormatKeys.cxl);
		}

		#endregion

		#endregion

		#region Types

		private static class SvgTypeHolder
		{
			private static TSVGOptions TSVGOptions;
			private static TSVGCanvas TSVGCanvas;
			private static TSVGExportFormat TSVGExportFormat;
		}

		#endregion
	}
;
}
