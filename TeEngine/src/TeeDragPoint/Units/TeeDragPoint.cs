/*
 * Registers the drag-point tool with the chart's tool list and its editor class with the VCL class
 * registry, and removes the tool again in Finalization. The static constructor first hands
 * Finalization, wrapped in a _FinalizeHandler, to __na72c6c8fc57917a5275fac75, then registers.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeToolSeriesEdit.Units;
using TeEngine.Units;
using TeeTools.Units;
using TeCanvas.Units;
using Chart.Units;
using TeeProCo.Units;
using TeePenDlg.Units;
using TeeProcs.Units;

namespace TeeDragPoint.Units
{
	public sealed class TeeDragPoint
	{
		static TeeDragPoint()
		{
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterDragPointTool();
		}
		
		public static void Finalization()
		{
			// Lists the same tool info instance that RegisterDragPointTool passes to
			// RegisterTeeTools.
			Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TDragPointTool.DragPointToolInfo.Instance });
		}
		
		public static void RegisterDragPointTool()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TDragPointToolEdit.DragPointToolEditInfo.Instance);
			Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] { TDragPointTool.DragPointToolInfo.Instance });
		}
		
		private static class DragPointToolHolder
		{
			private static TDragPointToolEdit TDragPointToolEdit;
			private static TDragPointStyle TDragPointStyle;
		}
	}
}
