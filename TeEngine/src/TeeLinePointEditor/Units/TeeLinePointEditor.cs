/*
 * Registers the line-point editor class with the VCL class registry when the TeeLinePointEditor
 * type is first initialized. Its static constructor runs the class constructors of each unit the
 * editor relies on, in a fixed order from system and VCL units to chart units, and only then calls
 * RegisterLinePointEditor, so the registered class never meets an uninitialized dependency.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Types;
using Borland.Vcl.Units;

namespace TeeLinePointEditor.Units
{
	public sealed class TeeLinePointEditor
	{
		static TeeLinePointEditor()
		{
			// Asking for this type's own constructor while it is running returns at once, since
			// the runtime sees it as in progress on this thread.
			RuntimeHelpers.RunClassConstructor(typeof(TeeLinePointEditor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MyPoint.Units.MyPoint).TypeHandle);
			// Registration is the final step, after every dependency above has been initialized.
			RegisterLinePointEditor();
		}

		public static void RegisterLinePointEditor()
		{
			// Passes the value in TLinePointEditor.LinePointEditorDesigner.coy to RegisterClass,
			// so the class can later be found by name.
			Classes.RegisterClass(TLinePointEditor.LinePointEditorDesigner.coy);
		}

		private sealed class LinePointEditorHolder
		{
			TLinePointEditor TLinePointEditor;
		}
	}
}
