/*
 * Registers the tower series editor class with the VCL class registry the first time TeeTowerEdit
 * is initialized. The static constructor forces the static constructors of the units the editor
 * uses, including TeeSurfa, and then calls RegisterTowerEditor. No exit procedure is queued, so
 * nothing here undoes the registration.
 */
namespace TeeTowerEdit.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Chart.Units;
    using TeCanvas.Units;
    using TeePenDlg.Units;
    using TeeProcs.Units;
    using TeeBrushDlg.Units;
    using TeeGriEd.Units;

    public sealed class TeeTowerEdit
    {
        /// <summary>
        /// Runs once before the type is first used. Each RunClassConstructor call runs that unit's
        /// static constructor unless it already ran, so every listed unit is initialized before the
        /// editor class is registered.
        /// </summary>
        static TeeTowerEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeTowerEdit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            // TeeSurfa is named by its global:: qualified path, so it is initialized here even
            // though no using directive brings it in.
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeSurfa.Units.TeeSurfa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeGriEd.Units.TeeGriEd).TypeHandle);
            RegisterTowerEditor();
        }

        /// <summary>
        /// Public, so it can be called directly, which repeats the RegisterClass call the static
        /// constructor makes.
        /// </summary>
        public static void RegisterTowerEditor()
        {
            // RegisterClass records the editor class so the VCL can later find it by class name.
            Borland.Vcl.Units.Classes.RegisterClass(TTowerSeriesEditor.TowerSeriesEditorFactory.Instance);
        }

        private sealed class TowerEditorHolder
        {
            private TTowerSeriesEditor TTowerSeriesEditor;
        }
    }
}
