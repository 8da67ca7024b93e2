/*
 * Forces the static constructors of the units it depends on to run when this class is first used,
 * StrUtils among them, and then calls InitializeFormatting, which has no body. Beyond these, it
 * declares no public members.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using Chart;
using TeCanvas;
using TeePenDlg;
using TeeLisB;
using TeeFuncEdit;
using TeeGally;
using TeePoEdi;
using TeeConst;


namespace TeeFormatting.Units
{
    public static class TeeFormatting
    {
        /// <summary>
        /// The order of this list matters only for units not yet initialized, because
        /// RunClassConstructor returns at once for a type whose static constructor has already run.
        /// For example, Graphics is started here before SysUtils only if neither has run yet.
        /// </summary>
        static TeeFormatting()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            // Runs after every listed unit has been initialized, so code added to
            // InitializeFormatting can rely on all of them.
            InitializeFormatting();
        }

        public static void InitializeFormatting()
        {
        }

        private static class FormatEditorRefs
        {
            private static TFormatEditor TFormatEditor;
        }
    }
}
