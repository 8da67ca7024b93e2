/*
 * Registers the circled series editor with the class registry in Borland.Vcl.Units.Classes when
 * TeeCircledEdit is first initialized. The static constructor forces the initializers of its VCL,
 * chart, engine and dialog dependencies in order. It then calls RegisterCircledEditor, which
 * passes the static factory instance of TCircledSeriesEditor to RegisterClass. TeePieEdit lists
 * this type among its dependencies, so this registration happens before the pie editor's.
 */
namespace TeeCircledEdit.Units
{
	public sealed class TeeCircledEdit
	{
		/// <summary>
		/// Runs once per application domain. Any RunClassConstructor call below whose type is
		/// already initialized returns without doing anything.
		/// </summary>
		static TeeCircledEdit()
		{
			// This is its own type, so the call returns at once; its initializer is already
			// running on this thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCircledEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Initializes Classes, which provides RegisterClass, before the registration at the
			// end.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor.Units.TeeShadowEditor).TypeHandle);
			{
				// Runs only after every dependency above is initialized.
				RegisterCircledEditor();
			}
		}

		/// <summary>
		/// A first direct call from outside triggers the static constructor, which calls this
		/// method itself, so RegisterClass then receives the factory twice.
		/// </summary>
		public static void RegisterCircledEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TCircledSeriesEditor.CircledSeriesEditorFactory.Instance);
		}
		private static class CircledEditorHolder
		{
			private static TCircledSeriesEditor TCircledSeriesEditor;
		}
	}
}
