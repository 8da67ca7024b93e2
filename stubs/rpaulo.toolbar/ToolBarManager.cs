// Stand-in for rpaulo.toolbar (not served by any registry): docks toolbars and panels along the
// edges of a form. Each control sits in its own titled holder inside the dock area of its edge;
// holders can be shown and hidden, and are found by control or by title. Holders are not dragged
// or floated here.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace rpaulo.toolbar
{
    [Flags]
    public enum AllowedBorders
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    /// <summary>The holder of one docked control: a grip above a client area holding the control at its own size.</summary>
    public class ToolBarDockHolder : UserControl
    {
        private readonly Panel client = new Panel();
        private readonly Label grip = new Label();

        public ToolBarDockHolder(Control control)
        {
            Control = control;
            AllowedBorders = AllowedBorders.Top | AllowedBorders.Bottom | AllowedBorders.Left | AllowedBorders.Right;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grip.Location = Point.Empty;
            grip.Size = new Size(control.Width, 6);
            grip.BackColor = SystemColors.ControlDark;
            client.AutoSize = true;
            client.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            client.Location = new Point(0, grip.Height);
            control.Dock = DockStyle.None;
            control.Location = Point.Empty;
            client.Controls.Add(control);
            Controls.Add(client);
            Controls.Add(grip);
        }

        public Control Control { get; private set; }

        public string ToolbarTitle
        {
            get { return grip.Text; }
            set { grip.Text = value; }
        }

        public AllowedBorders AllowedBorders { get; set; }
    }

    public class ToolBarManager
    {
        private readonly ArrayList holders = new ArrayList();

        /// <summary>Makes the four dock areas along the edges of the dock station.</summary>
        public ToolBarManager(ScrollableControl dockStation, Form mainForm)
        {
            Top = NewArea(dockStation, DockStyle.Top);
            Bottom = NewArea(dockStation, DockStyle.Bottom);
            Left = NewArea(dockStation, DockStyle.Left);
            Right = NewArea(dockStation, DockStyle.Right);
        }

        public Control Top { get; private set; }

        public Control Bottom { get; private set; }

        public Control Left { get; private set; }

        public Control Right { get; private set; }

        private static Control NewArea(ScrollableControl station, DockStyle edge)
        {
            var area = new FlowLayoutPanel
            {
                Dock = edge,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = edge == DockStyle.Left || edge == DockStyle.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight,
                WrapContents = false
            };
            station.Controls.Add(area);
            return area;
        }

        /// <summary>Docks the control in a new holder on that edge of the form.</summary>
        public ToolBarDockHolder AddControl(Control control, DockStyle edge)
        {
            // A toolbar on a side edge stands upright: one button to a row.
            var toolBar = control as ToolBar;
            if (toolBar != null && (edge == DockStyle.Left || edge == DockStyle.Right))
            {
                toolBar.Wrappable = true;
                toolBar.Width = toolBar.ButtonSize.Width + 8;
            }
            var holder = new ToolBarDockHolder(control);
            Control area = edge == DockStyle.Bottom ? Bottom : edge == DockStyle.Left ? Left : edge == DockStyle.Right ? Right : Top;
            area.Controls.Add(holder);
            holders.Add(holder);
            return holder;
        }

        /// <summary>The docked controls, in the order they were added.</summary>
        public ArrayList GetControls()
        {
            var controls = new ArrayList();
            foreach (ToolBarDockHolder holder in holders)
                controls.Add(holder.Control);
            return controls;
        }

        public ToolBarDockHolder GetHolder(Control control)
        {
            foreach (ToolBarDockHolder holder in holders)
                if (holder.Control == control)
                    return holder;
            return null;
        }

        public ToolBarDockHolder GetHolder(string title)
        {
            foreach (ToolBarDockHolder holder in holders)
                if (holder.ToolbarTitle == title)
                    return holder;
            return null;
        }

        /// <summary>Shows or hides the control together with its holder.</summary>
        public void ShowControl(Control control, bool show)
        {
            ToolBarDockHolder holder = GetHolder(control);
            if (holder != null)
                holder.Visible = show;
            control.Visible = show;
        }
    }
}
