/*
 * Holds the appearance options for a segmented plot: orientation, border, colors, palette file,
 * font, scale range and label format. Each change-tracking setter raises a shared Dirty flag only
 * when the value actually changes, so the drawing side can tell that display elements must be
 * rebuilt. Colors are kept out of XML and stored through ARGB integer properties, while
 * ScaleDirection, ScaleSize and the fonts are derived on each read. Fixup attaches the data
 * collection and marks the settings dirty.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace FENVITEC.IP.Charting.SegmentedPlot 
{
    public class SegmentedPlotDrawingSettings 
    {
        /// <summary>
        /// ScaleDirection only returns Ascending or Descending; None is never produced in this
        /// class.
        /// </summary>
        public enum Direction 
        {
            None,
            Ascending,
            Descending
        }

        public enum PlotOrientation 
        {
            Up,
            LeftToRight,
            Down,
            RightToLeft
        }
        private Color _plotBorderColor = Color.Black;
        private bool _displayPlotBorder = true;
        private PlotOrientation _orientation = PlotOrientation.LeftToRight;
        private Color _plotFillColor = Color.White;
        private Color _backgroundColor = Color.White;
        /// <summary>
        /// Relative name; the PaletteName setter resolves a changed name against the startup
        /// folder, but this initial value is kept exactly as written.
        /// </summary>
        private string _paletteName = "RGB.pal";
        private string _fontName = "Tahoma";
        private float _fontSize = 8f;
        /// <summary>
        /// Fixed table of 256 entries, excluded from XML; nothing in this class fills it or reads
        /// it.
        /// </summary>
        [XmlIgnore]
        public int[] Palette = new int[256];
        /// <summary>
        /// Defaults to 0 while _scaleMaximum defaults to 7, so a new instance has an ascending
        /// scale of size 7.
        /// </summary>
        private double _scaleMinimum;
        private bool _displaySegmentNumbers = true;
        private Color _fontColor = Color.Black;
        private Color _scaleColor = Color.Black;
        private int _padding = 10;
        private double _scaleMaximum = 7;
        /// <summary>
        /// Standard numeric format with one decimal, so 7 is labelled 7.0.
        /// </summary>
        private string _scaleLabelFormat = "F1";
        /// <summary>
        /// Starts false; setters set it only on an actual change and never clear it, which is left
        /// to callers through Dirty.
        /// </summary>
        private bool _dirty;

        /// <summary>
        /// Stored by Fixup or by the second constructor; it is not read anywhere in this class.
        /// </summary>
        private SegmentedPlotDataCollection dataCollection;

        /// <summary>
        /// Only call this once, the first time the collection is given to the drawing system.
        /// Trying to mod the Settings object while it's doing anything can get messy.
        /// </summary>
        public void Fixup(SegmentedPlotDataCollection dataCollection)
        {
            // Unlike the constructor that takes a collection, Fixup marks the settings dirty, so a
            // consumer checking Dirty sees that a rebuild is needed.
            this.dataCollection = dataCollection;
            _dirty = true;
        }

        #region Public Constructors

        public SegmentedPlotDrawingSettings()
        {
            _dirty = false;
        }

        public SegmentedPlotDrawingSettings(SegmentedPlotDataCollection dataCollection)
        {
            _dirty = false;
            this.dataCollection = dataCollection;
        }

        #endregion // Public Constructors

        #region Public Properties

        public bool DisplayPlotBorder 
        {
            get { return _displayPlotBorder; }
            set 
            {
                // Compares before assigning, as every change-tracking setter does, so assigning an
                // unchanged value leaves Dirty false.
                if (_displayPlotBorder != value)
                {
                    _dirty = true;
                }

                _displayPlotBorder = value;
            }
        }

        public PlotOrientation Orientation 
        {
            get { return _orientation; }
            set 
            {
                if (_orientation != value)
                {
                    _dirty = true;
                }

                _orientation = value;
            }
        }

        [XmlIgnore]
        public Direction ScaleDirection 
        {
            get 
            {
                // Equal minimum and maximum count as Descending; min 5, max 2 is Descending and
                // min 0, max 7 is Ascending.
                if (ScaleMaximum > ScaleMinimum) 
                {
                    return Direction.Ascending;
                } 
                else 
                {
                    return Direction.Descending;
                }
            }
        }

        /// <summary>
        /// This setting is used to determine whether all the display elements
        /// have to be recreated to appropriately reflect the settings.
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            get
            {
                return _dirty;
            }
            set
            {
                _dirty = value;
            }
        }

        [XmlIgnore]
        public double ScaleSize 
        {
            // Absolute, so a reversed scale has the same size: min 5, max 2 gives 3.
            get { return Math.Abs(ScaleMaximum - ScaleMinimum); }
        }

        /// <summary>
        /// When parsing set the "scale minimum/maximum" and everything else works.
        /// </summary>
        public double ScaleMinimum
        {
            get { return _scaleMinimum; }
            set 
            {
                // Rounded to two decimals before the comparison, so assigning 2.001 over 2 stores
                // 2 and leaves Dirty unchanged.
                value = Math.Round(value, 2);
                if (_scaleMinimum != value)
                {
                    _dirty = true;
                }

                _scaleMinimum = value;
            }
        }


        public double ScaleMaximum
        {
            get { return _scaleMaximum; }
            set
            {
                // Same rounding as ScaleMinimum; values are rounded on XML load too, since
                // XmlSerializer assigns through this setter.
                value = Math.Round(value,2);
                if (_scaleMaximum != value)
                {
                    _dirty = true;
                }

                _scaleMaximum = value;
            }
        }

        /// <summary>
        /// You must set this when you set CurveMaximum.
        /// These values are used to autoscale the plot.
        /// To use arbitrary values set the plotted variable and the Scale min/max values.
        /// </summary>
        [XmlIgnore]
        public double CurveMinimum { get; set; }

        /// <summary>
        /// You must set this when you set CurveMinimum.
        /// These values are used to autoscale the plot.
        /// To use arbitrary values set the plotted variable and the Scale min/max values.
        /// </summary>
        [XmlIgnore]
        public double CurveMaximum { get; set; }

        /// <summary>
        /// Excluded from XML, so a loaded instance keeps the default of 10.
        /// </summary>
        [XmlIgnore]
        public int Padding 
        {
            get { return _padding; }
            set 
            {
                if (_padding != value)
                {
                    _dirty = true;
                }

                _padding = value;
            }
        }

        public bool DisplaySegmentNumbers 
        {
            get { return _displaySegmentNumbers; }
            set 
            {
                if (_displaySegmentNumbers != value)
                {
                    _dirty = true;
                }
                _displaySegmentNumbers = value;
            }
        }

        public string ScaleLabelFormat 
        {
            get { return _scaleLabelFormat; }
            set 
            {
                if (_scaleLabelFormat != value)
                {
                    _dirty = true;
                }

                _scaleLabelFormat = value;
            }
        }

        #region Colors

        /// <summary>
        /// This color has no ARGB counterpart, so unlike the other colors it is not written to XML.
        /// </summary>
        [XmlIgnore]
        public Color PlotBorderColor 
        {
            get { return _plotBorderColor; }
            set 
            {
                if (_plotBorderColor != value)
                {
                    _dirty = true;
                }

                _plotBorderColor = value;
            }
        }

        /// <summary>
        /// This is the color to use when plotting constant values.
        /// </summary>
        [XmlIgnore]
        public Color PlotFillColor
        {
            get { return _plotFillColor; }
            set 
            {
                if (_plotFillColor != value)
                {
                    _dirty = true;
                }

                _plotFillColor = value;
            }
        }

        /// <summary>
        /// This is the filename of the palette to use.
        /// </summary>
        public string PaletteName
        {
            get { return _paletteName; }

            set 
            {
                // The update only runs on a change, and the stored name may become a
                // startup-folder path, so a later assignment of the original short name counts as
                // a change again.
                if (_paletteName != value)
                {
                    _dirty = true;

                    _paletteName = value;

                    // File.Exists checks relative to the current directory; if nothing is found
                    // there, the name is taken relative to Application.StartupPath whether or not
                    // the file exists there.
                    if (!File.Exists(value))
                    {
                        _paletteName = Path.Combine(Application.StartupPath, value);
                    }
                }
            }
        }

        /// <summary>
        /// This is the ARGB representation of the PlotFillColor value.
        /// </summary>
        public int PlotFillColorARGB 
        {
            // Serialized form of PlotFillColor; the setter writes the field directly, so loading
            // it does not raise Dirty.
            get { return _plotFillColor.ToArgb(); }
            set { _plotFillColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set 
            {
                if (_backgroundColor != value)
                {
                    _dirty = true;
                }

                _backgroundColor = value;
            }
        }

        public int BackgroundColorARGB 
        {
            // Like PlotFillColorARGB, the setter bypasses BackgroundColor and leaves Dirty alone.
            get { return _backgroundColor.ToArgb(); }
            set { _backgroundColor = Color.FromArgb(value); }
        }

        #endregion // Colors

        #region Fonts

        public string FontName { 
            get { return _fontName; }
            set 
            { 
                if (_fontName != value)
                {
                    _dirty = true;
                }
                _fontName = value; 
            }
        }

        public float FontSize 
        { 
            get { return _fontSize; }
            set 
            {
                if (_fontSize != value)
                {
                    _dirty = true;
                }
                _fontSize = value; 
            }
        }

        [XmlIgnore]
        public Color FontColor 
        { 
            get { return _fontColor; }
            set 
            {
                if (_fontColor != value)
                {
                    _dirty = true;
                }
                _fontColor = value; 
            }
        }

        public int FontColorARGB 
        { 
            // Unlike PlotFillColorARGB and BackgroundColorARGB, this setter goes through
            // FontColor, so a changed value raises Dirty.
            get { return _fontColor.ToArgb(); }
            set { FontColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Color ScaleColor 
        { 
            get { return _scaleColor; }
            set 
            {
                if (_scaleColor != value)
                {
                    _dirty = true;
                }
                _scaleColor = value; 
            }
        }

        public int ScaleColorARGB 
        { 
            get { return _scaleColor.ToArgb(); }
            // Goes through ScaleColor, so a change raises Dirty.
            set { ScaleColor = Color.FromArgb(value); }
        }

        [XmlIgnore]
        public Font Font 
        {
            // Builds a new Font in points on every read, and the caller must dispose it.
            get { return new Font(_fontName, _fontSize); }
            set 
            {
                // Only name and size are kept: style and unit are dropped, so a font in another
                // unit comes back from the getter as that many points.
                if (_fontName != value.Name)
                {
                    _dirty = true;
                }

                if (_fontSize != value.Size)
                {
                    _dirty = true;
                }

                _fontName = value.Name; 
                _fontSize = value.Size;
            }
        }

        [XmlIgnore]
        public Font HeaderFont 
        {
            // Bold variant of Font, also a new instance on every call.
            get { return new Font(_fontName, _fontSize, FontStyle.Bold); }
        }
        #endregion // Fonts

        #endregion // Public Properties
    }
}
