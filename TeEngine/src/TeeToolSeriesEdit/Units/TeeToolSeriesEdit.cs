/*
 * Registers the series-tool editor class with the VCL class registry on first use of this type.
 * The static constructor initializes the runtime, VCL, TeeProcs, TeEngine, canvas and constant
 * units in order. It then calls RegisterSeriesToolEditor, which passes the class reference in
 * TSeriesToolEditor.SeriesToolEditorBase.coc to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

namespace TeeToolSeriesEdit.Units
{
	public sealed class TeeToolSeriesEdit
	{
		static TeeToolSeriesEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
			// Each of these calls finishes the named unit's static constructor before the next
			// line runs, which fixes the initialization order ahead of registration.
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
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
			RegisterSeriesToolEditor();
		}

		public static void RegisterSeriesToolEditor()
		{
			// The cast gives RegisterClass the ClassReference type it expects, and after this call
			// the class can be looked up by name.
			Borland.Vcl.Units.Classes.RegisterClass((global::Borland.Delphi.ClassReference)TSeriesToolEditor.SeriesToolEditorBase.coc);
		}
	}
}
