/*
 * Registers the area-series editor class with the VCL class registry when this unit's type is
 * first initialized. The static constructor first forces the class constructors of the runtime,
 * VCL and charting units it depends on, in a fixed order. Only after those have run does it call
 * RegisterAreaSeriesEditor, so registration happens once their own setup is complete.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeePenDlg;
using TeeProcs;
using TeEngine;
using TeeEdiSeri;
using TeeEdiGrad;
using Series;
using TeeBrushDlg;
using TeePoEdi;
using TeeConst;
using TeCanvas;
namespace TeeAreaEdit.Units
{
	public sealed class TeeAreaEdit
	{
		/// <summary>
		/// Passes TAreaSeriesEditor.vc.cip to Classes.RegisterClass, which records a class so it
		/// can later be found by name. The method is public and can be called directly, but the
		/// static constructor already calls it once.
		/// </summary>
		public static void RegisterAreaSeriesEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TAreaSeriesEditor.vc.cip);
		}
		static TeeAreaEdit()
		{
			// RunClassConstructor runs a type's static constructor at most once, so units already
			// initialized elsewhere are not run again. The listed order decides which units
			// initialize first on first load.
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
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			RegisterAreaSeriesEditor();
		}
	}
}
