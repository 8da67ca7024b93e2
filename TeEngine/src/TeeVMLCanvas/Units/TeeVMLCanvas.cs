/*
 * Turns colours into VML colour text and saves a panel through the VML export format.
 * VMLColorInternal gives the bare value, a name or a # hex form, and VMLColor wraps it in double
 * quotes for use as an attribute. The format is registered with the shared registry at
 * initialization and removed under the same key at finalization.
 */
namespace TeeVMLCanvas.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeeVMLCanvas.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;
	using TeeExport.Units;

	public sealed class TeeVMLCanvas
	{
		/// <summary>
		/// After ColorToRGB, fifteen exact colour values map to names. Any other value is written
		/// as # followed by the red, green and blue components, in that order, as two hex digits
		/// each.
		/// </summary>
		[RTLName("VMLColorInternal", RTLNameAttribute.NameType.UnitProc)]
		internal static string VMLColorInternal(Borland.Vcl.TColor AColor)
		{
			#region Variables

			string St;

			#endregion

			AColor = (TColor)(Borland.Vcl.Units.Graphics.ColorToRGB(AColor));
			switch (AColor)
			{
				case TColor.clBlack:
					St = "black";
					break;
				case TColor.clMaroon:
					St = "maroon";
					break;
				case TColor.clRed:
					St = "red";
					break;
				case TColor.clGreen:
					St = "green";
					break;
				case TColor.clOlive:
					St = "olive";
					break;
				case TColor.clLime:
					St = "lime";
					break;
				case TColor.clYellow:
					St = "yellow";
					break;
				case TColor.clNavy:
					St = "navy";
					break;
				case TColor.clPurple:
					St = "purple";
					break;
				case TColor.clTeal:
					St = "teal";
					break;
				case TColor.clGray:
					St = "gray";
					break;
				case TColor.clWhite:
					St = "white";
					break;
				case TColor.clBlue:
					St = "blue";
					break;
				case TColor.clSilver:
					St = "silver";
					break;
				case TColor.clFuchsia:
					St = "fuchsia";
					break;
				default:
					// IntToHex pads each byte to two digits. Example: components 255, 128 and 0
					// give "#FF8000", and 5, 10 and 15 give "#050A0F".
					St = "#" + Borland.Vcl.Units.SysUtils.IntToHex((int)(Borland.Vcl.Units.Windows.GetRValue((uint)AColor)), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int)(Borland.Vcl.Units.Windows.GetGValue((uint)AColor)), 2) + Borland.Vcl.Units.SysUtils.IntToHex((int)(Borland.Vcl.Units.Windows.GetBValue((uint)AColor)), 2);
					if (St == "#000000")
					{
						St = "#0";
					}
					break;
			}
			return St;
		}

		[RTLName("VMLColor", RTLNameAttribute.NameType.UnitProc)]
		internal static string VMLColor(Borland.Vcl.TColor AColor)
		{
			#region Variables

			string St;

			#endregion

			// Example: a colour that resolves to clNavy yields navy inside double quotes.
			St = "\"" + VMLColorInternal(AColor) + "\"";
			return St;
		}

		[RTLName("TeeSaveToVMLFile", RTLNameAttribute.NameType.UnitProc)]
		public static void TeeSaveToVMLFile(TeeProcs.TCustomTeePanel APanel, [In] string FileName, [DefaultParameterValue(0)] int AWidth, [DefaultParameterValue(0)] int AHeight)
		{
			#region Variables

			TVMLExportFormat E;

			#endregion

			E = new TVMLExportFormat();
			try
			{
				E.Panel = APanel;
				// Width and height go to the exporter as given, zero included, and unlike the SVG
				// save no extension is added to FileName.
				E.Height = AHeight;
				E.Width = AWidth;
				E.SaveToFile(FileName);
			}
			finally
			{
				E.Free();
			}
		}

		#region Initialization / Finalization

		#region Finalization

		[Finalization]
		public static void Finalization()
		{
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TVMLExportFormat.VmlFormatKeys.cxh);
		}

		#endregion

		#region RegisterVmlFormat

		[Initialization]
		public static void RegisterVmlFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TVMLExportFormat.VmlFormatKeys.cxh);
		}

		#endregion

		#endregion

		#region Types

		private static class VmlTypeHolder
		{
			private static TVMLCanvas TVMLCanvas;
			private static TVMLExportFormat TVMLExportFormat;
		}

		#endregion
	}
;
}
