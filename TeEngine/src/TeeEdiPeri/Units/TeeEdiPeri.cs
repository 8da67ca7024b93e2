/*
 * Registers the function editor class with the VCL class registry when the TeeEdiPeri type is
 * initialized. The static constructor first forces the class constructors of the listed units,
 * including TeeAxisIncr and TeeBaseFuncEdit, and then calls InitEdiPeri. InitEdiPeri passes the
 * class reference held in TTeeFunctionEditor.TeeFunctionEditorFactory.chj to RegisterClass.
 * Because this happens inside a class constructor, the registration runs once, the first time
 * TeeEdiPeri is initialized.
 */
namespace TeeEdiPeri.Units
{
	public sealed class TeeEdiPeri
	{
		#region uses
		/// <summary>
		/// InitEdiPeri stays last, so every unit listed here has finished its own initialization
		/// before the registration reads the factory reference.
		/// </summary>
		static TeeEdiPeri()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPeri).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBaseFuncEdit.Units.TeeBaseFuncEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeAxisIncr.Units.TeeAxisIncr).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			InitEdiPeri();
		}
		#endregion
		#region forward
		#endregion
		#region types
		#endregion
		#region consts
		#endregion
		#region vars
		#endregion
		#region classes
		#region TTeeFunctionEditor
		private static class FunctionEditorHolder
		{
			#region uses
			#endregion
			#region forward
			#endregion
			#region types
			#endregion
			#region consts
			#endregion
			#region vars
			/// <summary>
			/// Private field typed as the editor form class, nested in a private static holder, so
			/// only the holder's own code can reach it.
			/// </summary>
			private static TTeeFunctionEditor TTeeFunctionEditor;
			#endregion
			#region classes
			#endregion
		}
		#endregion
		#endregion
		#region globals
		/// <summary>
		/// RegisterClass adds the class to the VCL registry so it can later be looked up by class
		/// name, for example when components are read from a stream.
		/// </summary>
		public static void InitEdiPeri()
		{
			// The class reference comes from the factory's chj member and is cast to
			// ClassReference as it stands.
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TTeeFunctionEditor.TeeFunctionEditorFactory.chj);
		}
		#endregion
	}
}
