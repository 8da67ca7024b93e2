/*
 * Holds the display and runtime state of the segmented cross-section plot and saves or restores it
 * as XML. The drawing settings object is shared by reference with the plot, while the hard-copy
 * and interaction settings are held here. Dirty combines this object's own flag with the flags of
 * the drawing and interaction settings. The well and chart mode are left out of the XML, so every
 * successful load builds a fresh instance and calls Fixup on it to copy them from the current
 * instance and rebind the plot. A failed load reports the error and hands back the current
 * instance instead.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.SegmentedCrossSection.Controls;
using FENVITEC.IP.Charting.SegmentedPlot;
using FENVITEC.IP.Core;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.HighlightablePlot;
using FENVITEC.IP.Utils;
using FormMessageUnit.Units;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.UI.WinForms.Components.Charting;
using FENVITEC.IP.VclForms.Components.Charting;

namespace FENVITEC.IP.Charting.SegmentedCrossSection.Settings
{
    /// <summary>
    /// Represents the settings available for the segmented cross-section plot
    /// </summary>
    public class SegmentedCrossSectionSettings
    {
        #region Private members

        /// <summary>
        /// Taken by reference from the plot in the constructor. It is null after the parameterless
        /// constructor until the XML reader or the setter assigns it, and both Dirty accessors
        /// dereference it.
        /// </summary>
        private SegmentedPlotDrawingSettings segmentedPlotDrawingSettings;
        private HardCopySettings hardCopySettings = new HardCopySettings();
        private SegmentedCrossSectionInteractionSettings interactionSettings = new SegmentedCrossSectionInteractionSettings();

        /// <summary>
        /// The property is not written to XML, so a loaded instance starts again at 1 bin.
        /// </summary>
        private int numberOfBins = 1;
        private bool displayRose = true;
        private System.Drawing.Color lineColor = System.Drawing.Color.Black;

        private AppConstants.Logplot.ChartMode chartMode;
        private IWell well;

        /// <summary>
        /// This object's own change flag; the Dirty property ORs it with the nested settings'
        /// flags.
        /// </summary>
        private bool dirty;

        #endregion

        #region Constants

        internal const string PlotName = "Segmented cross-section";

        #endregion

        #region Public interface

        public SegmentedCrossSectionSettings()
        {
        }

        public SegmentedCrossSectionSettings(IWell well, SegmentedCrossSectionPlot crossSectionPlot, AppConstants.Logplot.ChartMode chartMode, ICurve curve, SegmentedCrossSectionInteractionSettings.OperationModeChange operationModeChanged)
        {
            // Assigned before Dirty is set, because the Dirty setter writes through to this object
            // and would fail on null.
            segmentedPlotDrawingSettings = crossSectionPlot.SegmentedPlotSettings;

            this.well = well;
            this.chartMode = chartMode;

            Dirty = true;
            // With this instance as the source, the copied values do not change. The call matters
            // for binding the interaction settings, the plot and the hard-copy settings to this
            // instance.
            Fixup(this, crossSectionPlot);

            interactionSettings.Curve = curve;
            // The handler is added after Fixup has run, so nothing Fixup does to
            // interactionSettings reaches it.
            interactionSettings.OperationModeChanged += operationModeChanged;
        }

        public SegmentedCrossSectionSettings(IWell well, SegmentedCrossSectionPlot crossSectionPlot, AppConstants.Logplot.ChartMode chartMode, ICurve curve, IPlot logPlot, double topDepth, Scalar depthInterval, int maximumDataLevels, SegmentedCrossSectionInteractionSettings.OperationModeChange operationModeChanged, IHighlightColorProvider highlightColorProvider)
            : this(well, crossSectionPlot, chartMode, curve, operationModeChanged)
        {
            // The chained constructor has already attached operationModeChanged, so the
            // assignments below run with that handler in place.
            interactionSettings.Curve = curve;
            interactionSettings.PlotUniqueID = logPlot.UniqueID;
            interactionSettings.Mode = SegmentedCrossSectionInteractionSettings.OperationMode.DataInPlot;
            interactionSettings.HighlightIntervalOnPlot = true;
            interactionSettings.TopDepth = topDepth;
            interactionSettings.DepthInterval = depthInterval;
            interactionSettings.MaxNumberDataLevelsDisplayed = maximumDataLevels; 
            // FreeScroll is the mode left in effect once the constructor returns.
            interactionSettings.Mode = SegmentedCrossSectionInteractionSettings.OperationMode.FreeScroll;
            interactionSettings.HighlightIntervalOnPlot = true;
            interactionSettings.SyncScrollingWithPlot = false;
            interactionSettings.HighlightColorProvider = highlightColorProvider;
        }

        [XmlIgnore]
        public bool Dirty
        {
            get
            {
                // True when this object's flag, the drawing settings' flag or the interaction
                // settings' flag is set.
                return dirty ||
                    segmentedPlotDrawingSettings.Dirty ||
                    interactionSettings.Dirty ||
                    segmentedPlotDrawingSettings.Dirty;
            }

            set
            {
                // The value is pushed down to the nested settings, so clearing Dirty resets the
                // drawing and interaction flags together with this one.
                dirty = value;
                segmentedPlotDrawingSettings.Dirty = value;
                interactionSettings.Dirty = value;
                segmentedPlotDrawingSettings.Dirty = value;
            }
        }

        [XmlIgnore]
        public IWell Well
        {
            get { return well; }
            set
            {
                // IWell is an interface, so != compares references; only a different well object
                // marks the settings dirty.
                if (well != value)
                    Dirty = true;

                well = value;
            }
        }

        //WARNING! The SegmentedPlotDrawingSettings needs to be updated carefully. Any change will make it impossible to reload settings from the XML strings saved previously
        public SegmentedPlotDrawingSettings SegmentedPlotDrawingSettings 
        {
            get { return segmentedPlotDrawingSettings; }
            set 
            { 
                segmentedPlotDrawingSettings = value; 
                Dirty = true;
            }
        }

        public HardCopySettings HardCopySettings
        {
            get { return hardCopySettings; }
            set
            {
                // Marks the settings dirty on every assignment, even when the same object is
                // assigned again.
                Dirty = true;
                hardCopySettings = value;
            }
        }

        public SegmentedCrossSectionInteractionSettings InteractionSettings
        {
            get { return interactionSettings; }
            set
            {
                Dirty = true;
                interactionSettings = value;
            }
        }

        public bool DisplayRose
        {
            get { return displayRose; }
            set 
            {
                if (displayRose != value)
                    Dirty = true;

                displayRose = value;
            }
        }

        [XmlIgnore]
        public int NumberOfBins
        {
            get { return numberOfBins; }
            set
            {
                // Marks both this object and the drawing settings dirty, but only when the value
                // actually changes.
                if (numberOfBins != value)
                {
                    Dirty = true;
                    segmentedPlotDrawingSettings.Dirty = true;
                }

                numberOfBins = value;
            }
        }      

        [XmlIgnore]
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set
            {
                if (lineColor != value)
                {
                    Dirty = true;
                    segmentedPlotDrawingSettings.Dirty = true;
                }

                lineColor = value;
            }
        }

        public int LineColorARGB
        {
            // This is the form LineColor takes in XML. Black, for example, is written as -16777216
            // (0xFF000000).
            get { return lineColor.ToArgb(); }
            // FromArgb returns an unnamed color. Color equality treats it as different from a
            // named color with the same ARGB value, so loading a file can mark the settings dirty
            // even when the shade is unchanged.
            set { LineColor = System.Drawing.Color.FromArgb(value); }
        }

        [XmlIgnore]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get { return chartMode; }
            set
            {
                // Assigns only on a change. The value is not serialized, so a load takes it from
                // the current instance through Fixup.
                if (chartMode != value)
                {
                    chartMode = value;
                    Dirty = true;
                }
            }
        }

        /// <returns>Name (caption, title) of this plot, appearing in various UI controls</returns>
        [XmlIgnore]
        public string PlotTitle
        {
            get { return PlotName; }
        }

        public void SerializeToFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    // Clears attributes such as read-only so the delete succeeds, which lets
                    // CreateNew below create the file.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                using (FileStream fileStream = new FileStream(fileName, FileMode.CreateNew))
                {
                    // Members marked XmlIgnore, such as Well, ChartMode, NumberOfBins and
                    // LineColor, are not written; the line color is stored through LineColorARGB.
                    XmlSerializer serializer = new XmlSerializer(typeof(SegmentedCrossSectionSettings));
                    serializer.Serialize(fileStream, this);
                    fileStream.Close();
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from the delete, is rethrown with the original
                // exception kept as the inner exception.
                throw new Exception("Error saving Segmented cross-section XML format file:" + Environment.NewLine + e.Message, e);
            }
        }

        public SegmentedCrossSectionSettings DeserializeFromFile(string fileName, SegmentedCrossSectionPlot crossSection)
        {
            SegmentedCrossSectionSettings settings = null;
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // GetType() reads the XML as the runtime type. The as cast yields null for a
                    // root of another type, which ends in returning this.
                    XmlSerializer serializer = new XmlSerializer(GetType());
                    settings = serializer.Deserialize(fileStream) as SegmentedCrossSectionSettings;
                }
            }
            catch (Exception e)
            {
                // The failure is shown to the user instead of being thrown, and settings stays
                // null.
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(
                        "Error loading Segmented cross-section XML format file", e);
            }
            finally
            {
                // Runs whether or not the read succeeded. A loaded object receives the current
                // instance's runtime state; otherwise the current instance is returned unchanged.
                // An exception thrown by Fixup itself is not caught here.
                if (settings != null)
                    settings.Fixup(this, crossSection);
                else
                    settings = this;
            }

            return settings;
        }

        public SegmentedCrossSectionSettings DeserializeFromString(string xml, SegmentedCrossSectionPlot crossSection)
        {
            SegmentedCrossSectionSettings settings = null;
            try
            {
                // Values are de-escaped before parsing. After that, the text is encoded as UTF-8,
                // so non-ASCII characters reach the serializer intact.
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

                XmlSerializer serializer = new XmlSerializer(GetType());
                using (MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                {
                    // Unlike the file variant, this is a direct cast: a root of another type
                    // throws, and the catch reports it.
                    settings = (SegmentedCrossSectionSettings)serializer.Deserialize(memoryStream);
                }
            }
            catch (Exception e)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Segmented cross-section XML format file", e);
            }
            finally
            {
                if (settings != null)
                    settings.Fixup(this, crossSection);
                else
                    settings = this;
            }

            return settings;
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Called on a newly loaded instance with the current one as settings, or from the
        /// constructor with the instance as its own source.
        /// </summary>
        private void Fixup(SegmentedCrossSectionSettings settings, SegmentedCrossSectionPlot crossSection)
        {
            // Well and ChartMode are not serialized, so they are copied across. ChartMode must be
            // set before hardCopySettings.Fixup reads chartMode below.
            Well = settings.Well;
            ChartMode = settings.ChartMode;
            // The plot's unique ID is copied explicitly so a loaded instance stays tied to the
            // same log plot as the current one.
            this.interactionSettings.PlotUniqueID = settings.InteractionSettings.PlotUniqueID;
            this.interactionSettings.Fixup(this);
            // The plot is given this instance's drawing settings first and then the whole settings
            // object.
            crossSection.Fixup(SegmentedPlotDrawingSettings);
            crossSection.Fixup(this);
            
            hardCopySettings.Fixup(chartMode);
        }

        #endregion
    }
}
