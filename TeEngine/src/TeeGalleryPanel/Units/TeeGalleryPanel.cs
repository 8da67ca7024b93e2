/*
 * Holds static settings for the chart gallery: fixed row and column counts, a disabled-cursor
 * value, a gallery colour and a maximize flag. Its static constructor sets the two mutable fields
 * first, then forces the listed units' class constructors to run. It finishes by registering the
 * standard series types through the Series unit, so the gallery finds them registered once this
 * class is initialised.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace TeeGalleryPanel.Units
{
    public sealed class TeeGalleryPanel
    {
        /// <summary>
        /// Rows and columns of the gallery grid; with 3 rows and 4 columns, one page holds 12
        /// cells.
        /// </summary>
        public const byte TeeGalleryNumRows = 3;
        public const byte TeeGalleryNumCols = 4;
        public const TCursor TeeCursorDisabled = (TCursor)(-13);
        /// <summary>
        /// Mutable global read by other code; assigned once in the static constructor and
        /// changeable afterwards.
        /// </summary>
        public static TColor clTeeGallery;
        public static bool TeeGalleryCheckMaximize;

        /// <summary>
        /// The two fields are assigned before any dependency unit is initialised, so those units
        /// already see these values if they read them during their own setup.
        /// </summary>
        static TeeGalleryPanel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryPanel).TypeHandle);
            clTeeGallery = (TColor)(16777215);
            TeeGalleryCheckMaximize = true;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            // Runs last, after Series and the other units have been initialised, because
            // registration calls into Series.
            RegisterStandardSeries();
        }

        /// <summary>
        /// Delegates to Series.RegisterTeeStandardSeries; calling it again repeats the registration
        /// there.
        /// </summary>
        public static void RegisterStandardSeries()
        {
            Series.Units.Series.RegisterTeeStandardSeries();
        }
    }
}
