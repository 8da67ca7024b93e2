/*
 * Adds the high-low line series to the chart engine's series list and registers its editor class,
 * then removes the series again at finalization. The static constructor runs the listed units'
 * static constructors in the order written, including ErrorBar and TeePoEdi. It then hands
 * Finalization, wrapped in a _FinalizeHandler, to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls RegisterHighLowLineSeries.
 * THighLowLineSeries.HighLowLineSeriesClass.csm is the value that both registration and removal
 * use.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeHighLowLine.Units
{
	public sealed partial class TeeHighLowLine
	{
		static TeeHighLowLine()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeHighLowLine).TypeHandle);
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
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(ErrorBar.Units.ErrorBar).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterHighLowLineSeries();
		}
		public static void Finalization()
		{
			// Removal takes an array, here holding just the one series class, while
			// RegisterHighLowLineSeries passes the class on its own.
			Chart.Units.Chart.UnRegisterTeeSeries(new TeEngine.TChartSeries.SeriesClass[] { THighLowLineSeries.HighLowLineSeriesClass.csm });
		}
		public static void RegisterHighLowLineSeries()
		{
			// Besides the series class, Chart.RegisterTeeSeries receives two TeeProCo message
			// values, TeeMsg_GalleryHighLowLine and TeeMsg_GalleryStats, and the number 1. The
			// series is registered before its editor class.
			Chart.Units.Chart.RegisterTeeSeries(THighLowLineSeries.HighLowLineSeriesClass.csm, TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLowLine, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
			Borland.Vcl.Units.Classes.RegisterClass(THighLowLineEditor.HighLowLineEditorFactory.csn);
		}
		private static class HighLowEditorSlot
		{
			private static THighLowLineEditor THighLowLineEditor;
		}
	}
}
