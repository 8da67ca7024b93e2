using System.Drawing;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
    /// <summary>
    /// How the 3-D view draws the tool's data: its palette, the line drawing of the borehole wall,
    /// the gaps between pads, and which pick kinds it shows. Kept with the view's settings.
    /// </summary>
    public class ThreeDimensionalViewDrawingSettings
    {
        private ThreeDimensionalViewPaletteSettings paletteSettings = new ThreeDimensionalViewPaletteSettings();
        private int lineDrawingWidth = 1;
        private Color lineDrawingColor = Color.Black;
        private bool fillGapsBetweenPads;
        private Color fillGapLineDrawingColor = Color.FromArgb(192, 192, 192);
        private bool displayKeySeatPicks = true;
        private bool displayBreakoutPicks = true;
        private bool displayWellboreParallelFracturePicks = true;
        private bool dirty;

        public ThreeDimensionalViewPaletteSettings PaletteSettings
        {
            get { return paletteSettings; }
            set { paletteSettings = value; dirty = true; }
        }

        public int LineDrawingWidth
        {
            get { return lineDrawingWidth; }
            set { if (value != lineDrawingWidth) { lineDrawingWidth = value; dirty = true; } }
        }

        [XmlIgnore]
        public Color LineDrawingColor
        {
            get { return lineDrawingColor; }
            set { if (value != lineDrawingColor) { lineDrawingColor = value; dirty = true; } }
        }

        /// <summary>LineDrawingColor as a packed ARGB value, the form kept in the settings file.</summary>
        public int LineDrawingColorARGB
        {
            get { return lineDrawingColor.ToArgb(); }
            set { LineDrawingColor = Color.FromArgb(value); }
        }

        public bool FillGapsBetweenPads
        {
            get { return fillGapsBetweenPads; }
            set { if (value != fillGapsBetweenPads) { fillGapsBetweenPads = value; dirty = true; } }
        }

        [XmlIgnore]
        public Color FillGapLineDrawingColor
        {
            get { return fillGapLineDrawingColor; }
            set { if (value != fillGapLineDrawingColor) { fillGapLineDrawingColor = value; dirty = true; } }
        }

        public int FillGapLineDrawingColorARGB
        {
            get { return fillGapLineDrawingColor.ToArgb(); }
            set { FillGapLineDrawingColor = Color.FromArgb(value); }
        }

        public bool DisplayKeySeatPicks
        {
            get { return displayKeySeatPicks; }
            set { if (value != displayKeySeatPicks) { displayKeySeatPicks = value; dirty = true; } }
        }

        public bool DisplayBreakoutPicks
        {
            get { return displayBreakoutPicks; }
            set { if (value != displayBreakoutPicks) { displayBreakoutPicks = value; dirty = true; } }
        }

        public bool DisplayWellboreParallelFracturePicks
        {
            get { return displayWellboreParallelFracturePicks; }
            set { if (value != displayWellboreParallelFracturePicks) { displayWellboreParallelFracturePicks = value; dirty = true; } }
        }

        /// <summary>True after a change here or in the palette.</summary>
        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty || paletteSettings.Dirty; }
            set { dirty = value; paletteSettings.Dirty = value; }
        }

        /// <summary>Ties the settings (and the palette, which reads its file now) to the view's settings.</summary>
        internal void Fixup(ThreeDimensionalViewSettings settings)
        {
            paletteSettings.Fixup(settings);
        }
    }
}
