/*
 * Registers a series region tool and its editor class with the chart engine the first time this
 * type is used, and unregisters the tool at finalization. The static constructor runs the static
 * constructors of the listed units in the order written, among them TeeToolSeriesEdit and
 * TeeEdiGrad. It then passes Finalization in a _FinalizeHandler to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 before calling RegisterSeriesRegionTool.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeSeriesRegion.Units
{
	public sealed class TeeSeriesRegion
	{
		static TeeSeriesRegion()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesRegion).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterSeriesRegionTool();
		}
		public static void Finalization()
		{
			// TSeriesRegionTool.SeriesRegionToolHolder.cso is the same value that
			// RegisterSeriesRegionTool adds, wrapped in the one-element array that
			// Chart.UnRegisterTeeTools takes.
			Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TSeriesRegionTool.SeriesRegionToolHolder.cso });
		}
		public static void RegisterSeriesRegionTool()
		{
			// Here the tool goes to Chart.RegisterTeeTools before the editor class from
			// TSeriesRegionEditor.SeriesRegionEditorFactory.csp reaches Classes.RegisterClass.
			// This is the reverse of the order used in RegisterFrameTool.
			Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TSeriesRegionTool.SeriesRegionToolHolder.cso });
			Borland.Vcl.Units.Classes.RegisterClass(TSeriesRegionEditor.SeriesRegionEditorFactory.csp);
		}
		private static class SeriesRegionEditorSlot
		{
			private static TSeriesRegionEditor TSeriesRegionEditor;
		}
	}
}
