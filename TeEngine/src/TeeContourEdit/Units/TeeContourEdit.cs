/*
 * Registers the contour series editor class with the VCL class registry when the TeeContourEdit
 * class is first initialized. The static constructor first forces the static constructors of the
 * VCL, chart, surface, pen dialog and editor types it depends on to run, then calls
 * RegisterContourSeriesEditor as its last step. Unlike the series and function units here, it
 * hands over no Finalization routine, so nothing in it removes the registration again.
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
using TeePoEdi.Units;
using TeeGriEd.Units;
using TeeSurfa.Units;
using Borland.Vcl.Dialogs;
using Chart.Units;
using TeeProCo.Units;
using TeeConst.Units;

namespace TeeContourEdit.Units
{
    public sealed class TeeContourEdit
    {
        /// <summary>
        /// Each RunClassConstructor call runs that type's static constructor if it has not already
        /// run. Listing them before the registration call lets the editor's base units and the VCL
        /// class registry set up their static state before RegisterClass is reached.
        /// </summary>
        static TeeContourEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeContourEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeSurfa.Units.TeeSurfa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePoEdi.Units.TeePoEdi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeGriEd.Units.TeeGriEd).TypeHandle);
            TeeContourEdit.RegisterContourSeriesEditor();
        }

        /// <summary>
        /// Passes the ContourSeriesEditorClass.Instance class reference to Classes.RegisterClass.
        /// The class is registered by reference, and this method creates no editor form itself.
        /// </summary>
        public static void RegisterContourSeriesEditor()
        {
            global::Borland.Vcl.Units.Classes.RegisterClass(TContourSeriesEditor.ContourSeriesEditorClass.Instance);
        }
    }
}
