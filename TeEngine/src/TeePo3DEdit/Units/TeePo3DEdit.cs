/*
 * Registers the 3D point series editor class with the VCL class registry when the TeePo3DEdit
 * class is first initialized. The static constructor first forces the static constructors of the
 * VCL, chart and series units to run. It also runs those of TeePoin3, which registers the 3D point
 * and 3D bubble series, and the pen dialog and point editor units. It calls
 * RegisterPoint3DSeriesEditor last. No Finalization routine is handed over, so the editor
 * registration stays in place.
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
using Borland.Vcl.Dialogs;
using Chart.Units;
using Series.Units;
using TeePoEdi.Units;
using TeePoin3.Units;
using TeeConst.Units;

namespace TeePo3DEdit.Units
{
    public sealed class TeePo3DEdit
    {
        /// <summary>
        /// Running TeePoin3's static constructor here means the 3D point series class is registered
        /// with Chart no later than its editor. The TeePoEdi and TeePenDlg units are initialized
        /// for the editor parts this one builds on.
        /// </summary>
        static TeePo3DEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePo3DEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePoin3.Units.TeePoin3).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePoEdi.Units.TeePoEdi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            TeePo3DEdit.RegisterPoint3DSeriesEditor();
        }

        /// <summary>
        /// Registers Point3DSeriesEditorClass.Instance by class reference through
        /// Classes.RegisterClass, without creating an editor form.
        /// </summary>
        public static void RegisterPoint3DSeriesEditor()
        {
            global::Borland.Vcl.Units.Classes.RegisterClass(TPoint3DSeriesEditor.Point3DSeriesEditorClass.Instance);
        }
    }
}
