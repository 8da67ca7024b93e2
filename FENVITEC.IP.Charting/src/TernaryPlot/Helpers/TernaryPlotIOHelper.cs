/*
 * Saves and loads ternary plot settings as XML, and exports the chart as an image. LoadSettings
 * deserialises a file and then always runs Fixup, either keeping the saved wells or retargeting
 * the format onto a given well. SaveSettings writes the file and then announces it through
 * FileFormatSavedEvent. The remaining helpers copy the chart to the clipboard, save it as an image
 * file, and convert inches to pixels for a Graphics surface.
 */
namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
    /// <summary>
    /// StringWriter reports UTF-16 by default. Overriding Encoding makes an XmlWriter built on this
    /// writer declare utf-8 instead.
    /// </summary>
    internal class StringWriterUtf8 : System.IO.StringWriter
    {
        public override System.Text.Encoding Encoding
        {
            get
            {
                return System.Text.Encoding.UTF8;
            }
        }
    }

    public static class TernaryPlotIOHelper
    {
        /// <summary>
        /// File dialog filters, written as description|pattern pairs.
        /// </summary>
        public const string XmlFilter = "Ternary Plot Files (*.tpt)|*.tpt";
        public const string SaveImageFilter = "BMP|*.bmp|EMF|*.emf|GIF|*.gif|JPEG|*.jpg|PNG|*.png|TIF|*.tif";
        public const string OverlayFileFilter = "Ternary Overlays (*.tovl)|*.tovl;*.TernaryOverlay|All files (*.*)|*.*";
        public const string PaletteFilter = "Color Palette (*.pal)|*.pal";

        public static FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings LoadSettings(string fileName)
        {
            FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings ternaryPlotSettings = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotIOHelper.DeserializeSettings(fileName);
            if (ternaryPlotSettings != null)
            {
                ternaryPlotSettings.Fixup();
            }
            return ternaryPlotSettings;
        }

        /// <summary>
        /// The saved wells are kept when overrideWell matches one of them. For a multi-well file
        /// with no match, they are also kept if the user answers Yes, which can only happen when
        /// prompt is true. Otherwise Fixup retargets onto overrideWell: a single-well file with no
        /// match is retargeted without a prompt.
        /// </summary>
        public static FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings LoadSettings(string fileName, FENVITEC.IP.API.IWell overrideWell, bool prompt = true)
        {
            FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings ternaryPlotSettings = FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotIOHelper.DeserializeSettings(fileName);
            if (ternaryPlotSettings != null)
            {
                bool flag = ternaryPlotSettings.Well.Count > 0 && FENVITEC.IP.Charting.TernaryPlot.Helpers.TernaryPlotIOHelper.IsAnOriginalWell(overrideWell, ternaryPlotSettings.Well);
                bool flag2 = ternaryPlotSettings.Well.Count > 1;
                string arg = (overrideWell == null) ? "" : overrideWell.Identity.WellName;
                string text = string.Format("Multi-well Ternary Plot format detected. Do you wish to load the format using the original wells?{0}{0}Choose 'Yes' to keep original wells (if loaded) or 'No' to load the first well format into {1} and discard remaining well formats.", System.Environment.NewLine, arg);
                // Short-circuiting means the message box appears only for a multi-well file with
                // no matching well when prompt is true.
                if (flag || (flag2 && prompt && System.Windows.Forms.MessageBox.Show(text, "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                {
                    ternaryPlotSettings.Fixup();
                }
                else
                {
                    ternaryPlotSettings.Fixup(overrideWell);
                }
            }
            return ternaryPlotSettings;
        }

        /// <summary>
        /// File and XML errors propagate to the caller. The reader is disposed even if
        /// deserialisation throws.
        /// </summary>
        private static FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings DeserializeSettings(string fileName)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings));
            FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings result;
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(fileName))
            {
                result = (FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings)xmlSerializer.Deserialize(xmlReader);
            }
            return result;
        }

        /// <summary>
        /// A well counts as original only when both its database number and its well name match the
        /// same saved well setting.
        /// </summary>
        private static bool IsAnOriginalWell(FENVITEC.IP.API.IWell well, System.Collections.Generic.List<FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotWellSettings> wellSettings)
        {
            if (well == null)
            {
                return false;
            }
            for (int i = 0; i < wellSettings.Count; i++)
            {
                if (well.DatabaseNumber == wellSettings[i].WellDatabaseNumber && well.Identity.WellName == wellSettings[i].WellName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The event is published only after the file is fully written and closed. It is skipped
        /// without error when no event aggregator is registered.
        /// </summary>
        public static void SaveSettings(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings settings, FENVITEC.IP.API.IWell well, string fileName)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(FENVITEC.IP.Charting.TernaryPlot.Settings.TernaryPlotSettings));
            using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(fileName))
            {
                xmlSerializer.Serialize(xmlWriter, settings);
            }
            FENVITEC.IP.API.Services.IEventAggregator service = FENVITEC.IP.Services.Services.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>();
            if (service == null)
            {
                return;
            }
            FENVITEC.IP.Events.FileFormatSavedEvent @event = service.GetEvent<FENVITEC.IP.Events.FileFormatSavedEvent>();
            @event.Publish(new FENVITEC.IP.Events.FileFormatSavedEventArgs(well, fileName));
        }

        /// <summary>
        /// Does nothing unless the chart image is a Metafile.
        /// </summary>
        public static void CopyToClipboard(PRIRORA.Common.Charting.Ternary.TernaryChart chart)
        {
            System.Drawing.Imaging.Metafile metafile = chart.GetChartImage() as System.Drawing.Imaging.Metafile;
            if (metafile != null)
            {
                PRIRORA.Common.Utils.MetafileHelper.SetEnhMetafileToClipboard(ref metafile);
            }
        }

        /// <summary>
        /// EMF output is saved as a metafile, and only when the image really is one. Every other
        /// format is first copied into a Bitmap, which is disposed after saving. The file is then
        /// opened in its default program unless openFileAfterSave is false.
        /// </summary>
        public static void SaveImage(PRIRORA.Common.Charting.Ternary.TernaryChart chart, string fileName, bool openFileAfterSave = true)
        {
            if (chart.ImageFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
            {
                System.Drawing.Imaging.Metafile metafile = chart.GetChartImage() as System.Drawing.Imaging.Metafile;
                if (metafile != null)
                {
                    PRIRORA.Common.Utils.MetafileHelper.SaveMetafile(ref metafile, fileName);
                }
            }
            else
            {
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(chart.GetChartImage()))
                {
                    bitmap.Save(fileName, chart.ImageFormat);
                }
            }
            if (openFileAfterSave)
            {
                MiscGraphics.Units.MiscGraphics.OpenFileWithDefaultProgram(fileName);
            }
        }

        /// <summary>
        /// Rounds up so the pixel size never falls short. For example, 2.01 inches at 96 dpi is
        /// 192.96, which becomes 193.
        /// </summary>
        public static int GetHeightInPixels(System.Drawing.Graphics g, double heightInches)
        {
            return System.Convert.ToInt32(System.Math.Ceiling(heightInches * g.DpiY));
        }

        public static int GetWidthInPixels(System.Drawing.Graphics g, double widthInches)
        {
            return System.Convert.ToInt32(System.Math.Ceiling(widthInches * g.DpiX));
        }
    }
}
