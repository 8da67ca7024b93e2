// Stand-in for DevComponents DotNetBar (not served by any registry here): label, button and colour
// button, as plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; private set; }

        public eDotNetBarStyle Style { get; set; }

        public bool AntiAlias { get; set; }

        public eOrientation TextOrientation { get; set; }

        public int PaddingLeft
        {
            get { return Padding.Left; }
            set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    /// <summary>
    /// A button; clicking it also runs its Command with the button as the source.
    /// </summary>
    public class ButtonX : Button, ICommandSource
    {
        public ButtonX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        /// <summary>
        /// Stored only: unlike DotNetBar, the stub draws a plain Button and ignores these look
        /// settings.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool FadeEffect { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int ImageTextSpacing { get; set; }
        public ePopupSide PopupSide { get; set; }

        public eButtonTextAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left : eButtonTextAlignment.Center; }
            set { TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Command != null)
                Command.Execute(this);
        }
    }

    /// <summary>
    /// A button that chooses a colour: clicking it opens the colour dialog; a colour chosen there
    /// becomes SelectedColor, then the pop-up closes.
    /// </summary>
    public class ColorPickerButton : ButtonX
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
                Invalidate();
                if (SelectedColorChanged != null)
                    SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        public Rectangle SelectedColorImageRectangle { get; set; }

        public event EventHandler SelectedColorChanged;

        public event ColorPreviewEventHandler ColorPreview;

        public event EventHandler PopupClose;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // DotNetBar drops down a palette and raises ColorPreview as the pointer moves over it;
            // here the standard colour dialog opens, and only the starting colour is previewed,
            // once.
            SelectedColor = ColorPopup.Choose(SelectedColor, c => { if (ColorPreview != null) ColorPreview(this, new ColorPreviewEventArgs(c)); });
            if (PopupClose != null)
                PopupClose(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The swatch is a fixed 12-pixel square near the right edge, and
            // SelectedColorImageRectangle is ignored; in DotNetBar that rectangle places the
            // colour within the button image.
            using (var brush = new SolidBrush(_selectedColor))
                pevent.Graphics.FillRectangle(brush, Width - 18, (Height - 12) / 2, 12, 12);
        }
    }
}
