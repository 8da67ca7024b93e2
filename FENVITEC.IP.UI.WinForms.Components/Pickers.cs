using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.UI.WinForms.Components
{
    /// <summary>A button that shows a colour and lets the user pick another from the colour dialog.</summary>
    public class ColorPicker : Button
    {
        private Color color = Color.Black;

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                // System.Drawing.Color equality also compares how a colour was made. Color.Black
                // and FromArgb(0,0,0) therefore differ, and setting one over the other still
                // raises ColorChanged.
                if (color == value)
                    return;
                color = value;
                Invalidate();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The swatch sits 4 px inside each edge, e.g. a 75x23 button gets 67x15 at (4,4). It
            // is painted over the button's own drawing.
            var swatch = Rectangle.Inflate(ClientRectangle, -4, -4);
            // A disabled picker shows the control colour instead of its colour.
            using (var brush = new SolidBrush(Enabled ? color : SystemColors.Control))
                pevent.Graphics.FillRectangle(brush, swatch);
            pevent.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }

    /// <summary>A button that shows a font's name and size and lets the user pick another.</summary>
    public class FontPicker : Button
    {
        private Font selectedFont = SystemFonts.DefaultFont;

        public event EventHandler SelectedFontChanged;

        public Font SelectedFont
        {
            get { return selectedFont; }
            set
            {
                // Null falls back to the default font. Unlike ColorPicker, setting the same font
                // again still raises the event. The text becomes e.g. "<name>, 9pt".
                selectedFont = value ?? SystemFonts.DefaultFont;
                Text = string.Format(CultureInfo.CurrentCulture, "{0}, {1}pt", selectedFont.Name, selectedFont.SizeInPoints);
                SelectedFontChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new FontDialog { Font = selectedFont })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SelectedFont = dialog.Font;
            }
        }
    }

    /// <summary>
    /// A captioned number with its unit: the user types the value, kept within MinimumValue and
    /// MaximumValue, and picks the unit among those of the value's unit category.
    /// </summary>
    public class ScalarControl : UserControl
    {
        private readonly Label caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        private readonly NumericUpDown number = new NumericUpDown();
        private readonly ComboBox units = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.General);

        public ScalarControl()
        {
            caption.Dock = DockStyle.Left;
            units.Dock = DockStyle.Right;
            number.Dock = DockStyle.Fill;
            // Docked controls added later are laid out first, so the Fill control goes in first
            // and takes what the label and list leave.
            Controls.Add(number);
            Controls.Add(units);
            Controls.Add(caption);
            LabelWidth = 80;
            DropDownWidth = 60;
            // Any change of the number sets Modified, including one made by the Value setter,
            // which then resets it.
            number.ValueChanged += (sender, e) => Modified = true;
            units.SelectedIndexChanged += (sender, e) => UnitChosen();
        }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public int LabelWidth
        {
            get { return caption.Width; }
            set { caption.Width = value; }
        }

        public int DropDownWidth
        {
            get { return units.Width; }
            set { units.Width = value; }
        }

        public byte DecimalPlaces
        {
            get { return (byte)number.DecimalPlaces; }
            set { number.DecimalPlaces = value; }
        }

        public decimal MinimumValue
        {
            get { return number.Minimum; }
            set { number.Minimum = value; }
        }

        public decimal MaximumValue
        {
            get { return number.Maximum; }
            set { number.Maximum = value; }
        }

        public bool ReadOnly
        {
            get { return number.ReadOnly; }
            set
            {
                number.ReadOnly = value;
                units.Enabled = !value;
            }
        }

        /// <summary>True once the user has changed the value or unit.</summary>
        [Browsable(false)]
        public bool Modified { get; set; }

        /// <summary>The value in the chosen unit; setting it shows the scalar's value and unit.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Scalar Value
        {
            get { return new Scalar(unit, (double)number.Value); }
            set
            {
                if (value == null)
                    return;
                // The unit is set before the list is refilled and selected, so UnitChosen sees no
                // change and does not convert the incoming number.
                unit = value.Unit;
                units.Items.Clear();
                if (unit.Category != null)
                    foreach (Unit u in unit.Category.Units)
                        units.Items.Add(u);
                if (!units.Items.Contains(unit))
                    units.Items.Add(unit);
                units.SelectedItem = unit;
                // Clamped because NumericUpDown throws on a value outside its range, e.g. 150 with
                // maximum 100 shows 100.
                number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, (decimal)value.Value));
                // Reset last, after the number change above has set it.
                Modified = false;
            }
        }

        /// <summary>A new unit converts the shown number into it.</summary>
        private void UnitChosen()
        {
            var chosen = units.SelectedItem as Unit;
            if (chosen == null || chosen == unit)
                return;
            // Converts from the old unit to the new, e.g. 1500 in metres becomes 1.5 in
            // kilometres.
            double converted = new Scalar(unit, (double)number.Value).GetValue(chosen);
            unit = chosen;
            // A clamped result changes the value, so switching back does not restore the number
            // first shown.
            number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, (decimal)converted));
            Modified = true;
        }
    }
}
