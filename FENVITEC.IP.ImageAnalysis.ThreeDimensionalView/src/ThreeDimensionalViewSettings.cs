using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;
using FormMessageUnit.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Charting.XYLineChart;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Events;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Rendering;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Events;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.Utils;
using System.Drawing.Drawing2D;
using ThreeDimensionalPlot = FENVITEC.IP.Charting.ThreeDimensionalPlot;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
    /// <summary>
    /// Contains all the drawing, interaction and data settings for the Plot Component.
    /// </summary>
    public class ThreeDimensionalViewSettings
    {

        #region Constructors
        /// <summary>
        /// Parameterless constructor, for serialization purposes.
        /// </summary>
        public ThreeDimensionalViewSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreeDimensionalViewSettings"/> class.
        /// </summary>
        /// <param name="well"> The well. </param>
        /// <param name="rootPath"> The root path. </param>
        /// <param name="ThreeDimensionalView"> The 3D view. </param>
        /// <param name="defineForm"> The define form. </param>
        /// <param name="modifyForm"> The modify form. </param>
        /// <param name="updatePalette"> The update palette. </param>
        /// <param name="operationModeChanged"> The operation mode changed. </param>
        /// <param name="getColorForThreeDimensionalView"> The get color for the 3D view. </param>
        /// <param name="pickPropertiesForm"> The pick properties form. </param>
        /// <param name="chartMode"> The chart mode. </param>
        /// <param name="wellDiagram"> The well diagram. </param>
        /// <param name="wellDiagramDisplaySettings"> The well diagram display settings. </param>
        public ThreeDimensionalViewSettings(IWell well, string rootPath, ThreeDimensionalView ThreeDimensionalView, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewPaletteSettings.ShowDefinePaletteForm defineForm, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewPaletteSettings.ShowModifyPaletteForm modifyForm, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewPaletteSettings.UpdateSettingsWithModifiedPalette updatePalette, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewInteractionSettings.OperationModeChange operationModeChanged, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewInteractionSettings.GetHighlightColorForThreeDimensionalView getColorForThreeDimensionalView, FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalViewInteractionSettings.DisplayPickPropertiesForm pickPropertiesForm, AppConstants.Logplot.ChartMode chartMode, IWellDiagram wellDiagram, WellDiagramDisplaySettings wellDiagramDisplaySettings)
        {
            this.well = well;
            this.rootPath = rootPath;
            this.polarPlotDrawingSettings = ThreeDimensionalView.ThreeDimensionalPlotSettings;
            this.drawingSettings.PaletteSettings.DefinePaletteForm = defineForm;
            this.drawingSettings.PaletteSettings.ModifyPaletteForm = modifyForm;
            this.drawingSettings.PaletteSettings.UpdatePalette = updatePalette;
            this.interactionSettings.OperationModeChanged = operationModeChanged;
            this.interactionSettings.HighlightColorForThreeDimensionalView = getColorForThreeDimensionalView;
            this.interactionSettings.DisplayPickProperties = pickPropertiesForm;
            this.chartMode = chartMode;
            this.wellDiagram = wellDiagram;
            this.wellDiagramDisplaySettings = wellDiagramDisplaySettings;

            Fixup(this, ThreeDimensionalView);

        }

        #endregion

        #region Private Properties
        ThreeDimensionalViewInteractionSettings interactionSettings = new ThreeDimensionalViewInteractionSettings();
        ThreeDimensionalViewDrawingSettings drawingSettings = new ThreeDimensionalViewDrawingSettings();
        HardCopySettings hardCopySettings = new HardCopySettings();

        /// <summary>
        /// These fields are filled only by deserialization through the public setters. They exist
        /// to let Fixup find the tool again.
        /// </summary>
        string toolID = "";
        string toolName = "";
        string toolTemplateName = "";

        #endregion

        #region Public Properties

        private FENVITEC.IP.Charting.ThreeDimensionalPlot.ThreeDimensionalPlotDrawingSettings polarPlotDrawingSettings = null;
        private string rootPath = "";
        FENVITEC.IP.ImageAnalysis.Tools.Tool tool = null;
        PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram wellDiagram;
        /// <summary>
        /// True at construction so that the first validity query runs Tool.Check.
        /// </summary>
        bool updateToolValidity = true;

        /// <summary>
        /// Gets or sets the chart mode.
        /// </summary>
        /// <value> The chart mode. </value>
        [XmlIgnore]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get { return this.chartMode; }
            set
            {
                // A new chart mode marks the settings dirty. RootPath, Well and WellDiagram do
                // not.
                this.chartMode = value;
                this.dirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the root path.
        /// </summary>
        /// <value> The root path. </value>
        [XmlIgnore]
        public string RootPath
        {
            get { return this.rootPath; }
            set { this.rootPath = value; }
        }

        /// <summary>
        /// Gets or sets the well diagram.
        /// </summary>
        /// <value> The well diagram. </value>
        [XmlIgnore]
        public PRIRORA.Common.WellDiagrams.Data.Interfaces.IWellDiagram WellDiagram
        {
            get { return this.wellDiagram; }
            set { this.wellDiagram = value; }
        }

        /// <summary>
        /// Gets or sets the 3D plot drawing settings.
        /// </summary>
        /// <value> The 3D plot drawing settings. </value>
        public FENVITEC.IP.Charting.ThreeDimensionalPlot.ThreeDimensionalPlotDrawingSettings ThreeDimensionalPlotDrawingSettings
        {
            get { return this.polarPlotDrawingSettings; }
            set
            {
                this.polarPlotDrawingSettings = value;
                this.dirty = true;
            }
        }


        [XmlIgnore]
        public WellDiagramDisplaySettings WellDiagramDisplaySettings
        {
            get { return wellDiagramDisplaySettings; }
            set
            {
                wellDiagramDisplaySettings = value;
                this.dirty = true;
            }
        }



        private bool dirty = false;
        private ToolValidity toolValidity;

        /// <summary>
        /// Gets or sets whether the <see cref="ThreeDimensionalViewSettings" /> class is dirty.
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            // The object counts as dirty if it or any nested settings object is dirty.
            // polarPlotDrawingSettings must be non-null here and in the setter, or a
            // NullReferenceException is thrown.
            get { return (dirty || this.polarPlotDrawingSettings.Dirty == true || this.interactionSettings.Dirty || this.drawingSettings.Dirty); }
            set
            {
                this.dirty = value;
                this.polarPlotDrawingSettings.Dirty = value;
                this.interactionSettings.Dirty = value;
                this.drawingSettings.Dirty = value;

                // Setting Dirty to true forces GetToolValidity to recheck the tool on its next
                // call. Setting it to false keeps the cached result.
                if (value)
                {
                    updateToolValidity = true;
                }

            }
        }

        IWell well = null;
        /// <summary>
        /// Gets or sets the well.
        /// </summary>
        /// <value> The well. </value>
        [XmlIgnore]
        public IWell Well
        {
            get { return this.well; }
            set { this.well = value; }
        }


        /// <summary>
        /// Gets a value indicating whether this tool can be rendered.
        /// </summary>
        /// <value> <c>true</c> if this tool can be rendered; otherwise, <c>false</c> . </value>
        [XmlIgnore]
        public bool CanToolBeRendered
        {
            get
            {
                // This relies on the declaration order of ToolValidity: every value at or above
                // CanBeRenderedButNoPicksWithSamples counts as renderable.
                return GetToolValidity() >= ToolValidity.CanBeRenderedButNoPicksWithSamples;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this tool can be picked.
        /// </summary>
        /// <value> <c>true</c> if this tool can be picked; otherwise, <c>false</c> . </value>
        [XmlIgnore]
        public bool CanToolBePicked
        {
            get
            {
                // The same ordering rule applies here, with CanBePicked as the lowest pickable
                // value.
                return GetToolValidity() >= ToolValidity.CanBePicked;
            }
        }


        /// <summary>
        /// Gets the tool.
        /// </summary>
        /// <value> The tool. </value>
        [XmlIgnore]
        public FENVITEC.IP.ImageAnalysis.Tools.Tool Tool
        {
            get
            {
                // If no well diagram is set and no tool is chosen, the well's first image tool is
                // picked lazily. It is fixed up against the well before use. An empty tool
                // collection leaves the tool null.
                if ((this.WellDiagram == null) && (this.Well != null) && (this.tool == null))
                {
                    if (this.Well.Get<IImageAnalysisCollections>().ImageTools.Count > 0)
                    {
                        this.well.Get<IImageAnalysisCollections>().ImageTools[0].Fixup(this.Well);
                        // Assigning through the setter marks the settings dirty because the value
                        // differs from the null tool.
                        this.Tool = this.well.Get<IImageAnalysisCollections>().ImageTools[0] as Tool;
                    }
                }

                return tool;
            }
            set
            {
                if (value != tool)
                {
                    this.dirty = true;
                    updateToolValidity = true;
                }
                tool = value;
            }
        }

        /// <summary>
        /// Gets the  tool ID.
        /// </summary>
        /// <value> The tool ID. </value>
        public string ToolID
        {
            // For ToolID, ToolName and ToolTemplateName, the getter reports the current tool so
            // that serialization writes its identity. The setter only stores the text read back
            // from XML, and Fixup uses that text to find the tool again. Without a tool the getter
            // writes an empty string.
            get
            {
                if (this.tool != null)
                {
                    return this.tool.ID.ToString();
                }
                else
                {
                    return "";
                }
            }
            set { this.toolID = value; }
        }

        /// <summary>
        /// Gets the tool name.
        /// </summary>
        /// <value> The name of the tool. </value>
        public string ToolName
        {
            get
            {
                if (this.tool != null)
                {
                    return this.tool.Name;
                }
                else
                {
                    return "";
                }
            }
            set { this.toolName = value; }
        }

        /// <summary>
        /// Gets the tool template name.
        /// </summary>
        /// <value> The name of the tool template. </value>
        public string ToolTemplateName
        {
            get
            {
                if (this.tool != null)
                {
                    return this.tool.TemplateName;
                }
                else
                {
                    return "";
                }
            }
            set { this.toolTemplateName = value; }
        }

        /// <summary>
        /// Gets the pick set.
        /// </summary>
        /// <value> The pick set. </value>
        [XmlIgnore]
        public ImagePickSet PickSet
        {
            get
            {
                ImagePickSet pickSet = null;

                // A new PickSetManager is built on every read. The pick set is looked up by the ID
                // and name held in ToolSettings and is null if no match is found.
                if (this.ToolSettings != null)
                {
                    PickSetManager psm = new PickSetManager(this.well);

                    pickSet = psm.FindPickSet(this.ToolSettings.PickSetID.ToString(), this.ToolSettings.PickSetName) as ImagePickSet;
                }

                return pickSet;
            }
        }

        /// <summary>
        /// Gets or sets the interaction settings.
        /// </summary>
        /// <value> The interaction settings. </value>
        public ThreeDimensionalViewInteractionSettings InteractionSettings
        {
            get { return interactionSettings; }
            set { interactionSettings = value; }
        }

        /// <summary>
        /// Gets or sets the drawing settings.
        /// </summary>
        /// <value> The drawing settings. </value>
        public ThreeDimensionalViewDrawingSettings DrawingSettings
        {
            get { return drawingSettings; }
            set { drawingSettings = value; }
        }

        /// <summary>
        /// Gets or sets the hardcopy settings.
        /// </summary>
        /// <value> The hard copy settings. </value>
        public HardCopySettings HardCopySettings
        {
            get { return hardCopySettings; }
            set { hardCopySettings = value; }
        }

        FENVITEC.IP.ImageAnalysis.Tools.ToolSettings toolSettings = null;

        /// <summary>
        /// Gets or sets the tool settings.
        /// </summary>
        /// <value> The tool settings. </value>
        public FENVITEC.IP.ImageAnalysis.Tools.ToolSettings ToolSettings
        {
            get
            {
                // Default tool settings are created only once a tool exists. Without a tool this
                // returns null, and PickSet then returns null as well.
                if ((this.toolSettings == null) && (this.tool != null))
                {
                    this.toolSettings = new ToolSettings();
                    toolSettings.DepthShifting = DepthShiftTypes.TotalAttitudeDepthShift;
                }

                return this.toolSettings;
            }
            set
            {
                this.toolSettings = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the tool renderer.
        /// </summary>
        /// <returns> </returns>
        public FENVITEC.IP.ImageAnalysis.Rendering.ToolRenderer GetToolRenderer()
        {
            // The tool must be non-null. It is fixed up against the current well before the
            // renderer is created from it.
            tool.Fixup(well);
            return ToolRendererFactory.Instance.CreateToolRenderer(tool);
        }

        /// <summary>
        /// Serializes to file.
        /// </summary>
        /// <param name="fileName"> Name of the file. </param>
        public void SerializeToFile(string fileName)
        {
            try
            {
                // Clearing the attributes lets a read-only file be deleted. Deleting first is
                // required because FileMode.CreateNew throws if the file still exists.
                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                using (FileStream fss = new FileStream(fileName, FileMode.CreateNew))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ThreeDimensionalViewSettings));

                    xs.Serialize(fss, this);
                    fss.Close();
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown with a readable prefix, and the original exception is
                // kept as the inner exception.
                throw new Exception("Error saving 3D Visualisation XML format file:" + Environment.NewLine + e.Message, e);
            }

        }

        /// <summary>
        /// Deserializes from file.
        /// </summary>
        /// <param name="fileName"> Name of the file. </param>
        /// <param name="ThreeDimensionalView"> The 3D view. </param>
        /// <returns> </returns>
        public ThreeDimensionalViewSettings DeserializeFromFile(string fileName, ThreeDimensionalView ThreeDimensionalView)
        {
            ThreeDimensionalViewSettings settings = null;

            try
            {
                using (FileStream fss = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ThreeDimensionalViewSettings));

                    settings = xs.Deserialize(fss) as ThreeDimensionalViewSettings;
                }
            }
            catch (Exception exc)
            {
                // A load failure is shown to the user instead of being thrown.
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading 3D Visualisation XML format file", exc);
            }
            finally
            {
                // The finally block always yields a usable result. A loaded instance is
                // reconnected through Fixup; otherwise the current settings are returned
                // unchanged, so the caller never receives null.
                if (settings != null)
                {

                    settings.Fixup(this, ThreeDimensionalView);
                }
                else
                {
                    settings = this;
                }
            }

            return settings;
        }


        private PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering.WellDiagramDisplaySettings wellDiagramDisplaySettings = null;

        /// <summary>
        /// Deserializes from string.
        /// </summary>
        /// <param name="xml"> The XML. </param>
        /// <param name="ThreeDimensionalView"> The 3D view. </param>
        /// <returns> </returns>
        public ThreeDimensionalViewSettings DeserializeFromString(string xml, ThreeDimensionalView ThreeDimensionalView)
        {
            ThreeDimensionalViewSettings settings = null;

            try
            {
                // Values escaped for plot storage are restored before parsing.
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

                XmlSerializer xs = new XmlSerializer(typeof(ThreeDimensionalViewSettings));

                // UTF-8 keeps non-ASCII characters for the serializer.
                using (MemoryStream oStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    settings = (ThreeDimensionalViewSettings)xs.Deserialize(oStream);
                }
            }
            catch (Exception exc)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading 3D Visualisation XML format file", exc);
            }
            finally
            {
                // The same rule as loading from a file applies: reconnect the loaded settings, or
                // fall back to this instance.
                if (settings != null)
                {

                    settings.Fixup(this, ThreeDimensionalView);
                }
                else
                {
                    settings = this;
                }
            }

            return settings;
        }

        /// <summary>
        /// Reconnects a loaded instance to the running application. It is called on the
        /// deserialized object with the live settings as the argument. Values marked XmlIgnore
        /// (well, root path, chart mode, delegates and the plot ID) never reach the file, so they
        /// are copied from the live settings. The constructor calls it with itself as the argument,
        /// so those copies change nothing there.
        /// </summary>
        private void Fixup(ThreeDimensionalViewSettings settings, ThreeDimensionalView ThreeDimensionalView)
        {
            // The view fixes up the plot drawing settings and this object before any values are
            // copied from the live settings.
            ThreeDimensionalView.Fixup(this.ThreeDimensionalPlotDrawingSettings);
            ThreeDimensionalView.Fixup(this);

            // Setting ChartMode through the property marks this object dirty, so a freshly loaded
            // instance reports Dirty as true.
            this.ChartMode = settings.ChartMode;
            this.Well = settings.Well;
            this.RootPath = settings.RootPath;
            this.WellDiagram = settings.WellDiagram;
            this.WellDiagramDisplaySettings = settings.WellDiagramDisplaySettings;

            this.interactionSettings.PlotUniqueID = settings.InteractionSettings.PlotUniqueID;
            this.interactionSettings.DisplayPickProperties = settings.InteractionSettings.DisplayPickProperties;
            this.interactionSettings.OperationModeChanged = settings.InteractionSettings.OperationModeChanged;
            this.interactionSettings.HighlightColorForThreeDimensionalView = settings.InteractionSettings.HighlightColorForThreeDimensionalView;

            this.drawingSettings.PaletteSettings.DefinePaletteForm = settings.DrawingSettings.PaletteSettings.DefinePaletteForm;
            this.drawingSettings.PaletteSettings.ModifyPaletteForm = settings.DrawingSettings.PaletteSettings.ModifyPaletteForm;
            this.drawingSettings.PaletteSettings.UpdatePalette = settings.DrawingSettings.PaletteSettings.UpdatePalette;

            // The tool manager is built from this.well. The well must therefore be copied from the
            // live settings before this line, or the lookup runs against the wrong well or a null
            // one.
            ImageToolManager itm = new ImageToolManager(this.well);

            // The tool is found by the ID, name and template name read from the XML. On an
            // instance that was never deserialized these are empty strings. The tool is assigned
            // to the field directly, so this line does not set the dirty flag.
            this.tool = itm.FindTool(this.toolID, this.toolName, this.toolTemplateName);


            // The sub-settings are fixed up last because they receive this object and may read the
            // tool and chart mode resolved above.
            this.interactionSettings.Fixup(this);
            this.drawingSettings.Fixup(this);
            this.hardCopySettings.Fixup(this.chartMode);

        }

        #endregion 

        #region Private Methods

        /// <summary>
        /// Caches the result of Tool.Check. It is recomputed only when updateToolValidity is true,
        /// which happens at construction, whenever Dirty is set to true and whenever a different
        /// tool is assigned through Tool. Changing the well any other way leaves the old result in place.
        /// </summary>
        private ToolValidity GetToolValidity()
        {
            if (updateToolValidity)
            {
                string message = "";

                if (this.Tool == null)
                {
                    toolValidity = ToolValidity.NoToolSelected;
                }
                else
                {
                    toolValidity = this.Tool.Check(this.Well, ref message);
                }

                updateToolValidity = false;
            }

            return toolValidity;
        }
        #endregion

        private AppConstants.Logplot.ChartMode chartMode;
    }
}
