/*
 * Registers a transpose series tool and its editor class with the chart engine, and unregisters
 * the tool at finalization. The static constructor runs the listed units' static constructors in
 * order and passes Finalization in a _FinalizeHandler to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. It then calls
 * RegisterTransposeSeriesTool. TTransposeSeriesTool.TransposeSeriesToolInfo.csh is the value that
 * both registration and removal use.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeTransposeSeries.Units
{
	public sealed class TeeTransposeSeries
	{
		static TeeTransposeSeries()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeTransposeSeries).TypeHandle);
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
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterTransposeSeriesTool();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TTransposeSeriesTool.TransposeSeriesToolInfo.csh });
		}
		public static void RegisterTransposeSeriesTool()
		{
			// The editor class from TTransposeSeriesToolEdit.TransposeSeriesToolEditorFactory.csi
			// is passed to Classes.RegisterClass first. After that, the tool goes to
			// Chart.RegisterTeeTools in a one-element array.
			Borland.Vcl.Units.Classes.RegisterClass(TTransposeSeriesToolEdit.TransposeSeriesToolEditorFactory.csi);
			Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TTransposeSeriesTool.TransposeSeriesToolInfo.csh });
		}
		private static class TransposeEditorSlot
		{
			private static TTransposeSeriesToolEdit TTransposeSeriesToolEdit;
		}
	}
}
