/*
 * Saves a panel to a PNG file in one call. The PNG export format is registered with the shared
 * registry at initialization and removed under the same key at finalization.
 */
namespace TeePNG.Units
{
	using Borland.VclRtl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using Borland.VclXRtl;

	using TeePNG.Units;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using TeeProcs.Units;
	using TeeExport.Units;
	using TeCanvas.Units;

	public sealed class TeePNG
	{
		[RTLName("TeeSaveToPNG", RTLNameAttribute.NameType.UnitProc)]
		public static void TeeSaveToPNG(TeeProcs.TCustomTeePanel APanel, [In, RTLName(RTLNameAttribute.CONST_3_PREFIX, RTLNameAttribute.NameType.Parameter)] string AFileName, [DefaultParameterValue(0), RTLName(RTLNameAttribute.WITH_DEFAULT_VALUE_PREFIX, RTLNameAttribute.NameType.Parameter)] int AWidth, [DefaultParameterValue(0), RTLName(RTLNameAttribute.WITH_DEFAULT_VALUE_PREFIX, RTLNameAttribute.NameType.Parameter)] int AHeight)
		{
			#region Variables

			TPNGExportFormat E;

			#endregion

			E = new TPNGExportFormat();
			try
			{
				E.Panel = APanel;
				// A width or height of zero means the panel's current size, read through E.Panel,
				// so the Panel assignment must come first. Example: AWidth 0 and AHeight 300 on a
				// 400 by 250 panel save 400 by 300.
				if (AWidth == 0)
				{
					E.Width = E.Panel.Width;
				}
				else
				{
					E.Width = AWidth;
				}
				if (AHeight == 0)
				{
					E.Height = E.Panel.Height;
				}
				else
				{
					E.Height = AHeight;
				}
				E.SaveToFile(AFileName);
			}
			finally
			{
				// Runs even when SaveToFile throws, so the exporter is released.
				E.Free();
			}
		}

		#region Initialization / Finalization

		#region Finalization

		[Finalization]
		public static void Finalization()
		{
			TeeExport.Units.TeeExport.UnRegisterTeeExportFormat(TPNGExportFormat.PngFormatKeys.cxr);
		}

		#endregion

		#region RegisterPngFormat

		[Initialization]
		public static void RegisterPngFormat()
		{
			TeeExport.Units.TeeExport.RegisterTeeExportFormat(TPNGExportFormat.PngFormatKeys.cxr);
		}

		#endregion

		#endregion

		#region Types

		private static class PngTypeHolder
		{
			private static TTeePNGOptions TTeePNGOptions;
			private static TPNGExportFormat TPNGExportFormat;
		}

		#endregion
	}
;
}
