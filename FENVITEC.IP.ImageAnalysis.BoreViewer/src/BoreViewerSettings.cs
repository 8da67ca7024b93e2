/*
 * Holds the bore viewer's settings and saves and loads them as XML. They cover chart mode, the
 * interaction, drawing, curve label and hard copy groups, polar plot settings, the chosen tool and
 * its tool settings. After a load, Fixup runs on the new object. It copies values that are not
 * stored in the XML (well, root path, chart mode, form and callback delegates) from the live
 * settings object, then finds the tool from the stored ID, name or template. The tool is looked up
 * lazily from the well when first read. Tool validity is cached until Dirty is set to true.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using FormMessageUnit.Units;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Rendering;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Charting;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Core;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// This class stores settings for bore viewer as well as constructing this information from a
    /// XML serialized file.
    /// </summary>
    public class BoreViewerSettings
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to build instances during
        /// deserialization; the other fields keep their initializers.
        /// </summary>
        public BoreViewerSettings()
        {
        }

        /// <summary>
        /// This constructor is used to create a new settings object with certain properties set.  The other settings are 
        /// just the default values
        /// </summary>
        public BoreViewerSettings(IWell well, string rootPath, BoreViewer boreViewer,
                                      BoreViewerPaletteSettings.ShowDefinePaletteForm defineForm,
                                      BoreViewerPaletteSettings.ShowModifyPaletteForm modifyForm,
                                      BoreViewerPaletteSettings.UpdateSettingsWithModifiedPalette updatePalette,
                                      BoreViewerInteractionSettings.OperationModeChange operationModeChanged,
                                      BoreViewerInteractionSettings.GetHighlightColorForBoreViewer getColorForBoreViewer,
                                      BoreViewerInteractionSettings.DisplayPickPropertiesForm pickPropertiesForm,
                                      AppConstants.Logplot.ChartMode chartMode)
        {
            this.well = well;
            this.rootPath = rootPath;
            // The polar plot settings come from the viewer, so the Dirty getter and setter read
            // and write the viewer's polar plot settings.
            this.polarPlotDrawingSettings = boreViewer.PolarPlotSettings;
            this.drawingSettings.PaletteSettings.DefinePaletteForm = defineForm;
            this.drawingSettings.PaletteSettings.ModifyPaletteForm = modifyForm;
            this.drawingSettings.PaletteSettings.UpdatePalette = updatePalette;
            this.interactionSettings.OperationModeChanged = operationModeChanged;
            this.interactionSettings.HighlightColorForBoreViewer = getColorForBoreViewer;
            this.interactionSettings.DisplayPickProperties = pickPropertiesForm;
            this.chartMode = chartMode;
            // Source and target are the same object here, so the copy steps in Fixup change
            // nothing; the viewer fixups, tool lookup and group fixups are what take effect.
            Fixup(this, boreViewer);
        }

        #region Variables/Fields

        /// <summary>
        /// Not written to XML because its property is marked XmlIgnore; after a load, Fixup copies
        /// it from the live object.
        /// </summary>
        private AppConstants.Logplot.ChartMode chartMode;

        // Each of these stores a group of settings.
        private BoreViewerInteractionSettings interactionSettings = new BoreViewerInteractionSettings();
        private BoreViewerDrawingSettings drawingSettings = new BoreViewerDrawingSettings();
        private BoreViewerCurveLabelSettings curveLabelSettings = new BoreViewerCurveLabelSettings();
        private HardCopySettings hardCopySettings = new HardCopySettings();
        private BoreViewDataMode viewDataMode;

        // Caches tool choice
        Tool tool;

        // Caches tool settings
        private ToolSettings toolSettings;

        // Derived polar plot drawing settings
        private PolarPlotDrawingSettings polarPlotDrawingSettings;
  
        // Well from which we obtain tool settings etc.
        private IWell well;

        // Dirty flag
        private bool dirty = false;

        // Ether tool ID, name or tool template.
        private string toolID = "";
        private string toolName = "";
        private string toolTemplateName = "";

        // Root path, needed when we load picks
        private string rootPath = "";

        /// <summary>
        /// Starts true so the first validity query computes a value; Dirty = true sets it back to
        /// true.
        /// </summary>
        private bool updateToolValidity = true;
        /// <summary>
        /// Set the first time a chosen pick set cannot be found; this class only writes it.
        /// </summary>
        private bool displayedPickSetNotFoundError;

        /// <summary>
        /// Cached result of Tool.Check, valid only while updateToolValidity is false.
        /// </summary>
        private ToolValidity toolValidity = ToolValidity.NotValid;
        #endregion Variables/Fields

        #region Properties
        /// <summary>
        /// Changing the mode marks the settings dirty, so the Dirty getter reports unsaved changes.
        /// </summary>
        [XmlIgnore()]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get { return chartMode; }
            set
            {
                chartMode = value;
                dirty = true;
            }
        }

        /// <summary>
        /// Stored in the XML. Only QCMode has side effects, and this setter does not mark the
        /// settings dirty.
        /// </summary>
        public BoreViewDataMode ViewDataMode
        {
            get { return viewDataMode; }
            set 
            {
                viewDataMode = value; 
                if (viewDataMode == BoreViewDataMode.QCMode)
                {
                    // In QC mode the default tool is the last pad-based tool in the well's list,
                    // or null if there is none.
                    tool = GetDefaultImageTool();
                    drawingSettings.DrawWellFrom = BoreViewerDrawingSettings.DrawBoreFromSetting.PointsOnly;
                    // The displayed level count is the smaller of the depth interval and the
                    // maximum level count, e.g. interval 50 with maximum 30 gives 30, and interval
                    // 20 gives 20.
                    if (interactionSettings.DepthInterval.Value > interactionSettings.MaxNumberDataLevels)
                    {
                        interactionSettings.MaxNumberDataLevelsDisplayed = interactionSettings.MaxNumberDataLevels;
                    }
                    else
                    {
                        interactionSettings.MaxNumberDataLevelsDisplayed = (int)interactionSettings.DepthInterval.Value;
                    }
                    
                    drawingSettings.LineDrawingWidth = 2;
                    polarPlotDrawingSettings.AutomaticMaximumScale = true;
                    if (tool != null)
                    {
                        // The cast holds because in QC mode GetDefaultImageTool returns only
                        // pad-based tools; one caliper flag is made per pad, all on.
                        bool[] boolHelp = new bool[(tool as PadBasedTool).PadCount];
                        for (int i = 0; i < boolHelp.Length; i++)
                        {
                            boolHelp[i] = true;
                        }
                        drawingSettings.DrawCalipers = boolHelp;
                    }
                }
            }
        }

        [XmlIgnore()]
        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value; }
        }

        public PolarPlotDrawingSettings PolarPlotDrawingSettings
        {
            get { return polarPlotDrawingSettings; }
            set
            {
                polarPlotDrawingSettings = value;
                dirty = true;
            }
        }

        [XmlIgnore()]
        public bool Dirty
        {
            get
            {
                // Combines its own flag with four of the groups; hard copy settings are not
                // included.
                return dirty
                       || polarPlotDrawingSettings.Dirty
                       || interactionSettings.Dirty
                       || drawingSettings.Dirty
                       || curveLabelSettings.Dirty;
            }
            // Writes its own flag and the polar, interaction and drawing flags; curve label and
            // hard copy flags are left as they are.
            set
            {
                dirty = value;
                polarPlotDrawingSettings.Dirty = value;
                interactionSettings.Dirty = value;
                drawingSettings.Dirty = value;
                // Only a true value invalidates the cached tool validity, so clearing the flag
                // after a save keeps the cached result.
                if (value)
                {
                    updateToolValidity = true;
                }
            }
        }

        [XmlIgnore()]
        public IWell Well
        {
            get { return well; }
            set { well = value; }
        }

        [XmlIgnore()]
        public bool CanToolBeRendered
        {
            // Relies on the ToolValidity values being ordered, so any level at or above RenderTool
            // counts.
            get { return (GetToolValidity() >= ToolValidity.RenderTool); }
        }
        
        [XmlIgnore()]
        public bool CanToolBePicked
        {
            get { return (GetToolValidity() >= ToolValidity.PickOnTool); }
        }

        [XmlIgnore()]
        public bool CanToggleCenterCorrected
        {
            get
            {
                // Center correction can be toggled only in TadView chart mode, and only when the
                // tool has center offsets.
                if (Tool != null && Tool.HasCenterOffsets && ChartMode == AppConstants.Logplot.ChartMode.TadView)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        [XmlIgnore()]
        public Tool Tool
        {
            get 
            {                
                // Lazily picks the default tool when a well is set, no tool is cached and the well
                // has at least one image tool.
                if (Well != null && tool == null && Well.Get<IImageAnalysisCollections>().ImageTools.Count > 0)
                {
                    tool = GetDefaultImageTool();                   
                    if (tool != null)
                    {
                        tool.Fixup(Well);

                        // Reading ToolSettings here creates it, because tool is now non-null;
                        // stage settings are built from the tool only when none exist yet.
                        if (ToolSettings.StageSettings.Settings.Count == 0)
                        {
                            ToolSettings.Initialise(tool);
                        }
                        tool.Fixup(Well);
                        curveLabelSettings.Fixup(this);
                        DrawingSettings.UseCenterOffsets = tool.HasCenterOffsets;
                        ToolSettings.DrawFrom = tool.DrawFromType;
                    }
                }                
                return tool; 
            }
            set 
            {
                // Dirty is set only when the reference changes; this also forces tool validity to
                // be checked again.
                if (value != tool)
                {
                    Dirty = true;
                }
                tool = value;
                if (tool != null)
                {
                    tool.Fixup(Well);
                    DrawingSettings.UseCenterOffsets = tool.HasCenterOffsets;

                    ToolSettings.DrawFrom = tool.DrawFromType;

                }
                // Runs even when the tool is set to null.
                curveLabelSettings.Fixup(this);
            }
        }

        /// <summary>
        /// The getter always reports the current tool, so saving writes its ID. Loading fills the
        /// private toolID field, which Fixup uses to find the tool again.
        /// </summary>
        public string ToolID
        {
            get { return tool != null ? tool.ID.ToString() : ""; }
            set { toolID = value; }
        }

        /// <summary>
        /// Works like ToolID: the name is written from the current tool and read back into toolName
        /// for Fixup.
        /// </summary>
        public string ToolName
        {
            get { return tool != null ? tool.Name : ""; }
            set { toolName = value; }
        }

        /// <summary>
        /// Works like ToolID: the template name is written from the current tool and read back into
        /// toolTemplateName for Fixup.
        /// </summary>
        public string ToolTemplateName
        {
            get { return tool != null ? tool.TemplateName : ""; }
            set { toolTemplateName = value; }
        }

        [XmlIgnore()]
        public ImagePickSet PickSet
        {
            get
            {
                ImagePickSet pickSet = null;
                // The pick set is looked up by both ID and name through a new manager bound to the
                // well.
                if (ToolSettings != null)
                {
                    PickSetManager pmgr = new PickSetManager(well);
                    pickSet = pmgr.FindPickSet(ToolSettings.PickSetID.ToString(), ToolSettings.PickSetName) as ImagePickSet;
                }
                //Make sure correct PickSet is being used
                if (pickSet != null)
                {
                    return pickSet;
                }
                // An empty GUID means no pick set was chosen, so the first pick set is returned
                // without changing the stored choice.
                if (ToolSettings != null && !ToolSettings.PickSetID.Equals(Guid.Empty) && !displayedPickSetNotFoundError)
                {
                   displayedPickSetNotFoundError = true;
                }
                // A chosen pick set that cannot be found is replaced in the tool settings by the
                // well's first pick set.
                if (ToolSettings != null && !ToolSettings.PickSetID.Equals(Guid.Empty))
                {
                    //Can't find pick set - revert to default
                    ToolSettings.PickSetID = well.Get<IImageAnalysisCollections>().ImagePickSets[0].ID;
                    ToolSettings.PickSetName = well.Get<IImageAnalysisCollections>().ImagePickSets[0].Name;
                }
                // Every fallback path indexes element 0, so the well must hold at least one pick
                // set.
                return well.Get<IImageAnalysisCollections>().ImagePickSets[0] as ImagePickSet;
            }
        }

        // Interaction settings
        /// <summary>
        /// Represents the interaction settings for the bore viewer.
        /// </summary>
        public BoreViewerInteractionSettings InteractionSettings
        {
            get { return interactionSettings; }
            set { interactionSettings = value; }
        }

        /// <summary>
        /// Represents the drawing settings for the bore viewer.
        /// </summary>
        public BoreViewerDrawingSettings DrawingSettings
        {
            get { return drawingSettings; }
            set { drawingSettings = value; }
        }

        /// <summary>
        /// Represents the curve settings for the bore viewer.
        /// </summary>
        public BoreViewerCurveLabelSettings CurveLabelSettings
        {
            get { return curveLabelSettings; }
            set { curveLabelSettings = value; }
        }

        /// <summary>
        /// This class handles how things should look when printed or output to a file
        /// </summary>
        public HardCopySettings HardCopySettings
        {
            get { return hardCopySettings; }
            set { hardCopySettings = value; }
        }

        public ToolSettings ToolSettings
        {
            get
            {
                // Tool settings are created only once a tool exists, with user depth shifting, so
                // this returns null while there is no tool.
                if (toolSettings == null && tool != null)
                {
                    toolSettings = new ToolSettings();
                    toolSettings.DepthShifting = DepthShiftTypes.user;
                }                
                return toolSettings;
            }
            set { toolSettings = value; }
        }
        #endregion Properties

        #region Public methods

        /// <summary>
        /// Gets the relevant tool renderer for this tool
        /// </summary>
        public ToolRenderer GetToolRenderer()
        {
            // Reads the field directly rather than the lazy Tool property, so a tool must already
            // be set.
            tool.Fixup(well);
            return ToolRendererFactory.Instance.CreateToolRenderer(tool);
        }

        public void SerializeToFile(string fileName)
        {
            // Any failure is rethrown with a message prefix, and the original exception is kept as
            // the inner exception.
            try
            {
                // Firstly check to see if the file exists.  If so then delete existing file
                if (System.IO.File.Exists(fileName))
                {
                    // Attributes are reset first so that a read-only file can be deleted;
                    // CreateNew below would fail if the file still existed.
                    System.IO.File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(fileName);
                }
                // Serialize the settings to the newly created empty file
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.CreateNew))
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(BoreViewerSettings));
                    xmlSer.Serialize(fs, this);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error saving Wellbore Cross Section XML format file:" + Environment.NewLine + ex.Message, ex);
            }
        }

        /// <summary>
        /// Take a serialized file and construct a BoreViewerSettings object.
        /// </summary>
        public BoreViewerSettings DeserializeFromFile(string fileName, BoreViewer boreViewer)
        {
            // Called on the live settings object. This object supplies the runtime values copied
            // into the loaded one.
            BoreViewerSettings trackData = null;

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(BoreViewerSettings));
                    trackData = xmlSer.Deserialize(fs) as BoreViewerSettings;
                }
            }
            catch (Exception exception)
            {
                // The error is shown and not rethrown, so the caller always gets an object back.
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Wellbore Cross Section XML format file", exception);
            }
            finally
            {
                if (trackData != null)
                {
                    // The finally block runs after success or a caught error. A loaded object
                    // takes runtime state from this, and a failed load returns this unchanged.
                    trackData.Fixup(this, boreViewer);
                }
                else
                {
                    // Return something
                    trackData = this;
                }
            }
            return trackData;
        }

        /// <summary>
        /// Works like DeserializeFromFile but reads from a string, returning this if parsing fails.
        /// </summary>
        public BoreViewerSettings DeserializeFromString(string xml, BoreViewer boreViewer)
        {
            BoreViewerSettings boreViewerSettings = null;

            try
            {
                // Unescape characters that are not compatible with xml serialization
                xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

                XmlSerializer xmlSer = new XmlSerializer(typeof(BoreViewerSettings));
                // The text is encoded as UTF-8, so non-ASCII characters reach the parser intact.
                using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                {
                    // Convert xml to bore view settings
                    boreViewerSettings = ((BoreViewerSettings)xmlSer.Deserialize(ms));
                }
            }
            catch (Exception exception)
            {
                FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Error loading Wellbore Cross Section XML format file", exception);
            }
            finally
            {
                if (boreViewerSettings != null)
                {
                    boreViewerSettings.Fixup(this, boreViewer);
                }
                else
                {
                    // Return something
                    boreViewerSettings = this;
                }
            }
            return boreViewerSettings;
        }

        #endregion Public methods

        #region Private methods
        /// <summary>
        /// Called by the constructors
        /// </summary>
        private void Fixup(BoreViewerSettings settings, BoreViewer boreViewer)
        {
            // Ensure latest value are set in drawSettings
            ((PolarPlot)boreViewer).Fixup(this.PolarPlotDrawingSettings);
            boreViewer.Fixup(this);

            // Set values to be restored after settings object are replaced with persisted settings
            this.ChartMode = settings.ChartMode;
            // The well must be copied before ImageToolManager is created below, because the lookup
            // runs against this.well.
            this.Well = settings.Well;
            this.RootPath = settings.RootPath;

            // The plot ID and callback delegates come from the live object, since a freshly loaded
            // object has none of its own.
            this.interactionSettings.PlotUniqueID = settings.InteractionSettings.PlotUniqueID;
            this.interactionSettings.DisplayPickProperties = settings.InteractionSettings.DisplayPickProperties;
            this.interactionSettings.OperationModeChanged = settings.InteractionSettings.OperationModeChanged;
            this.interactionSettings.HighlightColorForBoreViewer = settings.InteractionSettings.HighlightColorForBoreViewer;

            this.drawingSettings.PaletteSettings.DefinePaletteForm = settings.DrawingSettings.PaletteSettings.DefinePaletteForm;
            this.drawingSettings.PaletteSettings.ModifyPaletteForm = settings.DrawingSettings.PaletteSettings.ModifyPaletteForm;
            this.drawingSettings.PaletteSettings.UpdatePalette = settings.DrawingSettings.PaletteSettings.UpdatePalette;


            // A tool can either be specified by the ID, name, tool template, or the
            // Tool object.
            // The following block determines the tool in that precedency.
            ImageToolManager imageManager = new ImageToolManager(this.well);
            // Uses the ID, name and template name read from XML. In the constructor path these are
            // still empty.
            tool = imageManager.FindTool(toolID, toolName, toolTemplateName);

            // If FindTool returned null, reading Tool here falls back to the default tool when the
            // well has image tools.
            if (this.Tool != null)
            {
                this.drawingSettings.UseCenterOffsets = this.Tool.HasCenterOffsets;
            }

            // Call fixup on other settings
            interactionSettings.Fixup(this);
            drawingSettings.Fixup(this);
            // Hard copy settings receive only the chart mode, which was copied above.
            hardCopySettings.Fixup(chartMode);

            // Runs after the tool has been resolved.
            curveLabelSettings.Fixup(this);
        }

        /// <summary>
        /// Returns the cached validity unless it has been invalidated. A missing tool gives
        /// NotValid, and the error text from Check is discarded.
        /// </summary>
        private ToolValidity GetToolValidity()
        {
            if (updateToolValidity)
            {
                string errorString = "";
                if (Tool == null)
                {
                    toolValidity = ToolValidity.NotValid;
                }
                else
                {
                    toolValidity = Tool.Check(Well, ref errorString);
                }
                updateToolValidity = false;
            }
            return toolValidity;
        }

        /// <summary>
        /// The QC mode loop overwrites on each match, so tools [A pad, B other, C pad] give C.
        /// Other modes take the first tool, or null if it is not a Tool.
        /// </summary>
        private Tool GetDefaultImageTool()
        {
            Tool imageTool = null;
            if (viewDataMode == BoreViewDataMode.QCMode)
            {
                foreach (Tool t in well.Get<IImageAnalysisCollections>().ImageTools)
                {
                    if (t is PadBasedTool)
                    {
                        imageTool = t;
                    }
                }
            }
            else
            {
                if (Well.Get<IImageAnalysisCollections>().ImageTools.Count > 0)
                {
                    imageTool = well.Get<IImageAnalysisCollections>().ImageTools[0] as Tool;
                }
            }
            return imageTool;
        }

        #endregion Private methods
    }
}
