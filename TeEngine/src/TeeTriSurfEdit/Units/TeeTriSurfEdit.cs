/*
 * Registers the triangle-surface series editor form class with the VCL class registry when this
 * type is first used. The static constructor initializes, in the listed order, the runtime, the
 * VCL control, dialog and Variants units, the chart, TeeSurfa and TeeTriSurface units, the pen and
 * brush dialogs and TeeGriEd. It then calls RegisterTriSurfaceEditor, which passes the class
 * reference in TTriSurfaceSeriesEditor.abb.coi to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

namespace TeeTriSurfEdit.Units
{
	public sealed class TeeTriSurfEdit
	{
		static TeeTriSurfEdit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeTriSurfEdit.Units.TeeTriSurfEdit).TypeHandle);
			// RunClassConstructor returns only after the unit's static constructor has finished.
			// Each unit here is therefore set up before the next one, and all of them before the
			// registration call.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeSurfa.Units.TeeSurfa).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeTriSurface.Units.TeeTriSurface).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeGriEd.Units.TeeGriEd).TypeHandle);
			// Registration comes last, so it never runs ahead of the units above.
			RegisterTriSurfaceEditor();
		}

		public static void RegisterTriSurfaceEditor()
		{
			// The cast supplies the ClassReference type that RegisterClass takes. Once registered,
			// the class can be found by name through the VCL class lookup.
			Borland.Vcl.Units.Classes.RegisterClass((global::Borland.Delphi.ClassReference)TTriSurfaceSeriesEditor.abb.coi);
		}
	}
}
