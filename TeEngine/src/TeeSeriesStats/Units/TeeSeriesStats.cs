/*
 * Registers a series statistics tool and its editor class with the chart engine, and unregisters
 * the tool at finalization. Before registering, the static constructor runs the static
 * constructors of the listed units in order, including TeeFunci, StatChar and CurvFitt. It also
 * passes Finalization in a _FinalizeHandler to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. Registration and removal both use
 * TSeriesStatsTool.SeriesStatsToolInfo.csf.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeSeriesStats.Units
{
	public sealed class TeeSeriesStats
	{
		static TeeSeriesStats()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesStats).TypeHandle);
// Each RunClassConstructor call runs that type's static constructor if it has not run yet. This
// way these units are initialized before RegisterSeriesStatsTool uses Chart and Classes.
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(StatChar.Units.StatChar).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(CurvFitt.Units.CurvFitt).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterSeriesStatsTool();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TSeriesStatsTool.SeriesStatsToolInfo.csf });
		}
		public static void RegisterSeriesStatsTool()
		{
			// The editor class from TSeriesStatsEditor.SeriesStatsEditorFactory.csg goes to
			// Classes.RegisterClass before the tool reaches Chart.RegisterTeeTools. Finalization
			// undoes only the tool registration.
			Borland.Vcl.Units.Classes.RegisterClass(TSeriesStatsEditor.SeriesStatsEditorFactory.csg);
			Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TSeriesStatsTool.SeriesStatsToolInfo.csf });
		}
		private static class SeriesStatsEditorSlot
		{
			private static TSeriesStatsEditor TSeriesStatsEditor;
		}
	}
}
