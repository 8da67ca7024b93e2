/*
 * Registers the error series editor class with the VCL class registry when the TeeErrBarEd class
 * is first initialized. The static constructor first forces the static constructors of the VCL,
 * chart and series units to run. It also runs those of the ErrorBar unit and the pen, brush, bar
 * and series editor units. It then calls RegisterErrorSeriesEditor as its final step. No
 * Finalization routine is handed over, so nothing here undoes that registration.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.DBActns;
using Borland.Vcl.DBCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.ActnList;
using Borland.Vcl.Db;
using Borland.Vcl.Buttons;
using Borland.Vcl.StdCtrls;
using TeCanvas.Units;
using TeePenDlg.Units;
using TeEngine.Units;
using TeeProcs.Units;
using TeeBrushDlg.Units;
using Borland.Vcl.Dialogs;
using TeeBarEdit.Units;
using Chart.Units;
using Series.Units;
using TeeConst.Units;
using ErrorBar.Units;
using TeeEdiSeri.Units;

namespace TeeErrBarEd.Units
{
    public sealed class TeeErrBarEd
    {
        /// <summary>
        /// The ErrorBar unit and the pen, brush, bar and series editor units are initialized before
        /// registration so that their static state is ready before the error series editor class is
        /// added to the registry.
        /// </summary>
        static TeeErrBarEd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeErrBarEd).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::ErrorBar.Units.ErrorBar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeBarEdit.Units.TeeBarEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
            TeeErrBarEd.RegisterErrorSeriesEditor();
        }

        /// <summary>
        /// Passes ErrorSeriesEditorClass.Instance, a class reference, to Classes.RegisterClass. The
        /// method creates no editor form itself.
        /// </summary>
        public static void RegisterErrorSeriesEditor()
        {
            global::Borland.Vcl.Units.Classes.RegisterClass(TErrorSeriesEditor.ErrorSeriesEditorClass.Instance);
        }
    }
}
