// Stand-in for DevComponents DotNetBar (not served by any registry here): the input controls, as
// plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A slider: its Text on the left in LabelWidth, then a track with a thumb at Value. Value stays
    /// within Minimum and Maximum; clicking or dragging on the track moves it.
    /// </summary>
    public class Slider : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;

        public Slider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackgroundStyle = new ElementStyle();
            LabelWidth = 38;
        }

        /// <summary>
        /// Style, BackgroundStyle and TrackMarker are only stored; the stub paints its own plain
        /// label, track and thumb instead of DotNetBar's styled slider.
        /// </summary>
        public ElementStyle BackgroundStyle { get; private set; }
        public eDotNetBarStyle Style { get; set; }
        public int LabelWidth { get; set; }
        public bool TrackMarker { get; set; }
        public Color TextColor { get; set; }

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Value = _value; }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Value = _value; }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                value = Math.Max(_minimum, Math.Min(_maximum, value));
                if (_value == value)
                    return;
                _value = value;
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;

        private Rectangle Track
        {
            get { return new Rectangle(LabelWidth + 6, Height / 2 - 2, Math.Max(Width - LabelWidth - 12, 1), 4); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, LabelWidth, Height),
                TextColor.IsEmpty ? ForeColor : TextColor, TextFormatFlags.VerticalCenter);
            Rectangle track = Track;
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, track);
            int range = Math.Max(_maximum - _minimum, 1);
            int x = track.Left + (int)((long)(_value - _minimum) * track.Width / range);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, x - 3, 2, 6, Height - 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoveTo(e.X);
        }

        private void MoveTo(int x)
        {
            Rectangle track = Track;
            if (x < track.Left - 3)
                return;
            Value = _minimum + (int)Math.Round((double)(x - track.Left) * (_maximum - _minimum) / track.Width);
        }
    }

    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
        }

        /// <summary>
        /// Border is not drawn here, unlike DotNetBar's TextBoxX, and PreventEnterBeep is only
        /// stored, so Enter in a single-line box may still beep.
        /// </summary>
        public ElementStyle Border { get; private set; }

        public bool PreventEnterBeep { get; set; }
    }

    /// <summary>
    /// A combo box that draws its own items, as text.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CheckBoxX : CheckBox
    {
        public CheckBoxX()
        {
            BackgroundStyle = new ElementStyle();
        }

        /// <summary>
        /// BackgroundStyle and Style are only stored; the box draws as a plain CheckBox, without
        /// DotNetBar's styling.
        /// </summary>
        public ElementStyle BackgroundStyle { get; private set; }

        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// The value the box stands for when checked.
        /// </summary>
        public object CheckValue { get; set; }
    }
}
