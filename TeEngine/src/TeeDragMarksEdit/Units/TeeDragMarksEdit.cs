/*
 * Makes the drag-marks tool editor class known to the VCL class registry by passing its info
 * instance to RegisterClass, once from the static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using TeeToolSeriesEdit.Units;
using TeCanvas.Units;
using Chart.Units;
using TeeConst.Units;
using TeEngine.Units;

namespace TeeDragMarksEdit.Units
{
	public sealed class TeeDragMarksEdit
	{
		/// <summary>
		/// C# runs this once, when the type is first used.
		/// </summary>
		static TeeDragMarksEdit()
		{
			RegisterDragMarksToolEditor();
		}
		
		public static void RegisterDragMarksToolEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TDragMarksToolEditor.DragMarksToolEditorInfo.Instance);
		}
		
		private static class DragMarksToolEditorHolder
		{
			private static TDragMarksToolEditor TDragMarksToolEditor;
		}
	}
}
