/*
 * Registers the bar series editor with the class registry in Borland.Vcl.Units.Classes when
 * TeeBarEdit is first initialized. The static constructor first forces the type initializers of
 * the VCL, chart, series, canvas and editor-dialog types it depends on, in the order listed. Only
 * then does it call RegisterBarEditor, which hands the static factory instance of TBarSeriesEditor
 * to RegisterClass.
 */
namespace TeeBarEdit.Units
{
	public sealed class TeeBarEdit
	{
		/// <summary>
		/// Runs once per application domain, the first time TeeBarEdit is touched. Each
		/// RunClassConstructor call below returns at once if that type is already initialized, so
		/// other editors can list the same types at little cost.
		/// </summary>
		static TeeBarEdit()
		{
			// Naming its own type here does not rerun this constructor, because the runtime treats
			// a type whose initializer is already running on the current thread as initialized.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBarEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Classes holds RegisterClass, and this line initializes it before the registration
			// call at the end.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
			// Runs the stacked-bar editor type's initializer before the bar editor itself is
			// registered.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStackBarEdit.Units.TeeStackBarEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor.Units.TeeShadowEditor).TypeHandle);
			{
				// Reached only after every type listed above is initialized.
				RegisterBarEditor();
			}
		}

		/// <summary>
		/// This method is public, so it can also be called directly. A first such call triggers the
		/// static constructor, which calls this method too, so the factory reaches RegisterClass
		/// twice.
		/// </summary>
		public static void RegisterBarEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TBarSeriesEditor.BarSeriesEditorFactory.Instance);
		}
		private static class BarEditorHolder
		{
			private static TBarSeriesEditor TBarSeriesEditor;
		}
	}
}
