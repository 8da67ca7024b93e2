/*
 * Static entry points for exporting a chart panel: one shows a modal export form, and the others
 * pass saving and emailing straight to routines in the TeeExport unit.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;

using TeeAxisIncr.Units;
using TeCanvas.Units;
using TeeExport.Units;
using TeeProcs;
using TeEngine;

namespace TeExport.Units
{
	public sealed class TeExport
	{
		public static void TeeExport(Component AOwner, TCustomTeePanel APanel, string InitialDir)
		{
TTeeExportForm TTeeExportForm = new TTeeExportForm(AOwner);
try {
  // The panel and starting folder are set before ShowModal so the form opens with them already in
  // place.
  TTeeExportForm.ExportPanel = APanel;
  TTeeExportForm.InitDir = InitialDir;
  TTeeExportForm.ShowModal();
} finally {
  // Freeing in finally releases the form even when ShowModal raises.
  TTeeExportForm.Free();
}
		}

		public static void TeeExport(Component AOwner, TCustomTeePanel APanel)
		{
TeeExport(AOwner, APanel, "");
		}

		public static void TeeSavePanel(global::TeeExport.TTeeExportFormat.ExportFormatClass AFormat, TCustomTeePanel APanel)
		{
global::TeeExport.Units.TeeExport.TeeExportSavePanel(AFormat, APanel);
		}

		public static void TeeEmailFile([In] string FileName, [In, DefaultParameterValue("TeeChart")] string Subject)
		{
global::TeeExport.Units.TeeExport.InternalTeeEmailFile(FileName, Subject);
		}

	}
}
