// Stand-in for DevComponents DotNetBar (not served by any registry here): panels and the
// expandable splitter, as plain WinForms panels that paint their style's colours.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A panel whose background runs from Style.BackColor1 to Style.BackColor2 when those colours
    /// are given.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle();
        }

        public ItemStyle Style { get; private set; }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public Color DisabledBackColor { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color start = Style.BackColor1.Color, end = Style.BackColor2.Color;
            if (start.IsEmpty || ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, start, end.IsEmpty ? start : end, Style.GradientAngle))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    /// <summary>
    /// A panel with a title bar of TitleHeight above its controls.
    /// </summary>
    public class ExpandablePanel : PanelEx
    {
        private int _titleHeight;

        public ExpandablePanel()
        {
            TitleStyle = new ItemStyle();
            TitleHeight = 26;
        }

        public ItemStyle TitleStyle { get; private set; }

        public string TitleText { get; set; }

        public bool HideControlsWhenCollapsed { get; set; }

        public int TitleHeight
        {
            get { return _titleHeight; }
            set { _titleHeight = value; Padding = new Padding(0, value, 0, 0); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_titleHeight <= 0)
                return;
            var title = new Rectangle(0, 0, Width, _titleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, title);
            TextRenderer.DrawText(e.Graphics, TitleText, Font, title, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// The panel shown by a docking bar's tab.
    /// </summary>
    public class PanelDockContainer : PanelEx
    {
    }

    /// <summary>
    /// A splitter beside an expandable control; the colours are kept for the look they name.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool Expandable { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }
}
