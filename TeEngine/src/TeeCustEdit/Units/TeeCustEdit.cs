/*
 * Registers the custom-series editor class when this unit's type is first initialized. The static
 * constructor forces the class constructors of the runtime, VCL and charting units it depends on,
 * ending with the shadow editor unit. It then calls RegisterCustomSeriesEditor, so the class is
 * registered only after all of those units have set themselves up.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeePenDlg;
using TeeProcs;
using TeeEdiGrad;
using TeePoEdi;
using TeEngine;
using TeeConst;
using TeeBrushDlg;
using Series;
using TeCanvas;
using TeeShadowEditor;
namespace TeeCustEdit.Units
{
	public sealed class TeeCustEdit
	{
		/// <summary>
		/// Hands TCustomSeriesEditor.vb.cio to Classes.RegisterClass so the value can later be
		/// looked up by name. The method is public, but the static constructor already makes one
		/// call to it.
		/// </summary>
		public static void RegisterCustomSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TCustomSeriesEditor.vb.cio);
		}
		static TeeCustEdit()
		{
			// Each call runs a unit's type initializer only if it has not yet run. The sequence
			// therefore fixes the order of first initialization but repeats no work for units
			// already loaded.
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor.Units.TeeShadowEditor).TypeHandle);
			RegisterCustomSeriesEditor();
		}
	}
}
