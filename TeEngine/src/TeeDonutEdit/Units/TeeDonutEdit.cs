/*
 * Registers the donut series editor class with the VCL class registry when the TeeDonutEdit class
 * is first initialized. The static constructor first forces the static constructors of the VCL,
 * chart and series units to run. It also runs those of the TeeDonut unit, which registers the
 * donut series itself, and the pie and series editor units. It calls RegisterDonutSeriesEditor
 * last. No Finalization is handed over, so the editor registration is not removed here.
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
using TeePieEdit.Units;
using Series.Units;
using TeeConst.Units;
using TeeDonut.Units;
using TeeProCo.Units;
using TeeEdiSeri.Units;

namespace TeeDonutEdit.Units
{
    public sealed class TeeDonutEdit
    {
        /// <summary>
        /// Among the listed types, TeeDonut's static constructor registers the donut series.
        /// Running it here means the series is in Chart's gallery no later than its editor class is
        /// registered. TeePieEdit and TeeEdiSeri are initialized for the editor units this one
        /// builds on.
        /// </summary>
        static TeeDonutEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeDonutEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeDonut.Units.TeeDonut).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePieEdit.Units.TeePieEdit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
            TeeDonutEdit.RegisterDonutSeriesEditor();
        }

        /// <summary>
        /// Registers DonutSeriesEditorClass.Instance by class reference through
        /// Classes.RegisterClass. No editor form is created at this point.
        /// </summary>
        public static void RegisterDonutSeriesEditor()
        {
            global::Borland.Vcl.Units.Classes.RegisterClass(TDonutSeriesEditor.DonutSeriesEditorClass.Instance);
        }
    }
}
