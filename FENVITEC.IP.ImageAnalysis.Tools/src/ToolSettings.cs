/*
 * Holds one tool's display and processing options and moves them to and from XML text.
 * ParseFromXml deserializes the text and then calls Fixup so the filter can rebuild its state, and
 * GetAsXML writes the object back out. Members the serializer skips are either persisted through
 * companion properties (unit types, widths in inches) or live only in memory and are carried over
 * by Clone. Initialise is a separate step that adjusts the missing-data option and the stage
 * settings for a specific tool.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping;
using FENVITEC.IP.Utils;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;


namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// Display and processing options for one tool, kept as XML. Members marked XmlIgnore are lost
    /// when the settings go through XML.
    /// </summary>
    public class ToolSettings : ICloneable
    {
         /// <summary>
         /// The field initializers supply every default. XmlSerializer also needs this public
         /// parameterless constructor to build instances in ParseFromXml.
         /// </summary>
         public ToolSettings()
         {
         }

        /// <summary>
        /// Image360 tools, and pad-based tools with more than one stage, ignore missing data
        /// instead of using the data minimum. The stage order is always rebuilt from the tool.
        /// </summary>
        public void Initialise(ITool tool)
        {
            // Both checks can only switch MissingDataOption to Ignore; nothing here sets it back
            // to DataMin. An object that already holds Ignore keeps it, whatever the tool.
            if (tool is Image360Tool)
            {
                this.MissingDataOption = Tool.MissingDataOptions.Ignore;
            }

            if ((tool is PadBasedTool) && ((tool as PadBasedTool).Stages.Count > 1))
            {
                this.MissingDataOption = Tool.MissingDataOptions.Ignore;
            }

            StageSettings.Initialise(tool);
        }

        /// <summary>
        /// These back fields start at 0 for the quality cutoff, 0 for the low threshold and 90 for
        /// the high threshold. They are persisted through the public properties below.
        /// </summary>
        private double qualityCutoffValue;
        private int lowThreshold;
        private int highThreshold = 90;

        public Guid PickSetID = Guid.Empty;
        public string PickSetName = "";
        public ImageEnhancementSettings EnhancementSettings = new ImageEnhancementSettings();
        public DrawFrom DrawFrom = DrawFrom.North;
        public float DrawFromCustomAngle = 0.0f;
        public DrawFromLabelType DrawFromLabelType;
        public bool DrawAccurateSines = false;
        public bool DrawImage = true;
        public bool DrawFullWidth = true;
        public bool DrawPalette = true;
        public bool DrawAverages = false;
        public bool DrawSinesUnderImage = false;
        public bool EnableCurveDepthShifting = false;
        public double AccelerometerOffsetInches = 0;
        public bool UseNewRenderLogic = false;
        public Tool.RenderStyles RenderStyle;
        /// <summary>
        /// This default can be replaced by Initialise, and after that by whatever value the XML
        /// holds.
        /// </summary>
        public Tool.MissingDataOptions MissingDataOption = Tool.MissingDataOptions.DataMin;
        /// <summary>
        /// Because of XmlIgnore this list is null after ParseFromXml, and also after construction
        /// until it is assigned. Clone always gives the copy a list.
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.List<IDiscriminatorSet> Discriminators;
        public bool DrawButtonOutline = false;

        /// <summary>
        /// The default width is 8π inches, about 25.13. It is saved to XML through ImageWidthInches
        /// and ImageWidthUnit.
        /// </summary>
        [XmlIgnore]
        public Scalar ImageWidth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), 8 * Math.PI);	// PI * 8".

        public DepthShiftTypes DepthShifting = DepthShiftTypes.RotationCompensation;
        public string DepthShiftCurveName = "";
        public int ResponseRate = 200;

        /// <summary>
        /// Both unit objects are saved to XML only as their enum type, through CaliperUnit and
        /// AngleUnit.
        /// </summary>
        [XmlIgnore]
        public FENVITEC.IP.Units.Unit DefaultCaliperUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch);
        [XmlIgnore]
        public FENVITEC.IP.Units.Unit DefaultAngleUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);

        private DataTypeFilter filter = new DataTypeFilter();
        [XmlIgnore]
        public Scalar WideButtonWidth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), -1);
        public bool EnableCurveShading = true;
        public double CurveScalingFactor = 2;
        private StageDrawingSettings _stageSettings = new StageDrawingSettings();
        private Tool overlayTool;
        private bool overlayImageTool;
        private bool useOverlayTransparency = false;
        /// <summary>
        /// Overlay opacity from 0, fully clear, to 255, fully solid.
        /// </summary>
        private int overlayTransparency = 255; //0-255;
        /// <summary>
        /// All the overlay state below is in memory only. It survives Clone but not a round trip
        /// through XML.
        /// </summary>
        private int[] overlayPalette = new int[256];
        private bool drawingOverlayImage = false;
        
        /// <summary>
        /// This label is worked out from DrawFrom and DrawFromCustomAngle each time it is read. It
        /// has no setter and is left out of the XML.
        /// </summary>
        [XmlIgnore]
        public string PlotHeaderViewingAngle
        {
            get
            {
                string viewingAngle = "";
                switch (DrawFrom)
                {
                    // TopSide and RecallTopSide both give the same label.
                    case DrawFrom.TopSide:
                    case DrawFrom.RecallTopSide:
                        viewingAngle = "High";
                        break;
                    case DrawFrom.LowSide:
                        viewingAngle = "Low";
                        break;
                    case DrawFrom.North:
                        viewingAngle = "N";
                        break;
                    case DrawFrom.Custom:
                        // The angle is rounded to a whole degree first, so 44.6 shows as NE and
                        // 44.4 as 44°.
                        double normalizedAngle = Math.Round(DrawFromCustomAngle);
                        normalizedAngle = Angle.NormaliseAngleInDegrees(normalizedAngle);
                        // Only exact multiples of 45 get compass letters. For example, 30 shows as
                        // "30°". A value of 360 is labelled N, the same as 0.
                        if (normalizedAngle == 0)
                            viewingAngle = "N";
                        else if (normalizedAngle == 45)
                            viewingAngle = "NE";
                        else if (normalizedAngle == 90)
                            viewingAngle = "E";
                        else if (normalizedAngle == 135)
                            viewingAngle = "SE";
                        else if (normalizedAngle == 180)
                            viewingAngle = "S";
                        else if (normalizedAngle == 225)
                            viewingAngle = "SW";
                        else if (normalizedAngle == 270)
                            viewingAngle = "W";
                        else if (normalizedAngle == 315)
                            viewingAngle = "NW";
                        else if (normalizedAngle == 360)
                            viewingAngle = "N";
                        else
                            viewingAngle = normalizedAngle.ToString() + "\x00B0";
                        // Any other DrawFrom value leaves the label empty.
                        break;
                }

                return viewingAngle;
            }
        }

        public DataTypeFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public double QualityCutoffValue
        {
            get { return qualityCutoffValue; }
            set { qualityCutoffValue = value; }
        }

        //Persistable Properties

        public int LowThreshold
        {
            get { return lowThreshold; }
            set { lowThreshold = value; }
        }

        public int HighThreshold
        {
            get { return highThreshold; }
            set { highThreshold = value; }
        }

        /// <summary>
        /// The getter reports the Type of the current unit. The setter looks up the unit object
        /// again from the catalogue, so only the enum needs to be persisted.
        /// </summary>
        public FENVITEC.IP.Units.UnitCatalogue.UnitTypes CaliperUnit
        {
            get { return this.DefaultCaliperUnit.Type; }
            set { this.DefaultCaliperUnit = UnitCatalogue.GetUnit(value); }
        }

        public FENVITEC.IP.Units.UnitCatalogue.UnitTypes AngleUnit
        {
            get { return this.DefaultAngleUnit.Type; }
            set { this.DefaultAngleUnit = UnitCatalogue.GetUnit(value); }
        }

        public double ImageWidthInches
        {
            // Always stored in inches whatever the display unit, so reading the XML restores the
            // width in inches. ImageWidthUnit then only swaps the unit on that Scalar.
            get { return this.ImageWidth.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch)); }
            set { this.ImageWidth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), value); }
        }

        public FENVITEC.IP.Units.UnitCatalogue.UnitTypes ImageWidthUnit
        {
            get { return this.ImageWidth.Unit.Type; }
            // Only the unit is replaced and the number is kept, so the order in which the two
            // values are read decides what the width ends up as.
            set { this.ImageWidth.Unit = UnitCatalogue.GetUnit(value); }
        }

        /// <summary>
        /// This works like ImageWidthInches: the value is held in inches, and WideButtonWidthUnit
        /// then swaps only the unit.
        /// </summary>
        public double WideButtonWidthInches
        {
            get { return this.WideButtonWidth.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch)); }
            set { this.WideButtonWidth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), value); }
        }

        public FENVITEC.IP.Units.UnitCatalogue.UnitTypes WideButtonWidthUnit
        {
            get { return this.WideButtonWidth.Unit.Type; }
            set { this.WideButtonWidth.Unit = UnitCatalogue.GetUnit(value); }
        }

        /// <summary>
        /// Clone copies this object through StageDrawingSettings.Clone. Initialise calls its
        /// Initialise with the tool.
        /// </summary>
        public StageDrawingSettings StageSettings
        {
            get { return this._stageSettings; }
            set { this._stageSettings = value; }
        }

        [XmlIgnore]
        public Tool OverlayTool
        {
            get { return this.overlayTool; }
            set { this.overlayTool = value; }
        }

        [XmlIgnore]
        public bool OverlayImageTool
        {
            get { return this.overlayImageTool; }
            set { this.overlayImageTool = value; }
        }

        [XmlIgnore]
        public bool UseOverlayTransparency
        {
            get { return this.useOverlayTransparency; }
            set { this.useOverlayTransparency = value; }
        }

        [XmlIgnore]
        public int OverlayTransparency
        {
            get { return this.overlayTransparency; }
            set { this.overlayTransparency = value; }
        }

        [XmlIgnore]
        public int[] OverlayPalette
        {
            get { return this.overlayPalette; }
            set { this.overlayPalette = value; }
        }

        [XmlIgnore]
        public bool DrawingOverlayImage
        {
            get { return this.drawingOverlayImage; }
            set { this.drawingOverlayImage = value; }
        }

        /// <summary>
        /// ParseFromXml calls this once deserialization is done. Any other code that fills the
        /// settings without going through ParseFromXml needs to call it as well.
        /// </summary>
        public void Fixup()
        {
            this.Filter.Fixup();
        }

        public string GetAsXML()
        {
            // The object is handed to PlotFriendlyXmlSerialization, the same helper that
            // ParseFromXml uses to run DeEscapeValues on incoming text.
            return PlotFriendlyXmlSerialization.SerializeAsXML(this);
        }

        /// <summary>
        /// The XML is decoded as ASCII, so any character outside ASCII turns into '?'. Fixup runs
        /// after reading so the filter rebuilds its state.
        /// </summary>
        public static ToolSettings ParseFromXml(string xml)
        {
            ToolSettings settings = new ToolSettings();

            // The text goes through DeEscapeValues before the serializer reads any of it.
            xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);

            XmlSerializer cm = new XmlSerializer(settings.GetType());
            // The string is encoded as UTF-8 bytes so that XmlSerializer can read it from a
            // stream.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
            {
                // The deserialized object replaces the one built above, which only supplied the
                // type for the serializer.
                settings = (ToolSettings)cm.Deserialize(stream);
                settings.Fixup();
            }

            return settings;
        }

        /// <summary>
        /// Copies the settings that are kept or shown. WideButtonWidth, OverlayTool and
        /// OverlayPalette are shared with the original, not copied, and some fields such as
        /// QualityCutoff-based options stay at their defaults.
        /// </summary>
        public ToolSettings Clone()
        {
            // Starting from a new instance means any member not assigned below keeps its
            // constructor default.
            ToolSettings settings = new ToolSettings();
            settings.PickSetID = this.PickSetID;
            settings.PickSetName = this.PickSetName;
            settings.DrawImage = this.DrawImage;
            settings.DrawPalette = this.DrawPalette;
            settings.DrawFrom = this.DrawFrom;
            settings.DrawFromLabelType = this.DrawFromLabelType;
            settings.DrawAccurateSines = this.DrawAccurateSines;
            settings.DrawFullWidth = this.DrawFullWidth;
            settings.DrawSinesUnderImage = this.DrawSinesUnderImage;
            // ImageWidth gets a new Scalar with the same unit and value, so changing the copy's
            // unit leaves the original as it was.
            settings.ImageWidth = new Scalar(this.ImageWidth.Unit, this.ImageWidth.Value);
            settings.DepthShifting = this.DepthShifting;
            settings.ResponseRate = this.ResponseRate;

            // Each unit is looked up again in the catalogue by its type instead of assigning the
            // field directly.
            settings.DefaultCaliperUnit = UnitCatalogue.GetUnit(this.DefaultCaliperUnit.Type);
            settings.DefaultAngleUnit = UnitCatalogue.GetUnit(this.DefaultAngleUnit.Type);

            // Filter, EnhancementSettings and StageSettings are copied through their own Clone
            // methods.
            settings.Filter = Filter.Clone();
            settings.QualityCutoffValue = this.QualityCutoffValue;
            settings.LowThreshold = this.LowThreshold;
            settings.HighThreshold = this.HighThreshold;
            settings.EnhancementSettings = this.EnhancementSettings.Clone();
            settings.DrawFromCustomAngle = this.DrawFromCustomAngle;

            settings.RenderStyle = this.RenderStyle;
            settings.DrawAverages = this.DrawAverages;
            settings.EnableCurveDepthShifting = this.EnableCurveDepthShifting;
            settings.DepthShiftCurveName = this.DepthShiftCurveName;
            settings.AccelerometerOffsetInches = this.AccelerometerOffsetInches;
            settings.UseNewRenderLogic = this.UseNewRenderLogic;
            settings.WideButtonWidth = this.WideButtonWidth;
            settings.DrawButtonOutline = this.DrawButtonOutline;
            settings.EnableCurveShading = this.EnableCurveShading;
            settings.CurveScalingFactor = this.CurveScalingFactor;
            settings.MissingDataOption = this.MissingDataOption;

            settings.StageSettings = this.StageSettings.Clone();

            settings.OverlayImageTool = this.OverlayImageTool;
            settings.OverlayTool = this.OverlayTool;
            settings.UseOverlayTransparency = this.UseOverlayTransparency;
            settings.OverlayTransparency = this.OverlayTransparency;
            settings.OverlayPalette = this.OverlayPalette;
            settings.DrawingOverlayImage = this.DrawingOverlayImage;

            // The new copy always gets a discriminator list, even if the original has none.
            if (settings.Discriminators == null)
                settings.Discriminators = new List<IDiscriminatorSet>();

            // Each discriminator set is cloned one by one. If a clone is not an IDiscriminatorSet,
            // the cast makes it null and null is what gets added.
            if (this.Discriminators != null)
                foreach (IDiscriminatorSet set in this.Discriminators)
                    settings.Discriminators.Add(set.Clone() as IDiscriminatorSet);

            return settings;
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit interface version returns object. Code that works with ToolSettings
        /// directly gets the typed public Clone instead.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
