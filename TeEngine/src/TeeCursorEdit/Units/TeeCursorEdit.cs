/*
 * Registers the cursor-tool editor form class with the VCL class registry the first time this type
 * is touched. The static constructor makes the runtime, VCL, chart, tool, canvas, pen-dialog,
 * constant and related units initialize in a fixed order. It then calls RegisterCursorToolEditor,
 * which hands the class reference held in TCursorToolEditor.aaw.cod to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

namespace TeeCursorEdit.Units
{
	public sealed class TeeCursorEdit
	{
		static TeeCursorEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeCursorEdit.Units.TeeCursorEdit).TypeHandle);
			// Each RunClassConstructor call returns only after that unit's static constructor has
			// finished. These units are therefore set up in this order before registration, rather
			// than whenever each one is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
			RegisterCursorToolEditor();
		}

		public static void RegisterCursorToolEditor()
		{
			// The cast yields the ClassReference type that RegisterClass takes. A static
			// constructor runs once, so this registration happens once per run unless the public
			// method is also called directly.
			Borland.Vcl.Units.Classes.RegisterClass((global::Borland.Delphi.ClassReference)TCursorToolEditor.aaw.cod);
		}
	}
}
