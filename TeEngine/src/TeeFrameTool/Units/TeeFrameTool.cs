/*
 * Registers a frame tool with the chart engine the first time this type is used, and unregisters
 * it again at finalization. The static constructor first makes the listed VCL and chart units run
 * their static constructors. It then hands a _FinalizeHandler wrapping Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75, and only after that calls
 * RegisterFrameTool. RegisterFrameTool and Finalization use the same value,
 * TFrameTool.FrameToolRegistrar.csq, so the tool taken off the chart's list is the one that was
 * put on it.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeFrameTool.Units
{
	public sealed class TeeFrameTool
	{
		static TeeFrameTool()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeFrameTool).TypeHandle);
// RuntimeHelpers.RunClassConstructor runs a type's static constructor at most once. Each of these
// lines therefore makes sure that unit is initialized before the registration calls below depend
// on it, and the calls run in the order written.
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
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(ImageBar.Units.ImageBar).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeFiltersEditor.Units.TeeFiltersEditor).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterFrameTool();
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TFrameTool.FrameToolRegistrar.csq });
		}
		public static void RegisterFrameTool()
		{
			// The editor class from TFrameToolEditor.FrameToolEditorFactory.csr goes to
			// Classes.RegisterClass before the tool itself reaches Chart.RegisterTeeTools.
			Borland.Vcl.Units.Classes.RegisterClass(TFrameToolEditor.FrameToolEditorFactory.csr);
			Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TFrameTool.FrameToolRegistrar.csq });
		}
		private static class FrameToolEditorSlot
		{
			private static TFrameToolEditor TFrameToolEditor;
		}
	}
}
