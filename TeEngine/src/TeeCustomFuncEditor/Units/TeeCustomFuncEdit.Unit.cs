/*
 * Registers the custom function editor's factory instance with RegisterClass in
 * Borland.Vcl.Units.Classes. This happens in the static constructor, after it forces the
 * initializers of its VCL, engine, function and base function-editor dependencies in the order
 * listed.
 */
namespace TeeCustomFuncEditor.Units
{
	public sealed class TeeCustomFuncEditor
	{
		/// <summary>
		/// Runs once per application domain. Dependencies that are already initialized make their
		/// RunClassConstructor calls return immediately.
		/// </summary>
		static TeeCustomFuncEditor()
		{
			// Its own type is already being initialized on this thread, so this call does not
			// rerun the constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCustomFuncEditor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFunci.Units.TeeFunci).TypeHandle);
			// The base function-editor type is initialized before this editor registers.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
			{
				RegisterCustomFunctionEditor();
			}
		}

		/// <summary>
		/// A first outside call runs the static constructor first, which also calls this method, so
		/// the factory reaches RegisterClass twice.
		/// </summary>
		public static void RegisterCustomFunctionEditor()
		{
			// Unit Initialization
			Borland.Vcl.Units.Classes.RegisterClass(TCustomFunctionEditor.CustomFunctionEditorFactory.Instance);
		}
		private static class CustomFunctionEditorHolder
		{
			private static TCustomFunctionEditor TCustomFunctionEditor;
		}
	}
}
