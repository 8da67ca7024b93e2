/*
 * Holds the saved state of a curve rose plot: bin count, rose and segmentation styles, line and
 * fill colours, hard-copy, polar drawing and interaction settings, and the well, zone set and
 * discriminator it reads. Most setters raise the combined Dirty flag only when the value changes,
 * and Dirty pushes that flag into the polar drawing and interaction settings, so one check can
 * drive a redraw. Settings are saved and loaded with XmlSerializer. Members marked XmlIgnore are
 * rebuilt after loading by Fixup, which copies the well, chart mode and plot ID from the live
 * instance and registers the result with the rose plot.
 */
namespace FENVITEC.IP.Charting.RosePlotCurve.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using IP.API;
    using IP.Charting.PolarPlot;
    using IP.Charting.RosePlotCurve.Controls;
    using IP.Measurements;
    using IP.Services;
    using IP.UI.Services.LogplotServices;
    using IP.Utils;
    using PRIRORA.Common.Charting.LogPlot;
    using IP.Resources.Images;
    using IP.Resources.ResourceManagers;
    using IP.Services.Interfaces.Discriminator;
    using Logplot = AppConstants.Logplot;
    using RosePlot = AppConstants.Plots.RosePlot;
    using AreaStyle = AppConstants.Plots.AreaStyle;
    
    /// <summary>
    /// XmlSerializer needs the public parameterless constructor and public read-write properties,
    /// so the ignored Color and interface members are carried by the ARGB and XML string
    /// properties.
    /// </summary>
    public class RosePlotCurveSettings : IRosePlotCurveSettings
    {
        /// <summary>
        /// Returned by PlotTitle, so every instance shares this one title.
        /// </summary>
        internal const string PlotName = "Curve Rose Plot";

        private PolarPlotDrawingSettings polarPlotDrawingSettings;
        private HardCopySettings hardCopySettings = new HardCopySettings();
        private Logplot.ChartMode chartMode;
        private List<int> displayedZones = new List<int>();
        private IRosePlotCurveInteractionSettings interactionSettings;
        private IDiscriminatorSet curveDiscriminator;
        private int numberOfBins = 24;
        private IWell well;
        private IZoneSet zoneSet;
        private bool dirty;
        private Color fillColor = Color.FromArgb(-2498565);
        private Color lineColor = Color.Black;
        private AreaStyle areaDrawStyle = AreaStyle.Filled;
        private RosePlot.Style roseStyle;
        private RosePlot.BinSegmentationStyle roseSegmentationStyle;

        /// <summary>
        /// Used by XmlSerializer and chained by the other constructors. It binds new interaction
        /// settings to this instance and, only when an IDiscriminatorFactory is registered, creates
        /// an empty discriminator set; otherwise curveDiscriminator stays null.
        /// polarPlotDrawingSettings is not assigned here, so it must come from deserialization or a
        /// later assignment before Dirty is read or written.
        /// </summary>
        public RosePlotCurveSettings()
        {
            this.interactionSettings = new RosePlotCurveInteractionSettings(this, ServiceContainer.Instance);

            var discrimService =
                ServiceContainer.Instance.GetService<IDiscriminatorFactory>();

            if (discrimService != null)
                curveDiscriminator = discrimService.CreateDiscriminatorSet();
        }

        /// <summary>
        /// Builds settings for a live plot. It takes the plot's own polar drawing settings object
        /// by reference, then calls Fixup with itself as the source, which looks up the zone set
        /// and registers these settings with the rose plot. The callback is subscribed to the
        /// interaction settings' OperationModeChanged event, and automatic maximum scaling is
        /// switched off on the shared polar settings.
        /// </summary>
        public RosePlotCurveSettings(IWell well, RosePlotCurvePlot curveRosePlot, Logplot.ChartMode chartMode,
            ICurve curve, RosePlotCurveInteractionSettings.OperationModeChange operationModeChanged)
            : this()
        {
            this.polarPlotDrawingSettings = curveRosePlot.PolarPlotSettings;
            this.well = well;
            this.chartMode = chartMode;
            // polarPlotDrawingSettings is assigned just above because the Dirty setter writes into
            // it.
            this.Dirty = true;
            this.Fixup(this, curveRosePlot);
            this.interactionSettings.Curve = curve;
            this.interactionSettings.OperationModeChanged += operationModeChanged;
            this.polarPlotDrawingSettings.AutomaticMaximumScale = false;
        }

        /// <summary>
        /// Adds the log-plot link to the previous constructor: the plot's unique ID, top depth,
        /// depth interval, maximum number of data levels, interval highlighting with the given
        /// colour provider, and a final mode of FreeScroll with scrolling not synchronised to the
        /// plot.
        /// </summary>
        public RosePlotCurveSettings(IWell well, RosePlotCurvePlot curveRosePlot, Logplot.ChartMode chartMode,
            ICurve curve, IP.API.UI.LogPlot.IPlot logPlot, double topDepth, Scalar depthInterval, int maximumDataLevels, 
            RosePlotCurveInteractionSettings.OperationModeChange operationModeChanged, IP.Services.Interfaces.HighlightablePlot.IHighlightColorProvider highlightColorProvider)
            : this(well, curveRosePlot, chartMode, curve, operationModeChanged)
        {
            this.interactionSettings.Curve = curve;
            this.interactionSettings.PlotUniqueID = logPlot.UniqueID;
            this.interactionSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.DataInPlot;
            this.interactionSettings.HighlightIntervalOnPlot = true;
            this.interactionSettings.TopDepth = topDepth;
            this.interactionSettings.DepthInterval = depthInterval;
            this.interactionSettings.MaxNumberDataLevelsDisplayed = maximumDataLevels;
            this.interactionSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.FreeScroll;
            this.interactionSettings.HighlightIntervalOnPlot = true;
            this.interactionSettings.SyncScrollingWithPlot = false;
            this.interactionSettings.HighlightColorProvider = highlightColorProvider;
        }

        /// <summary>
        /// Reads true if this object or either nested settings object is dirty. Writing sets all
        /// three to the same value, so clearing it after a redraw also clears the nested flags.
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            get 
            {
                return this.dirty || this.polarPlotDrawingSettings.Dirty ||
                       this.interactionSettings.Dirty|| this.polarPlotDrawingSettings.Dirty; 
            }
            set
            {
                this.dirty = value;
                this.polarPlotDrawingSettings.Dirty = value;
                this.interactionSettings.Dirty = value;
                this.polarPlotDrawingSettings.Dirty = value;
            }
        }
        
        /// <summary>
        /// Not serialized; Fixup restores it. Only a different reference raises Dirty.
        /// </summary>
        [XmlIgnore]
        public IWell Well
        {
            get { return this.well; }
            set 
            { 
                if (this.well != value)
                    this.Dirty = true;
                this.well = value; 
            }
        }

        /// <summary>
        /// Not serialized; after loading, Fixup looks it up again by ZoneSetName. A different
        /// reference raises Dirty.
        /// </summary>
        [XmlIgnore]
        public IZoneSet ZoneSet
        {
            get { return this.zoneSet; }
            set 
            {
                if (this.zoneSet != value)
                    this.Dirty = true;

                this.zoneSet = value; 
            }
        }
        
        /// <summary>
        /// Serialized as a nested element. Any assignment sets Dirty, even the same object, and
        /// that flag is then written into the newly assigned object.
        /// </summary>
        public PolarPlotDrawingSettings PolarPlotDrawingSettings
        {
            get { return this.polarPlotDrawingSettings; }
            set
            {
                this.polarPlotDrawingSettings = value;
                this.Dirty = true;
            }
        }

        /// <summary>
        /// Any assignment sets Dirty. After loading, Fixup adjusts this object for the chart mode.
        /// </summary>
        public HardCopySettings HardCopySettings
        {
            get { return this.hardCopySettings; }
            set
            {
                this.Dirty = true;
                this.hardCopySettings = value;
            }
        }

        [XmlIgnore]
        public IRosePlotCurveInteractionSettings InteractionSettings
        {
            get { return this.interactionSettings; }
            set
            {
                this.Dirty = true;
                this.interactionSettings = value;
            }
        }

        /// <summary>
        /// String form of the interaction settings for XmlSerializer. The setter parses into the
        /// instance created by the constructor and keeps that instance, so its link to these
        /// settings stays in place.
        /// </summary>
        public string InteractionSettingsAsXML
        {
            get { return this.interactionSettings.GetAsXml(); }
            set { this.interactionSettings.ParseInteractionSettingsFromXML(value); }
        }

        public RosePlot.BinSegmentationStyle RoseSegmentationStyle
        {
            get { return roseSegmentationStyle; }
            set 
            {
                if(this.roseSegmentationStyle != value)
                    this.Dirty = true;

                this.roseSegmentationStyle = value; 
            }
        }
        
        public RosePlot.Style RoseStyle
        {
            get { return this.roseStyle; }
            set 
            {
                if (this.roseStyle != value)
                    this.Dirty = true;

                this.roseStyle = value; 
            }
        }

        public AreaStyle AreaDrawStyle
        {
            get { return this.areaDrawStyle; }
            set 
            {
                if (this.areaDrawStyle != value)
                    this.Dirty = true;

                this.areaDrawStyle = value; 
            }
        }

        /// <summary>
        /// A change also flags the polar drawing settings so the bins are rebuilt. No range check
        /// is made here.
        /// </summary>
        public int NumberOfBins
        {
            get { return this.numberOfBins; }
            set 
            {
                if (this.numberOfBins != value)
                {
                    this.Dirty = true;
                    this.polarPlotDrawingSettings.Dirty = true;
                }
                this.numberOfBins = value; 
            }
        }

        /// <summary>
        /// Color is not serialized; LineColorARGB carries it. Color equality also compares the
        /// named state, so restoring the default black from its ARGB value can count as a change.
        /// </summary>
        [XmlIgnore]
        public Color LineColor
        {
            get { return this.lineColor; }
            set 
            {
                if (this.lineColor != value)
                {
                    this.Dirty = true;
                    this.polarPlotDrawingSettings.Dirty = true;
                }
                this.lineColor = value; 
            }
        }

        /// <summary>
        /// Stored as Color.ToArgb; opaque black is written as -16777216. The setter goes through
        /// LineColor so the change checks run.
        /// </summary>
        public int LineColorARGB
        {
            get { return this.lineColor.ToArgb(); }
            set { this.LineColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color FillColor
        {
            get { return this.fillColor; }
            set 
            {
                if (this.fillColor != value)
                {
                    this.Dirty = true;
                    this.polarPlotDrawingSettings.Dirty = true;
                }
                this.fillColor = value; 
            }
        }

        /// <summary>
        /// Same ARGB round trip for FillColor. The alpha byte is kept, so a translucent fill
        /// survives saving.
        /// </summary>
        public int FillColorARGB
        {
            get { return this.fillColor.ToArgb(); }
            set { this.FillColor = Color.FromArgb(value); }
        }
        
        /// <summary>
        /// Maps an area style to its menu text; any style not listed gives an empty string.
        /// </summary>
        public static string GetDisplayStringForAreaStyle(AreaStyle mode)
        {
            var name = "";
            switch (mode)
            {
                case AreaStyle.Lines:
                    name = "Outline Only";
                    break;
                case AreaStyle.Filled:
                    name = "Filled";
                    break;
            }
            return name;
        }

        /// <summary>
        /// Not serialized; Fixup copies it from the live settings. An equal value returns early
        /// without touching Dirty.
        /// </summary>
        [XmlIgnore]
        public Logplot.ChartMode ChartMode
        {
            get { return this.chartMode; }
            set
            {
                if (this.chartMode == value)
                    return;
                this.chartMode = value;
                this.Dirty = true;
            }
        }

        /// <summary>
        /// Read-only and marked XmlIgnore, so the title is never written to the XML.
        /// </summary>
        [XmlIgnore]
        public string PlotTitle
        {
            get { return RosePlotCurveSettings.PlotName; }
        }

        [XmlIgnore]
        public IDiscriminatorSet CurveDiscriminator
        {
            get { return this.curveDiscriminator; }
            set
            {
                this.curveDiscriminator = value;
                this.Dirty = true;
            }
        }

        /// <summary>
        /// Serialized form of the discriminator. The getter calls GetAsXml on the current set, so a
        /// set must exist. The setter needs a registered IDiscriminatorFactory and replaces the
        /// whole set through CurveDiscriminator, which raises Dirty.
        /// </summary>
        public string CurveDiscriminatorAsXML
        {
            get { return this.CurveDiscriminator.GetAsXml(); }
            set
            {
                this.CurveDiscriminator = ServiceContainer.Instance
                                                          .GetService<IDiscriminatorFactory>()
                                                          .ParseDiscriminatorSetFromXML(value);
            }
        }

        /// <summary>
        /// Callers can change the returned list in place, and that does not raise Dirty.
        /// </summary>
        public List<int> DisplayedZones
        {
            get { return this.displayedZones; }
            internal set
            {
                this.dirty = true;
                this.displayedZones = value;
            }
        }

        /// <summary>
        /// Saved so that Fixup can find the zone set on the well again. Setting it does not raise
        /// Dirty.
        /// </summary>
        public string ZoneSetName { get; set; }
        
        public bool DisplayZonesPanel { get; set; }
        
        /// <summary>
        /// Uses the enum member name as the label, while the area-style and bin-source helpers map
        /// to fixed text.
        /// </summary>
        public static string GetDisplayStringForRosePlotStyle(RosePlot.Style style)
        {
            return style.ToString();
        }

        public static string GetDisplayStringForRoseBinSegmentationStyle(RosePlot.BinSegmentationStyle style)
        {
            return style.ToString();
        }

        /// <summary>
        /// Unknown values give an empty string.
        /// </summary>
        public static string GetDisplayStringForRosePlotBinFrom(RosePlot.BinFrom binFrom)
        {
            var name = "";
            switch (binFrom)
            {
                case RosePlot.BinFrom.Dip:
                    name = "Dip";
                    break;
                case RosePlot.BinFrom.Pole:
                    name = "Pole";
                    break;
            }
            return name;
        }

        /// <summary>
        /// Replaces any existing file. Attributes are reset to Normal first so a read-only file can
        /// still be deleted, and CreateNew then creates the new one. Any failure is rethrown as a
        /// general Exception whose message has a fixed prefix and which keeps the original as
        /// InnerException.
        /// </summary>
        public void SerializeToFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                using (FileStream fs = new FileStream(fileName, FileMode.CreateNew))
                {
                    XmlSerializer serialiser = new XmlSerializer(typeof(RosePlotCurveSettings));
                    serialiser.Serialize(fs, this);
                    fs.Close();
                }
            }
            catch (Exception exception)
            {
                throw new Exception("Error saving Curve Rose Plot XML format file:"
                    + Environment.NewLine + exception.Message, exception);
            }
        }

        /// <summary>
        /// Loads the file into a new instance and returns it after fixing it up from this live
        /// instance. On any read error a message box is shown and this instance is returned, so the
        /// result is not null. DTDs are prohibited and no resolver is set, so no external entities
        /// are fetched.
        /// </summary>
        public IRosePlotCurveSettings DeserializeFromFile(string fileName, RosePlotCurvePlot roseplot)
        {
            RosePlotCurveSettings settings = null;
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    XmlSerializer serialiser = new XmlSerializer(this.GetType());
                    settings = serialiser.Deserialize(reader) as RosePlotCurveSettings;
                }
            }
            catch (Exception ex)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Curve Rose Plot XML format file", ex);
            }
            finally
            {
                
                // Runs whether or not reading succeeded. Passing this as the source gives the
                // loaded object the live well, chart mode and plot ID.
                if (settings != null)
                {
                    settings.Fixup(this, roseplot);
                }
                else
                {
                    settings = this;
                }

                //Let us fix up zone leftovers.
                if (settings.ZoneSet == null)
                {
                    // A zone-based setup cannot be drawn when no zone set was found, for example
                    // when ZoneSetName was empty, the well was unset or the lookup gave null. The
                    // mode is therefore moved to None and the segmentation to Frequency.
                    if (settings.interactionSettings.Mode == RosePlotCurveInteractionSettings.OperationMode.ByZones)
                        settings.interactionSettings.Mode = RosePlotCurveInteractionSettings.OperationMode.None;

                    if (settings.RoseSegmentationStyle == RosePlot.BinSegmentationStyle.Zones)
                        settings.RoseSegmentationStyle = RosePlot.BinSegmentationStyle.Frequency;
                }
            }

            return settings;
        }

        /// <summary>
        /// Same flow as DeserializeFromFile for XML stored inside a plot, but no zone fallback is
        /// applied after Fixup.
        /// </summary>
        public IRosePlotCurveSettings DeserializeFromString(string xml, RosePlotCurvePlot rosePlot)
        {
            RosePlotCurveSettings settings = null;
            try
            {
                // Values escaped for storage in a plot are restored first. The string is then read
                // as UTF-8, so non-ASCII characters in it are kept.
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

                XmlSerializer serialiser = new XmlSerializer(this.GetType());

                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml), false))
                using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    settings = (RosePlotCurveSettings)serialiser.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Curve Rose Plot XML format file", ex);
            }
            finally
            {
                if (settings != null)
                {
                    settings.Fixup(this, rosePlot);
                }
                else
                {
                    settings = this;
                }
            }

            return settings;
        }

        /// <summary>
        /// Rebinds an object to its runtime context. Well and chart mode are copied through their
        /// setters, so a change raises Dirty. Then the zone set is looked up by name, the plot
        /// unique ID is copied, the rose plot attaches the polar settings and these settings, and
        /// finally the hard-copy settings are adjusted for the chart mode. When the source is this
        /// object, the copies change nothing and only the lookup and registration take effect.
        /// </summary>
        private void Fixup(IRosePlotCurveSettings settings, RosePlotCurvePlot rosePlot)
        {
            this.Well = settings.Well;
            this.ChartMode = settings.ChartMode;
            // Needs both the saved name and a well. If either is missing, ZoneSet keeps its
            // current value, which is null on a freshly loaded object.
            if (!String.IsNullOrEmpty(this.ZoneSetName) && this.Well != null)
            {
                this.ZoneSet = this.Well.ZoneSetManager.FindZoneSet(this.ZoneSetName);
            }
            this.interactionSettings.PlotUniqueID = settings.InteractionSettings.PlotUniqueID;

            rosePlot.Fixup(this.PolarPlotDrawingSettings);
            rosePlot.Fixup(this);
            this.hardCopySettings.Fixup(this.chartMode);
        }
    }
}
