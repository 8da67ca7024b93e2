/*
 * Registers the pie series editor with RegisterClass in Borland.Vcl.Units.Classes when TeePieEdit
 * is first initialized. The static constructor forces its dependencies' initializers in order.
 * These include TeeCircledEdit, whose own static constructor registers the circled editor, so that
 * registration comes first. It then calls RegisterPieEditor, which passes the static factory
 * instance of TPieSeriesEditor to RegisterClass.
 */
namespace TeePieEdit.Units
{
	public sealed class TeePieEdit
	{
		/// <summary>
		/// Runs once per application domain. Calls for types that are already initialized return
		/// without effect.
		/// </summary>
		static TeePieEdit()
		{
			// Its own type is mid-initialization on this thread, so this call does not run the
			// constructor again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePieEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Initializes Classes, home of RegisterClass, before the registration at the end.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			// Runs TeeCircledEdit's static constructor, which registers the circled series editor,
			// before the pie editor is registered.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCircledEdit.Units.TeeCircledEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiLege.Units.TeeEdiLege).TypeHandle);
			{
				// Executed only after every listed type is initialized.
				RegisterPieEditor();
			}
		}

		/// <summary>
		/// A first call from outside triggers the static constructor, which calls this method as
		/// well, so RegisterClass gets the factory twice.
		/// </summary>
		public static void RegisterPieEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TPieSeriesEditor.PieSeriesEditorFactory.Instance);
		}
		private static class PieEditorHolder
		{
			private static TPieSeriesEditor TPieSeriesEditor;
		}
	}
}
