/*
 * Makes the calendar series editor class known to the Classes unit's class registry as soon as the
 * class is initialized. The static constructor runs the class constructors of the units the editor
 * depends on, then calls RegisterCalendarSeriesEditor. One of those units is the calendar series
 * unit, so the calendar series is registered before its editor. No finalization is registered
 * here, so the editor class stays registered for the life of the process.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
 
namespace TeeCalendarEditor.Units
{

public sealed class TeeCalendarEditor
{
static TeeCalendarEditor()
{
	RuntimeHelpers.RunClassConstructor(typeof(TeeCalendarEditor).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeCustomShapeEditor.Units.TeeCustomShapeEditor).TypeHandle);
	// Running this constructor also runs TeeCalendar's own static constructor, which registers the
	// calendar series and its finalization handler.
	RuntimeHelpers.RunClassConstructor(typeof(TeeCalendar.Units.TeeCalendar).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
RegisterCalendarSeriesEditor();
}
#region Type Definitions

private static class CalendarSeriesEditorHolder
	{
		private static TCalendarSeriesEditor TCalendarSeriesEditor;
	}

#endregion Type Definitions
#region Methods

/// <summary>
/// RegisterClass receives the editor's registry instance rather than a new editor object, so only
/// the class becomes available here and no editor is created.
/// </summary>
public static void RegisterCalendarSeriesEditor()
{
Borland.Vcl.Units.Classes.RegisterClass(TCalendarSeriesEditor.CalendarSeriesEditorRegistry.Instance);
}

#endregion Methods
}
}
