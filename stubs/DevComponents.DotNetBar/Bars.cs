// Stand-in for DevComponents DotNetBar (not served by any registry here): bars, the dock sites
// that hold them and the manager of both. Bars do not float or auto-hide here; a dock site lays
// its bars out side by side or one above another, in the sizes its document container gives.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
            AutoDispatchShortcuts = new List<eShortcut>();
        }

        public List<eShortcut> AutoDispatchShortcuts { get; private set; }

        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }

        public bool EnableFullSizeDock { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public UserControl ParentUserControl { get; set; }
        public bool ShowCustomizeContextMenu { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// The bars in the manager's dock sites.
        /// </summary>
        public IEnumerable<Bar> Bars
        {
            get
            {
                var sites = new[] { TopDockSite, BottomDockSite, LeftDockSite, RightDockSite,
                    ToolbarTopDockSite, ToolbarBottomDockSite, ToolbarLeftDockSite, ToolbarRightDockSite };
                return sites.Where(s => s != null).SelectMany(s => s.Controls.OfType<Bar>()).ToList();
            }
        }

        /// <summary>
        /// Raised when a bar is torn off its dock site; bars stay docked here.
        /// </summary>
        public event EventHandler BarUndock { add { } remove { } }
    }

    public class BarItemsCollection : List<BaseItem>
    {
        private readonly Bar _bar;

        internal BarItemsCollection(Bar bar)
        {
            _bar = bar;
        }

        public new void AddRange(IEnumerable<BaseItem> items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
                _bar.AddItemControl(item);
            }
        }
    }

    /// <summary>
    /// A bar: a tool bar whose items show as buttons and labels, or, with the DockContainer
    /// layout, a captioned panel showing the control of its dock container item.
    /// </summary>
    public class Bar : Control, ISupportInitialize
    {
        private const int captionHeight = 18;
        private readonly Dictionary<BaseItem, Control> _itemControls = new Dictionary<BaseItem, Control>();
        private eLayoutType _layoutType;

        public Bar()
        {
            Items = new BarItemsCollection(this);
        }

        public BarItemsCollection Items { get; private set; }

        public eLayoutType LayoutType
        {
            get { return _layoutType; }
            set { _layoutType = value; Padding = new Padding(0, value == eLayoutType.DockContainer ? captionHeight : 0, 0, 0); }
        }

        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CloseSingleTab { get; set; }
        public bool CanCustomize { get; set; }
        public bool Stretch { get; set; }
        public bool MenuBar { get; set; }
        public int DockOffset { get; set; }
        public bool AutoHide { get; set; }

        public DockSite DockedSite
        {
            get { return Parent as DockSite; }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void RecalcLayout()
        {
            PerformLayout();
        }

        /// <summary>
        /// Closes the tab: the item is hidden and its control leaves the bar; the item stays in
        /// Items, which callers enumerate while they close the tabs.
        /// </summary>
        public void CloseDockTab(DockContainerItem item)
        {
            item.Visible = false;
            if (item.Control != null)
                Controls.Remove(item.Control);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_layoutType == eLayoutType.DockContainer)
                e.Control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Tool bar items show as controls: a button for a button, a label for any other item.
        /// </summary>
        internal void AddItemControl(BaseItem item)
        {
            if (item is DockContainerItem || item is ControlContainerItem)
                return;

            Control control;
            var button = item as ButtonItem;
            if (button != null)
            {
                control = new Button { FlatStyle = FlatStyle.Flat, AutoSize = true };
                control.Click += (s, e) => ItemClicked(item, control);
            }
            else
            {
                control = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleCenter };
            }
            control.Dock = item.ItemAlignment == eItemAlignment.Far ? DockStyle.Right : DockStyle.Left;
            if (item.Font != null)
                control.Font = item.Font;
            item.AppearanceChanged += (s, e) => ShowItem(item, control);
            ShowItem(item, control);
            _itemControls[item] = control;
            Controls.Add(control);
            control.BringToFront();
        }

        private static void ShowItem(BaseItem item, Control control)
        {
            control.Text = item.Caption;
            control.Visible = item.Visible;
            var button = item as ButtonItem;
            if (button != null)
                control.BackColor = button.Checked ? SystemColors.Highlight : SystemColors.Control;
        }

        /// <summary>
        /// A button with sub items drops them down as a menu; any other button is clicked.
        /// </summary>
        private static void ItemClicked(BaseItem item, Control control)
        {
            if (item.SubItems.Count == 0)
            {
                item.RaiseClick();
                return;
            }

            var menu = new ContextMenuStrip();
            foreach (BaseItem subItem in item.SubItems.Where(i => i.Visible))
            {
                BaseItem current = subItem;
                var slider = current as SliderItem;
                if (slider != null)
                {
                    var trackBar = new TrackBar { Minimum = slider.Minimum, Maximum = slider.Maximum, Value = slider.Value };
                    trackBar.ValueChanged += (s, e) => slider.Value = trackBar.Value;
                    menu.Items.Add(new ToolStripControlHost(trackBar) { Text = slider.Caption });
                    continue;
                }
                var checkBox = current as CheckBoxItem;
                var menuItem = new ToolStripMenuItem(current.Caption) { Checked = checkBox != null && checkBox.Checked };
                menuItem.Click += (s, e) => current.RaiseClick();
                menu.Items.Add(menuItem);
            }
            menu.Show(control, new Point(0, control.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_layoutType == eLayoutType.DockContainer)
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, captionHeight);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(2, 0, Width - 2, captionHeight),
                    SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>
    /// Lays out the bars of a dock site: one per row when Vertical, one per column when
    /// Horizontal, each in the size its bar container gives, the last one taking what is left.
    /// </summary>
    public class DocumentDockContainer
    {
        public DocumentDockContainer()
            : this(new DocumentBaseContainer[0], eOrientation.Horizontal)
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            Documents = documents.OfType<DocumentBarContainer>().ToList();
            Orientation = orientation;
        }

        internal List<DocumentBarContainer> Documents { get; private set; }

        internal eOrientation Orientation { get; private set; }
    }

    public abstract class DocumentBaseContainer
    {
    }

    /// <summary>
    /// A bar in a dock site, with its width and height there.
    /// </summary>
    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            Width = width;
            Height = height;
        }

        internal Bar Bar { get; private set; }

        internal int Width { get; set; }

        internal int Height { get; set; }
    }

    /// <summary>
    /// Sizes the bars of a dock site.
    /// </summary>
    public class DocumentDockUIManager
    {
        private readonly DockSite _site;

        internal DocumentDockUIManager(DockSite site)
        {
            _site = site;
        }

        public void SetBarWidth(Bar bar, int width)
        {
            var document = _site.FindDocument(bar);
            if (document == null)
                return;
            document.Width = width;
            if (_site.Dock == DockStyle.Left || _site.Dock == DockStyle.Right)
                _site.Width = width;
            _site.PerformLayout();
        }

        public void SetBarHeight(Bar bar, int height)
        {
            var document = _site.FindDocument(bar);
            if (document == null)
                return;
            document.Height = height;
            if (_site.Dock == DockStyle.Top || _site.Dock == DockStyle.Bottom)
                _site.Height = height;
            _site.PerformLayout();
        }
    }

    /// <summary>
    /// An edge of a form or user control where bars dock.
    /// </summary>
    public class DockSite : Control
    {
        private DocumentDockContainer _documentDockContainer = new DocumentDockContainer();

        public DocumentDockContainer DocumentDockContainer
        {
            get { return _documentDockContainer; }
            set { _documentDockContainer = value; PerformLayout(); }
        }

        public DocumentDockUIManager GetDocumentUIManager()
        {
            return new DocumentDockUIManager(this);
        }

        public void RecalcLayout()
        {
            PerformLayout();
        }

        internal DocumentBarContainer FindDocument(Bar bar)
        {
            return _documentDockContainer.Documents.FirstOrDefault(d => d.Bar == bar);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var documents = _documentDockContainer.Documents.Where(d => d.Bar.Parent == this && d.Bar.Visible).ToList();
            if (documents.Count == 0)
            {
                foreach (Bar bar in Controls.OfType<Bar>())
                    bar.Dock = DockStyle.Fill;
                base.OnLayout(levent);
                return;
            }

            bool vertical = _documentDockContainer.Orientation == eOrientation.Vertical;
            int position = 0;
            for (int i = 0; i < documents.Count; i++)
            {
                Bar bar = documents[i].Bar;
                bar.Dock = DockStyle.None;
                bool last = i == documents.Count - 1;
                int size = vertical ? documents[i].Height : documents[i].Width;
                if (last)
                    size = Math.Max((vertical ? Height : Width) - position, 0);
                bar.Bounds = vertical ? new Rectangle(0, position, Width, size) : new Rectangle(position, 0, size, Height);
                position += size;
            }
            base.OnLayout(levent);
        }
    }
}
