/*
 * Writes PostScript colour text and saves a panel through the EPS export format. That format is
 * registered with the shared registry at initialization and removed under the same key at
 * finalization. PSColor formats with FormatFloat and then runs FixSeparator, so the output uses
 * periods whatever the locale's decimal separator.
 */
namespace TeePSCanvas.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeePSCanvas.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeCanvas.Units;
	using TeeProcs.Units;
	using TeeExport.Units;

	public sealed class TeePSCanvas
	{
		/// <summary>
		/// Each pass swaps the first remaining comma for a period, rebuilding the string around the
		/// 1-based Pos. Example: "0,25 1,00" becomes "0.25 1.00".
		/// </summary>
		[RTLName("FixSeparator", RTLNameAttribute.NameType.UnitProc)]
		internal static void FixSeparator(ref string St)
		{
			while (Borland.Delphi.Units.System.Pos(",", St) > 0)
			{
				St = St.Substring(0, Borland.Delphi.Units.System.Pos(",", St) - 1) + "." + St.Substring(Borland.Delphi.Units.System.Pos(",", St));
			}
		}

		[RTLName("PSColor", RTLNameAttribute.NameType.UnitProc)]
		internal static string PSColor(Borland.Vcl.TColor AColor)
		{
			#region Variables

			string St;

			#endregion

			AColor = (TColor)(Borland.Vcl.Units.Graphics.ColorToRGB(AColor));
			// Components go from 0-255 to space-separated two-decimal fractions, followed by "
			// rgb". Example: white gives "1.00 1.00 1.00 rgb", and a component of 64 gives
			// 0.25098, which prints as "0.25".
			St = Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetRValue((uint)AColor)) / 255d) + " " + Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetGValue((uint)AColor)) / 255d) + " " + Borland.Vcl.Units.SysUtils.FormatFloat("0.00", (uint)(Borland.Vcl.Units.Windows.GetBValue((uint)AColor)) / 255d) + " rgb";
			FixSeparator(ref St);
			return St;
		}

		[RTLName("TeeSaveToPSFile", RTLNameAttribute.NameType.UnitProc)]
		public static void TeeSaveToPSFile(TeeProcs.TCustomTeePanel APanel, [In] string FileName, [DefaultParameterValue(0)] int AWidth, [DefaultParameterValue(0)] int AHeight)
		{
			#region Variables

			TEPSExportFormat E;

			#endregion

			E = new TEPSExportFormat();
			try
			{
				E.Panel = APanel;
				// Width and height are passed on as given, zero included; the panel size is not
				// substituted here.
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
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TEPSExportFormat.PsFormatKeys.cxj);
		}

		#endregion

		#region RegisterPsFormat

		[Initialization]
		public static void RegisterPsFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TEPSExportFormat.PsFormatKeys.cxj);
		}

		#endregion

		#endregion

		#region Types

		private static class PsTypeHolder
		{
			private static TEPSCanvas TEPSCanvas;
			private static TEPSExportFormat TEPSExportFormat;
		}

		#endregion
	}
;
}
