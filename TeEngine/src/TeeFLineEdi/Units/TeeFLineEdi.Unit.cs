/*
 * Registers the fast-line series editor with the class registry in Borland.Vcl.Units.Classes once
 * its dependencies are initialized. The static constructor forces the initializers of a shorter
 * list of VCL, pen-dialog, canvas, series and engine types. It then calls RegisterFastLineEditor,
 * which hands the static factory instance to RegisterClass.
 */
namespace TeeFLineEdi.Units
{
	public sealed class TeeFLineEdi
	{
		static TeeFLineEdi()
		{
			// Returns at once, because this type's own initializer is already running on the
			// current thread.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFLineEdi).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			// Classes, which holds RegisterClass, is initialized here before the registration
			// below.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			{
				RegisterFastLineEditor();
			}
		}

		/// <summary>
		/// An outside first call triggers the static constructor, which calls this method too, so
		/// registration then happens twice.
		/// </summary>
		public static void RegisterFastLineEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TFastLineSeriesEditor.FastLineSeriesEditorFactory.Instance);
		}
		private static class FastLineEditorHolder
		{
			private static TFastLineSeriesEditor TFastLineSeriesEditor;
		}
	}
}
