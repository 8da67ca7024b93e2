/*
 * Shows a modal print preview for a panel and holds the public TeeChangePaperOrientation flag.
 * TeePreview creates a TChartPreview owned by AOwner, binds its preview panel to APanel, shows it,
 * then frees it and repaints APanel. The static constructor sets the flag to true before forcing
 * the dependency units' static constructors, then calls InitializePreviewDialogs, which has no
 * body.
 */
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using TeeProcs;
using Chart;

using TeeNavigator;
using TeePreviewPanel;

namespace TeePrevi.Units
{
    public static class TeePrevi
    {
        /// <summary>
        /// APanel must not be null: it is assigned to the preview panel and then repainted in the
        /// finally block.
        /// </summary>
        public static void TeePreview(Component AOwner, TCustomTeePanel APanel)
        {
            TChartPreview tmpForm = new TChartPreview(AOwner);
            try
            {
                tmpForm.TeePreviewPanel1.Panel = APanel;
                tmpForm.ShowModal();
            }
            finally 
            {
                // Both steps run even if ShowModal throws, and the form is freed before APanel is
                // repainted.
                tmpForm.Free();
                APanel.Repaint();
            }
        }
        
        public static void InitializePreviewDialogs()
        {
        }
        
        static TeePrevi()
        {
            // Set before the RunClassConstructor calls, so the flag is already true if any of
            // those units reads it during its own initialization.
            TeeChangePaperOrientation = true;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanel.Units.TeePreviewPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator.Units.TeeNavigator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            InitializePreviewDialogs();
        }
        
        /// <summary>
        /// Public and writable, and true once the static constructor has run; a caller can set it
        /// to false after that.
        /// </summary>
        public static bool TeeChangePaperOrientation;
        
        private static class PreviewFormRefs
        {
            private static TChartPreview TChartPreview;
        }
    }
}
