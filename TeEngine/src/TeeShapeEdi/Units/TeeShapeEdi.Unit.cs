/*
 * Registers the chart shape editor with the class registry in Borland.Vcl.Units.Classes when
 * TeeShapeEdi is first initialized. The static constructor forces the initializers of the VCL,
 * chart, engine, shape, font, pen, gradient, brush and strings-editor types in the order listed.
 * It then calls RegisterChartShapeEditor, which gives the static factory instance of
 * TChartShapeEditor to RegisterClass.
 */
namespace TeeShapeEdi.Units
{
	public sealed class TeeShapeEdi
	{
		/// <summary>
		/// Runs once per application domain. Any type already initialized makes its
		/// RunClassConstructor call return immediately.
		/// </summary>
		static TeeShapeEdi()
		{
			// The current type is already being initialized on this thread, so this call does not
			// rerun the constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeShapeEdi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Classes supplies RegisterClass, so it is initialized here, well before the call at
			// the end.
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
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			// Initializes the shape series type before its editor is registered.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeShape.Units.TeeShape).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiFont.Units.TeeEdiFont).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			// The last dependency; after it, every listed type has been initialized.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStringsEditor.Units.TeeStringsEditor).TypeHandle);
			{
				// Reached only when every type listed above is initialized.
				RegisterChartShapeEditor();
			}
		}

		/// <summary>
		/// A first direct call from outside triggers the static constructor, which also calls this
		/// method, so RegisterClass receives the factory twice.
		/// </summary>
		public static void RegisterChartShapeEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TChartShapeEditor.ChartShapeEditorFactory.Instance);
		}
		private static class ChartShapeEditorHolder
		{
			private static TChartShapeEditor TChartShapeEditor;
		}
	}
}
