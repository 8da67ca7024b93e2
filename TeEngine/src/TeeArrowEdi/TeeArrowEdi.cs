/*
 * Initializes the arrow series editor unit and registers its editor class. The static constructor
 * first forces the class constructors of this unit and the units it depends on to run, in the
 * order listed, and only then calls the registration method. That order means the class registry
 * and the editor's factory are already initialized when the editor class is handed to
 * Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

// Unit TeeArrowEdi

namespace TeeArrowEdi
{
	namespace Units
	{
		/// <summary>
		///  Unit TeeArrowEdi
		/// </summary>
		public sealed class TeeArrowEdi
		{
			static TeeArrowEdi()
			{
				// The list starts with this type itself, whose initializer is already running on
				// this thread, so that call returns without running it again.
				RunUnitConstructors(
					typeof(TeeArrowEdi),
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
					typeof(Borland.Vcl.Units.ComCtrls),
					typeof(Borland.Vcl.Units.Buttons),
					typeof(ArrowCha.Units.ArrowCha),
					typeof(TeCanvas.Units.TeCanvas),
					typeof(TeePenDlg.Units.TeePenDlg),
					typeof(TeeProcs.Units.TeeProcs),
					typeof(TeeBrushDlg.Units.TeeBrushDlg),
					typeof(TeEngine.Units.TeEngine),
					typeof(Series.Units.Series));
				RegisterArrowSeriesEditor();
			}

			private static void RunUnitConstructors(params System.Type[] units)
			{
				// RunClassConstructor runs each type's static constructor at most once, so units
				// also listed by other units are not initialized twice.
				foreach (System.Type unit in units)
					RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}

		#region Unit Registration
		public static void RegisterArrowSeriesEditor()
		{
			// The factory value is cast to Borland.Delphi.ClassReference, the type RegisterClass
			// takes.
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TArrowSeriesEditor.ArrowSeriesEditorFactory.ciz);
		}
		#endregion

			private sealed class ArrowRegistrationHolder
			{
				private TArrowSeriesEditor TArrowSeriesEditor;
			}
		}
	}
}
