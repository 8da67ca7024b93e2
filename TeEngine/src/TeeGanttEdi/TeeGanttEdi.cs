/*
 * Initializes the Gantt series editor unit and registers its editor class. The static constructor
 * first runs the class constructors of this unit and the chart, engine, dialog and constant units
 * it depends on, in the order listed. Only then does it call the registration method, so those
 * units are ready before the editor class is handed to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

// Unit TeeGanttEdi

namespace TeeGanttEdi
{
	namespace Units
	{
		/// <summary>
		///  Unit TeeGanttEdi
		/// </summary>
		public sealed class TeeGanttEdi
		{
			static TeeGanttEdi()
			{
				// The list includes this type, which is mid-initialization on this thread, so that
				// entry returns without recursion.
				RunUnitConstructors(
					typeof(TeeGanttEdi),
					typeof(Borland.Delphi.Units.System),
					typeof(Borland.Vcl.Units.Windows),
					typeof(Borland.Vcl.Units.Messages),
					typeof(Borland.Vcl.Units.SysUtils),
					typeof(Borland.Vcl.Units.Classes),
					typeof(Borland.Vcl.Units.Graphics),
					typeof(Borland.Vcl.Units.Controls),
					typeof(Borland.Vcl.Units.Forms),
					typeof(Borland.Vcl.Units.Dialogs),
					typeof(Borland.Vcl.Units.StdCtrls),
					typeof(Borland.Vcl.Units.ExtCtrls),
					typeof(Borland.Vcl.Units.ComCtrls),
					typeof(Chart.Units.Chart),
					typeof(GanttCh.Units.GanttCh),
					typeof(TeCanvas.Units.TeCanvas),
					typeof(TeePenDlg.Units.TeePenDlg),
					typeof(TeeProcs.Units.TeeProcs),
					typeof(TeEngine.Units.TeEngine),
					typeof(Series.Units.Series),
					typeof(TeePoEdi.Units.TeePoEdi),
					typeof(TeeConst.Units.TeeConst));
				RegisterGanttSeriesEditor();
			}

			private static void RunUnitConstructors(params System.Type[] units)
			{
				// Each call runs a type's static constructor at most once, so shared dependencies
				// cost nothing after their first run.
				foreach (System.Type unit in units)
					RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}

		#region Unit Registration
		public static void RegisterGanttSeriesEditor()
		{
			// The factory value is cast to Borland.Delphi.ClassReference so RegisterClass can
			// accept it.
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TGanttSeriesEditor.GanttSeriesEditorFactory.ciy);
		}
		#endregion

			private sealed class GanttRegistrationHolder
			{
				private TGanttSeriesEditor TGanttSeriesEditor;
			}
		}
	}
}
