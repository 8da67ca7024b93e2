/*
 * Holds the saved state of a histogram cross-section view and saves it to or loads it from XML.
 * That state is the drawing settings taken from the plot, the interaction and hard-copy settings,
 * and a few display options. Loading creates a new instance through XmlSerializer. Fixup then
 * gives it the context XML does not carry (well, chart mode, plot id) from the current instance
 * and binds the plot to the loaded objects. Setters report changes through Dirty, whose setter
 * passes one value down to the drawing and interaction settings, so assigning false clears all
 * three flags at once.
 */
namespace FENVITEC.IP.Charting.HistogramCrossSection.Settings
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.Charting;
    using FENVITEC.IP.Charting.HistogramCrossSection.Controls;
    using FENVITEC.IP.Charting.HistogramPlot;
    using FENVITEC.IP.Kernel;
    using FENVITEC.IP.Utils;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    public class HistogramCrossSectionSettings
    {
        /// <summary>
        /// Fixed title that PlotTitle returns.
        /// </summary>
        internal const string PlotName = "Histogram";
        private HistogramPlotDrawingSettings histogramPlotDrawingSettings;
        private AppConstants.Logplot.ChartMode chartMode;
        private IWell well;
        private bool dirty;
        private HardCopySettings hardCopySettings = new HardCopySettings();
        private HistogramCrossSectionInteractionSettings interactionSettings = new HistogramCrossSectionInteractionSettings();
        /// <summary>
        /// Starts at one bin; NumberOfBins is XmlIgnore, so a deserialized instance keeps this
        /// default of 1 rather than a saved count.
        /// </summary>
        private int numberOfBins = 1;
        private bool displayRose = true;
        private Color lineColor = Color.Black;

        /// <summary>
        /// Required by XmlSerializer. It leaves histogramPlotDrawingSettings null, and Dirty and
        /// the setters that mark it read that field, so the drawing settings must be assigned
        /// before anything marks the object dirty.
        /// </summary>
        public HistogramCrossSectionSettings()
        {
        }

        public HistogramCrossSectionSettings(IWell well, HistogramCrossSectionPlot crossSectionPlot, AppConstants.Logplot.ChartMode chartMode, ICurve curve, HistogramCrossSectionInteractionSettings.OperationModeChange operationModeChanged)
        {
            // Must come before the Dirty assignment below, because the Dirty setter writes to the
            // drawing settings.
            this.histogramPlotDrawingSettings = crossSectionPlot.HistogramPlotSettings;
            this.well = well;
            this.chartMode = chartMode;
            this.Dirty = true;
            // Passing itself makes the Well and ChartMode copies inside Fixup no-ops; the effect
            // is binding the interaction, plot and hard-copy settings to this instance.
            this.Fixup(this, crossSectionPlot);
            this.interactionSettings.Curve = curve;
            HistogramCrossSectionInteractionSettings interaction = this.interactionSettings;
            // Combine appends the caller's handler to any handlers already on the interaction
            // settings instead of replacing them; a null handler leaves the list as it was.
            interaction.OperationModeChanged = (HistogramCrossSectionInteractionSettings.OperationModeChange)System.Delegate.Combine(interaction.OperationModeChanged, operationModeChanged);
        }

        /// <summary>
        /// Chains to the basic constructor, then sets the interaction up to follow a log plot: the
        /// plot's id, a depth window starting at topDepth and spanning depthInterval, the cap on
        /// displayed data levels and the highlight colour source.
        /// </summary>
        public HistogramCrossSectionSettings(IWell well, HistogramCrossSectionPlot crossSectionPlot, AppConstants.Logplot.ChartMode chartMode, ICurve curve, FENVITEC.IP.API.UI.LogPlot.IPlot logPlot, double topDepth, FENVITEC.IP.Measurements.Scalar depthInterval, int maximumDataLevels, HistogramCrossSectionInteractionSettings.OperationModeChange operationModeChanged, FENVITEC.IP.Services.Interfaces.HighlightablePlot.IHighlightColorProvider highlightColorProvider)
          : this(well, crossSectionPlot, chartMode, curve, operationModeChanged)
        {
            this.interactionSettings.Curve = curve;
            this.interactionSettings.PlotUniqueID = logPlot.UniqueID;
            this.interactionSettings.Mode = HistogramCrossSectionInteractionSettings.OperationMode.DataInPlot;
            this.interactionSettings.HighlightIntervalOnPlot = true;
            this.interactionSettings.TopDepth = topDepth;
            this.interactionSettings.DepthInterval = depthInterval;
            this.interactionSettings.MaxNumberDataLevelsDisplayed = maximumDataLevels;
            // Mode is assigned twice, so FreeScroll is what remains, with highlighting on and
            // scrolling not tied to the plot.
            this.interactionSettings.Mode = HistogramCrossSectionInteractionSettings.OperationMode.FreeScroll;
            this.interactionSettings.HighlightIntervalOnPlot = true;
            this.interactionSettings.SyncScrollingWithPlot = false;
            this.interactionSettings.HighlightColorProvider = highlightColorProvider;
        }

        /// <summary>
        /// Replaces fileName with the XML form of this instance; any failure is rethrown as a plain
        /// Exception that keeps the original as its inner exception.
        /// </summary>
        public void SerializeToFile(string fileName)
        {
            try
            {
                // Attributes are reset so that a read-only file can still be deleted; the delete
                // is needed because FileMode.CreateNew throws when the file already exists.
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
                using (FileStream stream = new FileStream(fileName, FileMode.CreateNew))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(HistogramCrossSectionSettings));
                    serializer.Serialize(stream, this);
                    stream.Close();
                }
            }
            catch (Exception exception)
            {
                throw new Exception("Error saving Histogram XML format file:" + Environment.NewLine + exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns a new instance bound to crossSection, or this instance unchanged when reading
        /// fails; errors are shown to the user and not thrown.
        /// </summary>
        public HistogramCrossSectionSettings DeserializeFromFile(string fileName, HistogramCrossSectionPlot crossSection)
        {
            HistogramCrossSectionSettings settings = null;
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // GetType gives the runtime type, so a derived class reads its own type; the
                    // as cast yields null for any other root type, which leads to returning this.
                    settings = new XmlSerializer(base.GetType()).Deserialize(stream) as HistogramCrossSectionSettings;
                }
            }
            catch (Exception exception)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Histogram XML format file", exception);
            }
            finally
            {
                // The loaded object takes Well and ChartMode (both XmlIgnore) and the plot id from
                // the current instance, and the plot is rebound to the loaded settings.
                if (settings != null)
                {
                    settings.Fixup(this, crossSection);
                }
                else
                {
                    settings = this;
                }
            }
            return settings;
        }

        /// <summary>
        /// Same contract as DeserializeFromFile, but for an XML string; a root of the wrong type
        /// makes the cast throw, which is caught and ends in returning this.
        /// </summary>
        public HistogramCrossSectionSettings DeserializeFromString(string xml, HistogramCrossSectionPlot crossSection)
        {
            HistogramCrossSectionSettings settings = null;
            try
            {
                XmlSerializer serializer;
                // Escaped values are restored before parsing; the text is encoded as UTF-8, so
                // characters outside the ASCII range reach the serializer intact.
                string str = PlotFriendlyXmlSerialization.DeEscapeValues(xml);
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
                {
                    serializer = new XmlSerializer(base.GetType());
                    settings = (HistogramCrossSectionSettings)serializer.Deserialize(stream);
                }
            }
            catch (Exception exception)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Histogram XML format file", exception);
            }
            finally
            {
                if (settings != null)
                {
                    settings.Fixup(this, crossSection);
                }
                else
                {
                    settings = this;
                }
            }
            return settings;
        }

        /// <summary>
        /// Copies context from settings into this instance and binds collaborators. ChartMode is
        /// copied before the hard-copy settings are fixed up from this.chartMode; the plot receives
        /// the drawing settings before the whole object.
        /// </summary>
        private void Fixup(HistogramCrossSectionSettings settings, HistogramCrossSectionPlot crossSection)
        {
            // A freshly loaded object has no well, so taking a non-null well from the current
            // instance marks the result dirty.
            this.Well = settings.Well;
            this.ChartMode = settings.ChartMode;
            this.interactionSettings.PlotUniqueID = settings.InteractionSettings.PlotUniqueID;
            this.interactionSettings.Fixup(this);
            crossSection.Fixup(this.HistogramPlotDrawingSettings);
            crossSection.Fixup(this);
            this.hardCopySettings.Fixup(this.chartMode);
        }

        [XmlIgnore]
        public bool Dirty
        {
            // True when this object's own flag or the drawing or interaction flag is set;
            // otherwise it returns the drawing flag, which is false at that point.
            get
            {
                if (!this.dirty && !this.histogramPlotDrawingSettings.Dirty && !this.interactionSettings.Dirty)
                {
                    return this.histogramPlotDrawingSettings.Dirty;
                }
                return true;
            }
            // Writes the same value to the drawing and interaction settings, so true marks all of
            // them and false clears all of them.
            set
            {
                this.dirty = value;
                this.histogramPlotDrawingSettings.Dirty = value;
                this.interactionSettings.Dirty = value;
                this.histogramPlotDrawingSettings.Dirty = value;
            }
        }

        [XmlIgnore]
        public IWell Well
        {
            get
            {
                return this.well;
            }
            set
            {
                // IWell is an interface, so != compares references, and assigning the same object
                // again leaves Dirty untouched.
                if (this.well != value)
                {
                    this.Dirty = true;
                }
                this.well = value;
            }
        }

        public HistogramPlotDrawingSettings HistogramPlotDrawingSettings
        {
            get
            {
                return this.histogramPlotDrawingSettings;
            }
            set
            {
                // Always marks Dirty, and because the Dirty setter runs after the swap, the newly
                // assigned drawing settings are the ones flagged.
                this.histogramPlotDrawingSettings = value;
                this.Dirty = true;
            }
        }

        public HardCopySettings HardCopySettings
        {
            get
            {
                return this.hardCopySettings;
            }
            set
            {
                this.Dirty = true;
                this.hardCopySettings = value;
            }
        }

        public HistogramCrossSectionInteractionSettings InteractionSettings
        {
            get
            {
                return this.interactionSettings;
            }
            set
            {
                // Dirty is set before the swap, so the flag lands on the outgoing interaction
                // settings; the new object keeps its own flag, while this object's flag still
                // makes Dirty read true.
                this.Dirty = true;
                this.interactionSettings = value;
            }
        }

        public bool DisplayRose
        {
            get
            {
                return this.displayRose;
            }
            set
            {
                if (this.displayRose != value)
                {
                    this.Dirty = true;
                }
                this.displayRose = value;
            }
        }

        [XmlIgnore]
        public int NumberOfBins
        {
            get
            {
                return this.numberOfBins;
            }
            set
            {
                if (this.numberOfBins != value)
                {
                    // Also flags the drawing settings so the plot picks up the new bin count;
                    // being XmlIgnore, the count is not saved.
                    this.Dirty = true;
                    this.histogramPlotDrawingSettings.Dirty = true;
                }
                this.numberOfBins = value;
            }
        }

        [XmlIgnore]
        public Color LineColor
        {
            get
            {
                return this.lineColor;
            }
            set
            {
                if (this.lineColor != value)
                {
                    this.Dirty = true;
                    this.histogramPlotDrawingSettings.Dirty = true;
                }
                this.lineColor = value;
            }
        }

        /// <summary>
        /// XmlSerializer does not write Color, so the colour is saved as one ARGB int; the default
        /// Black is -16777216 (0xFF000000). Setting it goes through LineColor and its change check.
        /// </summary>
        public int LineColorARGB
        {
            get
            {
                return this.lineColor.ToArgb();
            }
            set
            {
                this.LineColor = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get
            {
                return this.chartMode;
            }
            set
            {
                // Only this setter skips the assignment when the value is unchanged; a new mode is
                // stored and marks Dirty.
                if (this.chartMode != value)
                {
                    this.chartMode = value;
                    this.Dirty = true;
                }
            }
        }

        [XmlIgnore]
        public string PlotTitle
        {
            get
            {
                return PlotName;
            }
        }
    }
}
