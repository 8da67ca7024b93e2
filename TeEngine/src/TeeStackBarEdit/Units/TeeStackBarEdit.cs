/*
 * Registers the stack-bar series editor class once, from the static constructor, after forcing the
 * runtime, VCL and charting units it depends on to initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeProcs;
using TeeEdiPane;
using TeePenDlg;
using TeeEdiGrad;
using Series;
namespace TeeStackBarEdit.Units
{
	public sealed class TeeStackBarEdit
	{
		/// <summary>
		/// Passes TStackBarSeriesEditor.StackBarSeriesEditorFactory.ciq to Classes.RegisterClass so
		/// it can later be found by name. TeeProcs is the last unit forced before this runs.
		/// </summary>
		public static void RegisterStackBarSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TStackBarSeriesEditor.StackBarSeriesEditorFactory.ciq);
		}
		static TeeStackBarEdit()
		{
			// Each RunClassConstructor call runs a type initializer at most once. This list only
			// guarantees the order on first load, and units already initialized are skipped.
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
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RegisterStackBarSeriesEditor();
		}
	}
}
