// Stand-in for DevComponents DotNetBar (not served by any registry here): the items that bars and
// menus hold. A bar shows each item through a plain WinForms control (see Bar).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An item of a bar or of another item's drop-down.
    /// </summary>
    public class BaseItem : Component
    {
        private bool _visible = true;
        private string _text;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public string Name { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; OnAppearanceChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnAppearanceChanged(); }
        }

        public string Tooltip { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public AccessibleRole AccessibleRole { get; set; }

        public eItemAlignment ItemAlignment { get; set; }

        public BaseItem Parent { get; internal set; }

        public SubItemsCollection SubItems { get; private set; }

        public event EventHandler Click;

        /// <summary>
        /// Clicks the item as the user would.
        /// </summary>
        public virtual void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when something the item shows changes, so the control showing it follows.
        /// </summary>
        internal event EventHandler AppearanceChanged;

        protected void OnAppearanceChanged()
        {
            if (AppearanceChanged != null)
                AppearanceChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The caption the item shows: its text, else its tool tip, else its name.
        /// </summary>
        internal string Caption
        {
            get { return !string.IsNullOrEmpty(Text) ? Text : !string.IsNullOrEmpty(Tooltip) ? Tooltip : Name; }
        }
    }

    public class SubItemsCollection : List<BaseItem>
    {
        private readonly BaseItem _owner;

        internal SubItemsCollection(BaseItem owner)
        {
            _owner = owner;
        }

        public new void AddRange(IEnumerable<BaseItem> items)
        {
            foreach (BaseItem item in items)
            {
                item.Parent = _owner;
                Add(item);
            }
        }
    }

    /// <summary>
    /// A button. Clicking it toggles Checked when AutoCheckOnClick is set, raises Click and runs
    /// its Command with the button as the source.
    /// </summary>
    public class ButtonItem : BaseItem, ICommandSource
    {
        private bool _checked;

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; OnAppearanceChanged(); }
        }

        public bool AutoCheckOnClick { get; set; }

        public bool AutoExpandOnClick { get; set; }

        public Image Image { get; set; }

        public Image HoverImage { get; set; }

        public Image PressedImage { get; set; }

        public eButtonColor ColorTable { get; set; }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public override void RaiseClick()
        {
            if (AutoCheckOnClick)
                Checked = !Checked;
            base.RaiseClick();
            if (Command != null)
                Command.Execute(this);
        }
    }

    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    /// <summary>
    /// A check box. In the radio button style, checking it first clears the radio buttons beside
    /// it, so each change reaches the handlers as the old button's uncheck and then the new one's
    /// check.
    /// </summary>
    public class CheckBoxItem : BaseItem
    {
        private bool _checked;

        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                if (value && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                {
                    foreach (BaseItem sibling in Parent.SubItems)
                    {
                        var radio = sibling as CheckBoxItem;
                        if (radio != null && radio != this && radio.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                            radio.Checked = false;
                    }
                }
                _checked = value;
                OnAppearanceChanged();
                if (CheckedChanged != null)
                    CheckedChanged(this, new CheckBoxChangeEventArgs());
            }
        }

        public CheckState CheckState
        {
            get { return _checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public event CheckBoxChangeEventHandler CheckedChanged;

        public override void RaiseClick()
        {
            Checked = CheckBoxStyle == eCheckBoxStyle.RadioButton || !Checked;
            base.RaiseClick();
        }
    }

    public class LabelItem : BaseItem
    {
        public Image Image { get; set; }
    }

    /// <summary>
    /// A slider in a menu; Value stays within Minimum and Maximum.
    /// </summary>
    public class SliderItem : BaseItem
    {
        private int _value;

        public SliderItem()
        {
            Maximum = 100;
        }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public int Value
        {
            get { return _value; }
            set
            {
                value = Math.Max(Minimum, Math.Min(Maximum, value));
                if (_value == value)
                    return;
                _value = value;
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;

        public int LabelWidth { get; set; }

        public Color TextColor { get; set; }

        public bool TrackMarker { get; set; }

        public bool AutoCollapseOnClick { get; set; }
    }

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    /// <summary>
    /// A colour chooser in a menu: clicking it opens the colour dialog; a colour chosen there
    /// becomes SelectedColor, then the pop-up closes.
    /// </summary>
    public class ColorPickerDropDown : ButtonItem
    {
        private Color _selectedColor;

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                if (_selectedColor == value)
                    return;
                _selectedColor = value;
                if (SelectedColorChanged != null)
                    SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// Raised while the user points at a colour before choosing one.
        /// </summary>
        public event ColorPreviewEventHandler ColorPreview;

        public event EventHandler PopupClose;

        public override void RaiseClick()
        {
            base.RaiseClick();
            SelectedColor = ColorPopup.Choose(SelectedColor, c => { if (ColorPreview != null) ColorPreview(this, new ColorPreviewEventArgs(c)); });
            if (PopupClose != null)
                PopupClose(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The colour pop-up: the colour dialog, previewing the colour it starts from.
    /// </summary>
    internal static class ColorPopup
    {
        internal static Color Choose(Color current, Action<Color> preview)
        {
            using (var dialog = new ColorDialog { Color = current })
            {
                preview(current);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Color : current;
            }
        }
    }

    /// <summary>
    /// An item that hosts a control.
    /// </summary>
    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }

        public eMenuVisibility MenuVisibility { get; set; }
    }

    /// <summary>
    /// A tab of a docking bar, showing its Control.
    /// </summary>
    public class DockContainerItem : BaseItem
    {
        public Control Control { get; set; }
    }
}
