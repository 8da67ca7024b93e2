using System.ComponentModel;
using FENVITEC.IP.Charting.Helpers;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer.Misc
{
    /// <summary>The palette files beside the program, with the palette of the bore viewer selected.</summary>
    public class PalettePicker : PaletteSelector
    {
        private BoreViewer boreViewer;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoreViewer BoreViewer
        {
            get { return boreViewer; }
            set
            {
                boreViewer = value;
                if (value != null && value.BoreViewerSettings != null)
                    PopulatePaletteCombo(value.BoreViewerSettings.DrawingSettings.PaletteSettings.FileName);
            }
        }

        /// <summary>
        /// The viewer's palette settings, now naming the palette file selected here (read again
        /// when the name changed); null without a viewer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoreViewerPaletteSettings PaletteSettings
        {
            get
            {
                if (boreViewer == null || boreViewer.BoreViewerSettings == null)
                    return null;
                BoreViewerPaletteSettings settings = boreViewer.BoreViewerSettings.DrawingSettings.PaletteSettings;
                string selected = SelectedPaletteFileName;
                if (selected.Length > 0 && selected != settings.FileName)
                {
                    settings.FileName = selected;
                    settings.UnmodifiedPalette = new int[256];
                    settings.RetrievePalette();
                }
                return settings;
            }
        }
    }
}
