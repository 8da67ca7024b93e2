/*
 * Registers the high-low series editor class with the VCL class registry when the TeeHighLowEdit
 * type is first initialized. The static constructor forces the class constructors of the system,
 * VCL and chart units it depends on, then calls RegisterHighLowEditor, so registration runs only
 * after those units are set up.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Types;
using Borland.Vcl.Units;

namespace TeeHighLowEdit.Units
{
	public sealed class TeeHighLowEdit
	{
		static TeeHighLowEdit()
		{
			// This call targets the constructor already running, so the runtime treats it as in
			// progress on this thread and returns without running it again.
			RuntimeHelpers.RunClassConstructor(typeof(TeeHighLowEdit).TypeHandle);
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
			// The chart-specific units come last, after the base VCL units they build on.
			RuntimeHelpers.RunClassConstructor(typeof(ErrorBar.Units.ErrorBar).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RegisterHighLowEditor();
		}

		public static void RegisterHighLowEditor()
		{
			// Hands RegisterClass the value in THighLowEditor.HighLowEditorDesigner.cpa, so the
			// class can later be found by name.
			Classes.RegisterClass(THighLowEditor.HighLowEditorDesigner.cpa);
		}

		private sealed class HighLowEditorHolder
		{
			THighLowEditor THighLowEditor;
		}
	}
}
