/*
 * Registers the image-bar series editor form class with the VCL class registry when this type is
 * first used. The static constructor initializes, in the listed order, the runtime, the VCL
 * control and dialog units, the chart, series and image-bar units, the pen and brush dialogs and
 * several editor units. It then calls RegisterImageBarEditor, which passes the class reference in
 * TImageBarSeriesEditor.abc.coj to Classes.RegisterClass.
 */
using System.Runtime.CompilerServices;

namespace TeeImaEd.Units
{
	public sealed class TeeImaEd
	{
		static TeeImaEd()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeImaEd.Units.TeeImaEd).TypeHandle);
			// RunClassConstructor returns only after the named unit's static constructor has
			// completed. The editor class is therefore registered only after every unit listed
			// here has been set up.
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
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ImageBar.Units.ImageBar).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtDlgs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeBarEdit.Units.TeeBarEdit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiPane.Units.TeeEdiPane).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeFiltersEditor.Units.TeeFiltersEditor).TypeHandle);
			// Registration is the last step, and moving it above the unit list would run it before
			// those units are initialized.
			RegisterImageBarEditor();
		}

		public static void RegisterImageBarEditor()
		{
			// The cast converts the stored value to the ClassReference type that RegisterClass
			// takes. Once registered, the class can be found by its name through the VCL class
			// lookup.
			Borland.Vcl.Units.Classes.RegisterClass((global::Borland.Delphi.ClassReference)TImageBarSeriesEditor.abc.coj);
		}
	}
}
