/*
 * Holds the TeePreviewCursors table, which is internal to this assembly. When the class is first
 * used, it fills that table, forces the static constructors of the units it depends on to run, and
 * then calls InitializePreviewPanel, which has no body.
 */
using System;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using TeCanvas;

namespace TeePreviewPanel.Units
{
    public static class TeePreviewPanel
    {
        private static class PreviewPanelRefs
        {
            private static TTeePreviewPanelOrientation TTeePreviewPanelOrientation;
            private static TOnChangeMarginsEvent TOnChangeMarginsEvent;
            private static TOnGetPaperRect TOnGetPaperRect;
            private static TPreviewChartPen TPreviewChartPen;
            private static TeePreviewZones TeePreviewZones;
            private static TTeePanelsList TTeePanelsList;
            private static TTeePreviewPanel TTeePreviewPanel;
        }
        
        public static void InitializePreviewPanel()
        {
        }
        
        static TeePreviewPanel()
        {
            // The table is filled before any RunClassConstructor call, so it is already set if a
            // dependency's initialization reaches back into this class. It has ten entries, at
            // indices 0 to 9. Entries 1 and 3 hold the same value, as do entries 2 and 4, 6 and 9,
            // and 7 and 8.
            TeePreviewCursors = new Borland.Vcl.TCursor[] {(Borland.Vcl.TCursor)0, (Borland.Vcl.TCursor)(-14), (Borland.Vcl.TCursor)(-15), (Borland.Vcl.TCursor)(-14), (Borland.Vcl.TCursor)(-15), (Borland.Vcl.TCursor)2020, (Borland.Vcl.TCursor)(-8), (Borland.Vcl.TCursor)(-6), (Borland.Vcl.TCursor)(-6), (Borland.Vcl.TCursor)(-8)};
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            InitializePreviewPanel();
        }
        
        /// <summary>
        /// readonly fixes only the array reference: code in the assembly can still overwrite single
        /// entries, and an index outside 0 to 9 throws IndexOutOfRangeException.
        /// </summary>
        internal static readonly Borland.Vcl.TCursor[] TeePreviewCursors;
    }
}
