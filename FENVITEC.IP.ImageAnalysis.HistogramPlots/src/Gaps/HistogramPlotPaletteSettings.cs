using System;
using System.IO;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>The palette of a histogram plot: its file, read from the plot's root path, and the histogram settings.</summary>
    [Serializable]
    public class HistogramPlotPaletteSettings : PaletteSettings
    {
        private string fileName = "Earth.pal";

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>Reads the palette file from the plot's root path, where there is one.</summary>
        internal void Fixup(HistogramPlotSettings settings)
        {
            int[] palette = PaletteHelper.GetPaletteValuesFromFile(Path.Combine(settings.RootPath ?? "", fileName), false);
            if (palette != null)
                Palette = palette;
        }
    }
}
