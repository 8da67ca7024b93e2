/*
 * Holds the display options for a histogram plot: orientation, border and grid flags, scale range
 * and label format, colours, font and spacing. Most setters raise the Dirty flag only when the
 * stored value changes, and callers read and reset Dirty through its public setter. Colour
 * properties are excluded from XML serialization and are carried by paired integer ARGB
 * properties. Fixup attaches a data collection and forces Dirty on.
 */
using System.Drawing;
using System;
using System.Xml.Serialization;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.HistogramPlot
{
    public class HistogramPlotDrawingSettings
    {
        public enum PlotOrientation
        {
            Up,
            LeftToRight,
            Down,
            RightToLeft
        }

        /// <summary>
        /// Unassigned is an alias of None, so the two compare equal.
        /// </summary>
        public enum Direction
        {
            None,
            Ascending,
            Descending,
            Unassigned = None
        }

        private bool _displayPlotBorder = true;
        private bool _displayGrid = true;
        private PlotOrientation _orientation = PlotOrientation.LeftToRight;
        private Color _plotFillColor = Color.Gray;
        private Color _backgroundColor = Color.White;
        private string _fontName = "Tahoma";
        private float _fontSize = 8;
        private bool _xAxisScale = true;
        private bool _yAxisScale = true;
        private int _tickWidth = 3;
        private int _gapBetweenTickAndFont = 2;
        private Color _fontColor = Color.Black;
        private Color _gridColor = Color.FromArgb(241, 247, 254);
        private Color _scaleColor = Color.Black;
        private int _padding = 10;
        /// <summary>
        /// The default scale runs from 0 to 7, so ScaleDirection starts as Ascending and ScaleSize
        /// starts as 7.
        /// </summary>
        private double _scaleMaximum = 7;
        private double _scaleMinimum;
        /// <summary>
        /// Starts false from both constructors, and is set by Fixup and by any tracked setter whose
        /// value changes.
        /// </summary>
        private bool _dirty;
        private HistogramPlotDataCollection dataCollection;
        /// <summary>
        /// A standard .NET numeric format string; F1 prints one decimal place, so 7 is shown as
        /// 7.0.
        /// </summary>
        private string _scaleLabelFormat = "F1";

        /// <summary>
        /// Replaces the data collection and marks the settings dirty unconditionally, so the next
        /// check sees a change even if no option moved.
        /// </summary>
        public void Fixup(HistogramPlotDataCollection dataCollection)
        {
            this.dataCollection = dataCollection;
            _dirty = true;
        }

        public HistogramPlotDrawingSettings()
        {
            _dirty = false;
        }

        /// <summary>
        /// Starts clean even though a collection is supplied, unlike Fixup.
        /// </summary>
        public HistogramPlotDrawingSettings(HistogramPlotDataCollection dataCollection)
        {
            _dirty = false;
            this.dataCollection = dataCollection;
        }

        public bool DisplayPlotBorder
        {
            get { return _displayPlotBorder; }
            set
            {
                // Comparing before assigning means that setting the same value again leaves Dirty
                // untouched; the other tracked setters follow the same pattern.
                if (_displayPlotBorder != value)
                {
                    _dirty = true;
                }
                _displayPlotBorder = value;
            }
        }

        public bool DisplayGrid
        {
            get { return _displayGrid; }
            set
            {
                if (_displayGrid != value)
                {
                    _dirty = true;
                }
                _displayGrid = value;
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
                // Equal limits count as Descending, so None is never returned.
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

        [XmlIgnore]
        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        [XmlIgnore]
        public double ScaleSize
        {
            // The absolute value gives the span whatever the direction, so 10 to 2 gives 8.
            get { return Math.Abs(ScaleMaximum - ScaleMinimum); }
        }

        public double ScaleMinimum
        {
            get { return _scaleMinimum; }
            set
            {
                // Rounding to two decimals happens before the comparison, so 3.14159 is stored as
                // 3.14 and a later 3.141 counts as no change.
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
                value = Math.Round(value, 2);
                if (_scaleMaximum != value)
                {
                    _dirty = true;
                }
                _scaleMaximum = value;
            }
        }

        /// <summary>
        /// Not serialized and not tracked by Dirty.
        /// </summary>
        [XmlIgnore]
        public double CurveMinimum { get; set; }

        [XmlIgnore]
        public double CurveMaximum { get; set; }

        /// <summary>
        /// Padding is not serialized, so a deserialized instance carries the field's default of 10.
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

        public bool XAxisScale
        {
            get { return _xAxisScale; }
            set
            {
                if (_xAxisScale != value)
                {
                    _dirty = true;
                }
                _xAxisScale = value;
            }
        }

        public bool YAxisScale
        {
            get { return _yAxisScale; }
            set
            {
                if (_yAxisScale != value)
                {
                    _dirty = true;
                }
                _yAxisScale = value;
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
        /// Carries PlotFillColor through XML as a packed ARGB integer.
        /// </summary>
        public int PlotFillColorARGB
        {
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
            get { return _backgroundColor.ToArgb(); }
            set { _backgroundColor = Color.FromArgb(value); }
        }


        public string FontName
        {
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

        public int TickWidth
        {
            get { return _tickWidth; }
            set
            {
                if (_tickWidth != value)
                {
                    _dirty = true;
                }
                _tickWidth = value;
            }
        }

        public int GapBetweenTickAndFont
        {
            get { return _gapBetweenTickAndFont; }
            set
            {
                if (_gapBetweenTickAndFont != value)
                {
                    _dirty = true;
                }
                _gapBetweenTickAndFont = value;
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

        /// <summary>
        /// Goes through the FontColor setter, so a changed value raises Dirty.
        /// </summary>
        public int FontColorARGB
        {
            get { return _fontColor.ToArgb(); }
            set
            {
                FontColor = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public Color GridColor
        {
            get { return _gridColor; }
            set
            {
                if (_gridColor != value)
                {
                    _dirty = true;
                }
                _gridColor = value;
            }
        }

        public int GridColorARGB
        {
            get { return _gridColor.ToArgb(); }
            set { _gridColor = Color.FromArgb(value); }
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
            set
            {
                ScaleColor = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public Font Font
        {
            get
            {
                // Each read creates a new Font, which the caller owns and should dispose.
                return new Font(_fontName, _fontSize);
            }
            set
            {
                // Only the name and size are kept and the style of the given font is discarded; a
                // null value throws when Name is read.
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
            get
            {
                // Same face and size as Font, but bold; it is also a new object on each read.
                return new Font(_fontName, _fontSize, FontStyle.Bold);
            }
        }
    }
}
