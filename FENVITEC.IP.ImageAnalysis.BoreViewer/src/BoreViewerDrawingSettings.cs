using System;
using System.Drawing;
#region Unit usings
using FENVITEC.IP.Units;
#endregion Unit usings
#region Xml Serialization usings
using System.Xml.Serialization; 
#endregion

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// Stores the different drawing settings for Bore Viewer.
    /// The viewer refers to this object to get its settings, which are
    /// stored in and retrieved from the user config file.
    /// </summary>
    public class BoreViewerDrawingSettings
    {

        /// <summary>
        /// Set by Fixup and held for the owning settings.
        /// </summary>
        BoreViewerSettings settings;
        public enum DrawBoreFromSetting { ImagePixels, SolidLines , PointsOnly};
            /// <summary>
            /// Created here so that Dirty and Fixup can use it before any palette is assigned.
            /// </summary>
            BoreViewerPaletteSettings paletteSettings = new BoreViewerPaletteSettings();
        DrawBoreFromSetting drawWellFrom;
        bool transparentStack;
        bool splineFitRadiusInformation;
        bool fillGapsBetweenPads;
        bool useCenterOffsets;
        bool drawBitDiameter;
        bool drawBitOnTop;
        bool drawTool;
        bool drawToolOnTop;
        /// <summary>
        /// Must stay within 1 to 10, the range the LineDrawingWidth setter accepts.
        /// </summary>
        int lineDrawingWidth = 1;
        Color lineDrawingColor = Color.Black;

        /// <summary>
        /// With labelFontSize, this is the source for the LabelFont property. Only the name and
        /// size are kept.
        /// </summary>
        string labelFontName = "Tahoma";
        float labelFontSize = 8;

        Color fillGapLineDrawingColor = Color.FromArgb(192, 192, 192);
        int transparentLineDivisor = 8;
        double splineFitEveryDegrees = 3;
        double splineFitElectricalDataAsLinesEveryDegrees = 15;
        /// <summary>
        /// These values are read-only, so they are never changed and never set dirty.
        /// </summary>
        string processingDataMessage = "Processing data...";
        int messagePadding = 5;
        /// <summary>
        /// The default unit is the catalogue's Unspecified unit until a type is assigned through
        /// ProcessingUnits.
        /// </summary>
        Unit processingUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Unspecified);
        Color bitDrawingColor = Color.FromArgb(0, 112, 223);
        int bitDiameterLineThickness = 1;
        Color toolFillColor = Color.FromArgb(243, 243, 243);
        int toolLineThickness = 2;
        bool displayBreakoutPicks = true;
        bool displayKeySeatPicks = true;
        bool displayWellboreParallelFracturePicks = true;

        /// <summary>
        /// The explicit values 0 and 1 fix the stored form of each mode.
        /// </summary>
        public enum OffsetCenterUsing { ToolDepthOnly = 0, AllDepths = 1 };

        /// <summary>
        /// Centring uses all depths unless set otherwise.
        /// </summary>
        OffsetCenterUsing centerOffsetMode = OffsetCenterUsing.AllDepths;

        Color[] stageColours;
        Color[] stageArm1Colours;
        Color[] caliperArmColours;
        bool[] drawCalipers;

        /// <summary>
        /// Covers only this object's fields. The palette keeps its own flag, and the Dirty property
        /// combines the two.
        /// </summary>
        bool dirty;

        /// <summary>
        /// Initializes a new instance of the <see cref="BoreViewerDrawingSettings"/> class.
        /// </summary>
        public BoreViewerDrawingSettings()
        {
            // The colour and caliper arrays must exist before any Get...Colour call. Those calls
            // divide by the array length, so a null or empty array would fail.
            this.InitialiseStageColours();
        }

        /// <summary>
        /// Initialises the stage colours.
        /// </summary>
        private void InitialiseStageColours()
        {
            // Four stage colours. GetStageColour wraps on this length.
            stageColours = new Color[4];
            stageColours[0] = Color.FromArgb(212, 212, 212);
            stageColours[1] = Color.FromArgb(172, 209, 242);
            stageColours[2] = Color.FromArgb(217, 177, 242);
            stageColours[3] = Color.FromArgb(242, 162, 155);

            // Four arm colours, matching the stage colours one to one by index.
            this.stageArm1Colours = new Color[4];
            this.stageArm1Colours[0] = Color.FromArgb(0, 166, 0);
            this.stageArm1Colours[1] = Color.FromArgb(0, 74, 158);
            this.stageArm1Colours[2] = Color.FromArgb(79, 0, 158);
            this.stageArm1Colours[3] = Color.FromArgb(158, 0, 16);

            // Six caliper arm colours. GetArmColour wraps on this length.
            this.caliperArmColours = new Color[6];
            this.caliperArmColours[0] = Color.FromArgb(0xFF, 0x0, 0x0);
            this.caliperArmColours[1] = Color.FromArgb(0x0, 0xFF, 0x0);
            this.caliperArmColours[2] = Color.FromArgb(0x0, 0x0, 0xFF);
            this.caliperArmColours[3] = Color.FromArgb(0xFF, 0xFF, 0x0);
            this.caliperArmColours[4] = Color.FromArgb(0xFF, 0x0, 0xFF);
            this.caliperArmColours[5] = Color.FromArgb(0, 0xFF, 0xFF);

            // One flag per caliper arm colour. All six arms are drawn by default.
            this.drawCalipers = new bool[6];
            for (int i = 0; i < 6; ++i)
                this.drawCalipers[i] = true;
        }

        /// <summary>
        /// Gets or sets the color of the tool fill.
        /// </summary>
        /// <value>The tool fill color.</value>
        [XmlIgnore]
        public Color ToolFillColor
        {
            get { return this.toolFillColor; }
            set
            {
                // Dirty is set only when the value actually changes, so assigning the current
                // value keeps whatever state the flag already had.
                if (value != toolFillColor)
                    dirty = true;

                this.toolFillColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the tool fill color ARGB.
        /// </summary>
        /// <value>The tool fill color ARGB.</value>
        public int ToolFillColorARGB
        {
            // Color is XmlIgnore, so this int is what gets written to and read from the config.
            // Color.FromArgb(r, g, b) gives alpha 255, so the default (243, 243, 243) round-trips
            // as 0xFFF3F3F3. Because the setter goes through ToolFillColor, loading a different
            // value marks the settings dirty.
            get { return this.ToolFillColor.ToArgb(); }
            set { this.ToolFillColor = Color.FromArgb(value); }
        }
        /// <summary>
        /// Gets or sets the tool line thickness.
        /// </summary>
        /// <value>The tool line thickness.</value>
        public int ToolLineThickness
        {
            get { return this.toolLineThickness; }
            // Unlike most setters here, this one does not set dirty.
            set { this.toolLineThickness = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [draw tool on top].
        /// </summary>
        /// <value><c>true</c> if [draw tool on top]; otherwise, <c>false</c>.</value>
        public bool DrawToolOnTop
        {
            get { return this.drawToolOnTop; }
            set { this.drawToolOnTop = value; }
        }
        /// <summary>
        /// Gets or sets the color of the bit drawing.
        /// </summary>
        /// <value>The color of the bit drawing.</value>
        [XmlIgnore]
        public Color BitDrawingColor
        {
            get { return this.bitDrawingColor; }
            set
            {
                if (value != bitDrawingColor)
                    dirty = true;

                this.bitDrawingColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the color of the bit drawing ARGB.
        /// </summary>
        /// <value>The color of the bit drawing ARGB.</value>
        public int BitDrawingColorARGB
        {
            // The serialized form of BitDrawingColor. The default (0, 112, 223) is stored as
            // 0xFF0070DF, which is -16748321 as a signed int.
            get { return this.BitDrawingColor.ToArgb(); }
            set { this.BitDrawingColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Gets or sets the bit diameter line thickness.
        /// </summary>
        /// <value>The bit diameter line thickness.</value>
        public int BitDiameterLineThickness
        {
            get { return this.bitDiameterLineThickness; }
            set { this.bitDiameterLineThickness = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [draw bit on top].
        /// </summary>
        /// <value><c>true</c> if [draw bit on top]; otherwise, <c>false</c>.</value>
        public bool DrawBitOnTop
        {
            get { return this.drawBitOnTop; }
            set { this.drawBitOnTop = value; }
        }

        /// <summary>
        /// Gets or sets the processing unit.
        /// </summary>
        /// <value>The processing unit.</value>
        [XmlIgnore]
        public Unit ProcessingUnit
        {
            get { return this.processingUnit; }
            set
            {
                if (value != processingUnit)
                    dirty = true;

                this.processingUnit = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [use center offsets].
        /// </summary>
        /// <value><c>true</c> if [use center offsets]; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool UseCenterOffsets
        {
            get { return this.useCenterOffsets; }
            // This value is XmlIgnore and its setter does not set dirty, so it is neither saved
            // nor counted as a change.
            set { this.useCenterOffsets = value; }
        }
        /// <summary>
        /// Gets or sets the processing units.
        /// </summary>
        /// <value>The processing units.</value>
        public UnitCatalogue.UnitTypes ProcessingUnits
        {
            // ProcessingUnit is XmlIgnore, so the unit is saved as its type. On load it is rebuilt
            // from the catalogue rather than kept as an object.
            get { return this.processingUnit.Type; }
            set
            {
                if (this.processingUnit.Type != value)
                    dirty = true;

                // This replaces the unit with the catalogue's unit for the type, even when the
                // type is unchanged. Dirty is set only if the type differs.
                this.processingUnit = UnitCatalogue.GetUnit(value);
            }
        }
        /// <summary>
        /// Gets the message padding.
        /// </summary>
        /// <value>The message padding.</value>
        public int MessagePadding { get { return this.messagePadding; } }
        /// <summary>
        /// Gets the processing data message.
        /// </summary>
        /// <value>The processing data message.</value>
        public string ProcessingDataMessage { get { return this.processingDataMessage; } }
        /// <summary>
        /// Gets the spline fit every degrees.
        /// </summary>
        /// <value>The spline fit every degrees.</value>
        public double SplineFitEveryDegrees { get { return this.splineFitEveryDegrees; } }
        /// <summary>
        /// Gets the spline fit electrical data as lines every degrees.
        /// </summary>
        /// <value>The spline fit electrical data as lines every degrees.</value>
        public double SplineFitElectricalDataAsLinesEveryDegrees { get { return this.splineFitElectricalDataAsLinesEveryDegrees; } }
        /// <summary>
        /// Gets the transparent line divisor.
        /// </summary>
        /// <value>The transparent line divisor.</value>
        public int TransparentLineDivisor { get { return this.transparentLineDivisor; } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BoreViewerDrawingSettings"/> is dirty.
        /// </summary>
        /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool Dirty
        {
            // Reports unsaved changes in this object or in the palette settings. The setter writes
            // both flags, so assigning false after a save clears the palette too, and assigning
            // true marks both.
            get { return this.dirty || paletteSettings.Dirty; }
            set
            {
                dirty = value;
                paletteSettings.Dirty = value;
            }
        }
        /// <summary>
        /// Gets or sets the color of the fill gap line drawing.
        /// </summary>
        /// <value>The color of the fill gap line drawing.</value>
        [XmlIgnore]
        public Color FillGapLineDrawingColor
        {
            get { return this.fillGapLineDrawingColor; }
            set
            {
                if (value != fillGapLineDrawingColor)
                    dirty = true;

                this.fillGapLineDrawingColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the label font.
        /// </summary>
        /// <value>The name of the label font.</value>
        [XmlIgnore]
        public string LabelFontName
        {
            get { return labelFontName; }
            set
            {
                if (labelFontName != value)
                {
                    labelFontName = value;
                    // This assigns the Dirty property, not the field, so a font name change also
                    // marks the palette settings dirty.
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the label font.
        /// </summary>
        /// <value>The size of the label font.</value>
        [XmlIgnore]
        public float LabelFontSize
        {
            get { return labelFontSize; }
            set
            {
                if (labelFontSize != value)
                {
                    labelFontSize = value;
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the label font.
        /// </summary>
        /// <value>The label font.</value>
        [XmlIgnore]
        public System.Drawing.Font LabelFont
        {
            // Each read creates a new Font, so the caller owns it and should dispose it.
            get { return new System.Drawing.Font(labelFontName, LabelFontSize); }
            set
            {
                // A null font throws here. Name and size are compared separately, so a change to
                // either one marks the settings dirty.
                if (labelFontName != value.Name)
                {
                    labelFontName = value.Name;
                    Dirty = true;
                }

                if (labelFontSize != value.Size)
                {
                    labelFontSize = value.Size;
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the fill gap line drawing color ARGB.
        /// </summary>
        /// <value>The fill gap line drawing color ARGB.</value>
        public int FillGapLineDrawingColorARGB
        {
            // The serialized form of FillGapLineDrawingColor. The default (192, 192, 192) is
            // stored as 0xFFC0C0C0.
            get { return this.FillGapLineDrawingColor.ToArgb(); }
            set { this.FillGapLineDrawingColor = Color.FromArgb(value); }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [spline fit radius information].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [spline fit radius information]; otherwise, <c>false</c>.
        /// </value>
        public bool SplineFitRadiusInformation
        {
            get { return this.splineFitRadiusInformation; }
            set
            {
                if (value != splineFitRadiusInformation)
                    dirty = true;
                this.splineFitRadiusInformation = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [fill gaps between pads].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [fill gaps between pads]; otherwise, <c>false</c>.
        /// </value>
        public bool FillGapsBetweenPads
        {
            get { return this.fillGapsBetweenPads; }
            set
            {
                if (value != fillGapsBetweenPads)
                    dirty = true;

                this.fillGapsBetweenPads = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [transparent stack].
        /// </summary>
        /// <value><c>true</c> if [transparent stack]; otherwise, <c>false</c>.</value>
        public bool TransparentStack
        {
            get { return this.transparentStack; }
            set
            {
                if (value != transparentStack)
                    dirty = true;

                this.transparentStack = value;
            }
        }
        /// <summary>
        /// Gets or sets the palette settings.
        /// </summary>
        /// <value>The palette settings.</value>
        public BoreViewerPaletteSettings PaletteSettings
        {
            get { return this.paletteSettings; }
            set
            {
                // Only a different palette instance counts as a change. Edits made inside the same
                // instance are tracked by that palette's own Dirty flag.
                if (value != paletteSettings)
                    dirty = true;

                this.paletteSettings = value;
            }
        }
        /// <summary>
        /// Gets or sets the draw well from.
        /// </summary>
        /// <value>The draw well from.</value>
        public DrawBoreFromSetting DrawWellFrom
        {
            get { return this.drawWellFrom; }
            set
            {
                if (value != drawWellFrom)
                    dirty = true;

                this.drawWellFrom = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of the line drawing.
        /// </summary>
        /// <value>The width of the line drawing.</value>
        public int LineDrawingWidth
        {
            get { return this.lineDrawingWidth; }
            set
            {
                // Widths outside 1 to 10 are ignored without error, and the previous width stays.
                // For example, 0 or 11 leaves the width unchanged, and dirty is not set.
                if (value > 0 && value <= 10)
                {
                    if (value != lineDrawingWidth)
                        dirty = true;

                    this.lineDrawingWidth = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the line drawing.
        /// </summary>
        /// <value>The color of the line drawing.</value>
        [XmlIgnore]
        public Color LineDrawingColor
        {
            get { return this.lineDrawingColor; }
            set
            {
                if (this.lineDrawingColor != value)
                    dirty = true;

                this.lineDrawingColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the line drawing color ARGB.
        /// </summary>
        /// <value>The line drawing color ARGB.</value>
        public int LineDrawingColorARGB
        {
            // The serialized form of LineDrawingColor. The default Black is stored as 0xFF000000.
            get { return this.LineDrawingColor.ToArgb(); }
            set { this.LineDrawingColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [draw bit diameter].
        /// </summary>
        /// <value><c>true</c> if [draw bit diameter]; otherwise, <c>false</c>.</value>
        public bool DrawBitDiameter
        {
            get { return this.drawBitDiameter; }
            set
            {
                if (this.drawBitDiameter != value)
                    dirty = true;

                this.drawBitDiameter = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [draw tool].
        /// </summary>
        /// <value><c>true</c> if [draw tool]; otherwise, <c>false</c>.</value>
        public bool DrawTool
        {
            get { return this.drawTool; }
            set
            {
                if (this.drawTool != value)
                    dirty = true;

                this.drawTool = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display breakout picks].
        /// </summary>
        /// <value><c>true</c> if [display breakout picks]; otherwise, <c>false</c>.</value>
        public bool DisplayBreakoutPicks
        {
            get { return this.displayBreakoutPicks; }
            set
            {
                if (this.displayBreakoutPicks != value)
                    dirty = true;

                this.displayBreakoutPicks = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display key seat picks].
        /// </summary>
        /// <value><c>true</c> if [display key seat picks]; otherwise, <c>false</c>.</value>
        public bool DisplayKeySeatPicks
        {
            get { return this.displayKeySeatPicks; }
            set
            {
                if (this.displayKeySeatPicks != value)
                    dirty = true;

                this.displayKeySeatPicks = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display wellbore parallel fracture picks].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [display wellbore parallel fracture picks]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayWellboreParallelFracturePicks
        {
            get { return this.displayWellboreParallelFracturePicks; }
            set
            {
                if (this.displayWellboreParallelFracturePicks != value)
                    dirty = true;

                this.displayWellboreParallelFracturePicks = value;
            }
        }

        /// <summary>
        /// Gets or sets the center offset mode.
        /// </summary>
        /// <value>The center offset mode.</value>
        public OffsetCenterUsing CenterOffsetMode
        {
            get { return this.centerOffsetMode; }
            set
            {
                if (value != centerOffsetMode)
                    dirty = true;

                this.centerOffsetMode = value;
            }
        }

        /// <summary>
        /// Fixups the specified settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        internal void Fixup(BoreViewerSettings settings)
        {
            // Keeps the owning settings and passes them on to the palette so both refer to the
            // same owner.
            this.settings = settings;
            paletteSettings.Fixup(settings);
            // The settings are left marked as changed after the fixup, whatever the loaded values
            // were.
            dirty = true;
        }

        /// <summary>
        /// Gets the color of the stage.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Color GetStageColour(int index)
        {
            // The index wraps over the four stage colours, so index 5 gives colour 1. The index
            // must be zero or more, because a negative index gives a negative remainder and
            // indexing throws.
            return this.stageColours[index % this.stageColours.Length]; //wrap
        }

        /// <summary>
        /// Gets the color of the stage arm1.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Color GetStageArm1Colour(int index)
        {
            // Wraps over the four arm colours in the same way as GetStageColour. Index 6 gives
            // colour 2, and a negative index throws.
            return this.stageArm1Colours[index % this.stageArm1Colours.Length]; //wrap
        }

        /// <summary>
        /// Gets the color of the arm.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Color GetArmColour(int index)
        {
            // Wraps over the six caliper arm colours, so index 7 gives colour 1. A negative index
            // throws.
            return this.caliperArmColours[index % this.caliperArmColours.Length]; //wrap
        }

        /// <summary>
        /// Gets or sets the draw calipers.
        /// </summary>
        /// <value>The draw calipers.</value>
        public bool[] DrawCalipers
        {
            // The array itself is returned, not a copy. Changing an element through it does not
            // set dirty, and neither does assigning a new array.
            get { return this.drawCalipers; }
            set { this.drawCalipers = value; }
        }

    }
}
