/*
 * Registers the rotate-tool editor class with the VCL class registry when the TeeRotateToolEditor
 * type is first initialized. The static constructor first runs the class constructors of the
 * system, VCL, tools and canvas units, then calls RegisterRotateToolEditor, so those units are
 * ready before the class is registered.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Types;
using Borland.Vcl.Units;

namespace TeeRotateToolEditor.Units
{
	public sealed class TeeRotateToolEditor
	{
		static TeeRotateToolEditor()
		{
			// The runtime treats this type's own constructor as already in progress on this
			// thread, so this call returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(TeeRotateToolEditor).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RegisterRotateToolEditor();
		}

		public static void RegisterRotateToolEditor()
		{
			// Gives RegisterClass the value in TRotateToolEditor.RotateToolEditorDesigner.coz, so
			// the class can later be found by name.
			Classes.RegisterClass(TRotateToolEditor.RotateToolEditorDesigner.coz);
		}

		private sealed class RotateToolEditorHolder
		{
			TRotateToolEditor TRotateToolEditor;
		}
	}
}
