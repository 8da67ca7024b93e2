/*
 * Holds the settings for a colour grid plot and loads them back from XML, either passed in as a
 * string or read from a file. Each load deserialises a separate instance, fills in a missing grid
 * type, then copies its values onto the calling instance through Fixup. During that copy the saved
 * curve is looked up again in the active well. A failed load shows an error message and returns
 * the calling instance unchanged.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;
using System;
using System.IO;
using System.Xml.Serialization;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridSettings : MiniPlotSettings
    {
        /// <summary>
        /// Not serialised; the curve is persisted only through CurveName and CurveId, and Fixup
        /// resolves it again.
        /// </summary>
        private ICurve selectedCurve;
        /// <summary>Initialised with values which it is assumed will be overridden by calling code.</summary>
        public ColorGridSettings()
        {
            // Low starts at the largest double and High at the smallest, so the range stays
            // inverted until real limits are set.
            LowDefinedValue = Double.MaxValue;
            HighDefinedValue = Double.MinValue;
            ClipValues = true;
            OverlaySettings = new ColorGridOverlaySettings();
        }

        public ColorGridSettings(IMiniPlotEditor miniPlotEditor,
            IMiniPlotDrawingSettings drawingSettings)
            : base(miniPlotEditor, drawingSettings)
        {
            LowDefinedValue = Double.MaxValue;
            HighDefinedValue = Double.MinValue;
            ClipValues = true;
            OverlaySettings = new ColorGridOverlaySettings();
        }

        [XmlIgnore]
        public ICurve SelectedCurve
        {
            get { return selectedCurve; }
            set
            {
                // Assigning the same curve again does nothing; assigning null keeps the previous
                // CurveName and CurveId.
                if (selectedCurve != value)
                {
                    selectedCurve = value;
                    if (selectedCurve != null)
                    {
                        CurveName = selectedCurve.FullName;
                        CurveId = selectedCurve.ID;
                    }
                }
            }
        }

        public string CurveName { get; set; }

        public int CurveId { get; set; }

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public string PaletteFileName { get; set; }

        public bool UseIntervalValues { get; set; }

        public bool UseDefinedValues { get; set; }

        public double LowDefinedValue { get; set; }

        public double HighDefinedValue { get; set; }

        public bool ClipValues { get; set; }

        public bool UseLogScale { get; set; }

        public bool Smooth { get; set; }

        public ColorGridMapSettings ColorGridMapSettings { get; set; }

        public GridType GridType { get; set; }

        /// <summary>Overlay techniques such as Groups and Intervals.</summary>
        public ColorGridOverlaySettings OverlaySettings { get; set; }

        /// <summary>
        /// Returns the newly deserialised instance after its values have been copied onto this one,
        /// or this instance if reading failed.
        /// </summary>
        public ColorGridSettings DeserialiseSettings(string xml,
            ColorGridPlot colorGridPlot)
        {
            ColorGridSettings colorGridSettings = null;
            try
            {
                // The string is de-escaped before parsing, so the serializer sees the plain XML.
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);
                var xmlSerializer = new XmlSerializer(GetType());
                // The text is read directly as a string, so every character is kept as it is.
                using (var stringReader = new StringReader(xml))
                {
                    colorGridSettings = (ColorGridSettings)xmlSerializer.Deserialize(stringReader);
                }

                // A plain text search: when the XML has no GridType at all, MidPoint is used
                // instead of the enum's default.
                if (!(xml.Contains("GridType")))
                {
                    colorGridSettings.GridType = GridType.MidPoint;
                }
            }
            catch (Exception executionException)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(
                    "Error loading " + colorGridPlot.LogPlotHeaderDescription +
                                      " XML format file",
                    executionException);
            }
            finally
            {
                if (colorGridSettings != null)
                {
                    // Fixup copies the loaded values onto this instance, so existing references to
                    // it see the new settings.
                    colorGridSettings.Fixup(this);
                }
                else
                {
                    // Failed or empty reads fall back to the current settings rather than
                    // returning null.
                    colorGridSettings = this;
                }
            }

            return colorGridSettings;
        }

        /// <summary>
        /// Works like DeserialiseSettings, but reads a file and applies no de-escaping.
        /// </summary>
        public ColorGridSettings DeserialiseSettingsFromFile(string fileName,
            ColorGridPlot colorGridPlot)
        {
            ColorGridSettings colorGridSettings = null;

            try
            {
                using (var fileStream = new FileStream(fileName, FileMode.Open,
                        FileAccess.Read))
                {
                    var xmlSerializer = new XmlSerializer(GetType());
                    colorGridSettings = xmlSerializer.Deserialize(fileStream) as ColorGridSettings;
                }

                // The file is read a second time as text, only to check whether GridType was
                // present.
                if (!(File.ReadAllText(fileName).Contains("GridType")))
                {
                    colorGridSettings.GridType = GridType.MidPoint;
                }
            }
            catch (Exception executionException)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(
                    "Error loading " + colorGridPlot.LogPlotHeaderDescription + " XML format file",
                    executionException);
            }
            finally
            {
                if (colorGridSettings != null)
                {
                    colorGridSettings.Fixup(this);
                }
                else
                {
                    colorGridSettings = this;
                }
            }

            return colorGridSettings;
        }

        /// <summary>
        /// Copies this object's values onto the target. Curve lookup comes first, because assigning
        /// SelectedCurve overwrites the target's CurveName and CurveId.
        /// </summary>
        public void Fixup(ColorGridSettings colorGridSettings)
        {
            if (!String.IsNullOrEmpty(CurveName))
            {
                // Needs a connected database with an active well, and runs only when a curve name
                // was saved.
                IWell well = new FenleVexAPI()
                                .GetService<IDatabaseFactory>()
                                .GetConnectedDatabase().ActiveWell;
                colorGridSettings.SelectedCurve =
                    well.FindCurveByNumberThenByName(CurveId, CurveName);
            }

            // Puts back the saved id and name even when the lookup found a curve with different
            // ones.
            colorGridSettings.CurveId = CurveId;
            colorGridSettings.CurveName = CurveName;
            colorGridSettings.RowCount = RowCount;
            colorGridSettings.ColumnCount = ColumnCount;
            colorGridSettings.PaletteFileName = PaletteFileName;
            colorGridSettings.UseIntervalValues = UseIntervalValues;
            colorGridSettings.UseDefinedValues = UseDefinedValues;

            // Saved limits are kept only when UseDefinedValues is set. Otherwise interval mode
            // gives 0 and 0, and anything else gives the inverted MaxValue/MinValue pair. For
            // example, UseDefinedValues false with UseIntervalValues true yields Low = 0 and High
            // = 0.
            colorGridSettings.LowDefinedValue = (colorGridSettings.UseDefinedValues)
                ? LowDefinedValue
                : (UseIntervalValues)
                    ? 0
                    : Double.MaxValue;
            colorGridSettings.HighDefinedValue = (colorGridSettings.UseDefinedValues)
                ? HighDefinedValue
                : (UseIntervalValues)
                    ? 0
                    : Double.MinValue;

            colorGridSettings.ClipValues = ClipValues;
            colorGridSettings.UseLogScale = UseLogScale;
            colorGridSettings.Smooth = Smooth;

            colorGridSettings.ColorGridMapSettings = ColorGridMapSettings;
            colorGridSettings.GridType = GridType;
            colorGridSettings.OverlaySettings = OverlaySettings;
            // A null overlay is replaced with a new one, so the target never ends up without
            // overlay settings.
            if (colorGridSettings.OverlaySettings == null)
            {
                colorGridSettings.OverlaySettings = new ColorGridOverlaySettings();
            }
        }
    }
}
