/*
 * Initializes the average function editor unit and registers its editor class with the class
 * registry. The static constructor forces the listed units' class constructors to run in order,
 * this unit first. It then calls the registration method, so the registry and the editor factory
 * are initialized before they are used.
 */
using System.Runtime.CompilerServices;

// Unit TeeAvgFuncEditor

namespace TeeAvgFuncEditor
{
	namespace Units
	{
		/// <summary>
		///  Unit TeeAvgFuncEditor
		/// </summary>
		public sealed class TeeAvgFuncEditor
		{
			static TeeAvgFuncEditor()
			{
				// The dependencies are initialized here, ahead of registration, so RegisterClass
				// never meets an uninitialized Classes unit.
				RunUnitConstructors(
					typeof(TeeAvgFuncEditor),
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
					typeof(TeeEdiPeri.Units.TeeEdiPeri),
					typeof(TeCanvas.Units.TeCanvas),
					typeof(TeeFunci.Units.TeeFunci),
					typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit));
				RegisterAverageFuncEditor();
			}

			private static void RunUnitConstructors(params System.Type[] units)
			{
				// A type whose static constructor has already run, or is running on this thread,
				// is skipped, so the list may repeat types safely.
				foreach (System.Type unit in units)
					RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
			}

		#region Unit Registration
		public static void RegisterAverageFuncEditor()
		{
			// The factory value is passed as a Borland.Delphi.ClassReference, the form
			// RegisterClass takes.
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TAverageFuncEditor.AverageFuncEditorFactory.cix);
		}
		#endregion

			private sealed class RegistrationHolder
			{
				private TAverageFuncEditor TAverageFuncEditor;
			}
		}
	}
}
