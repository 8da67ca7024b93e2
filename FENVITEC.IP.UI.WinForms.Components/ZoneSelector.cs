using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components.ZoneSelector
{
    /// <summary>Whether the selector lists each well's zones (Spreadsheet) or the wells alone.</summary>
    public enum ZoneSelectorMode
    {
        Spreadsheet,
        NoZoneNoSpreadsheet
    }

    /// <summary>A well shown in a zone selector: whether it is shown, in which colour, and which of its zones.</summary>
    public class SelectorDataSource
    {
        public SelectorDataSource(IWell well, string zoneSetName, object tag)
        {
            Well = well;
            ZoneSetName = zoneSetName;
            Tag = tag;
            Visible = true;
        }

        public IWell Well { get; private set; }

        public string ZoneSetName { get; private set; }

        /// <summary>The caller's object for this well, handed back in the events.</summary>
        public object Tag { get; private set; }

        public Color WellColor { get; set; }

        public bool Visible { get; set; }

        /// <summary>The zone numbers (ZoneIndex) shown.</summary>
        public List<int> VisibleZones { get; } = new List<int>();

        internal IZoneSet ZoneSet
        {
            // Looked up again on every read; null when there is no well or no zone set name, and
            // then no zone nodes are built.
            get { return Well == null || string.IsNullOrEmpty(ZoneSetName) ? null : Well.ZoneSetManager.FindZoneSet(ZoneSetName); }
        }
    }

    public class DataSourceEventArgs : EventArgs
    {
        public DataSourceEventArgs(IEnumerable<SelectorDataSource> dataSources)
        {
            // The list is new, but its items are the selector's own data sources, so handlers that
            // change them change the selector's state.
            DataSources = dataSources.ToList();
        }

        public IList<SelectorDataSource> DataSources { get; private set; }
    }

    /// <summary>
    /// Lists wells, and in Spreadsheet mode the zones of each well's zone set, with check boxes;
    /// ticking or unticking one updates its data source and raises VisibilityChanged.
    /// </summary>
    public class ZoneSelector : UserControl
    {
        private readonly TreeView tree = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, HideSelection = false };
        private readonly List<SelectorDataSource> sources = new List<SelectorDataSource>();
        /// <summary>
        /// While true, TreeAfterCheck ignores check changes, so filling the tree neither edits a
        /// data source nor raises VisibilityChanged.
        /// </summary>
        private bool populating;

        public ZoneSelector()
        {
            Controls.Add(tree);
            tree.AfterCheck += TreeAfterCheck;
        }

        public event EventHandler<DataSourceEventArgs> VisibilityChanged;

        public ZoneSelectorMode Mode { get; set; }
        public bool MultiZone { get; set; }
        public bool SelectWhenActive { get; set; }
        public bool ShowCumulativeSetLabel { get; set; }
        public bool AllZoneCheckBox { get; set; }
        public bool AllowSingleMultiZoneToggle { get; set; }
        public bool PreventActiveZoneChange { get; set; }
        public bool DisplayWellColor { get; set; }
        public bool DisplayWellShading { get; set; }
        public bool DisplayWellSelectActive { get; set; }
        public bool DisplayWellSymbols { get; set; }

        public IList<SelectorDataSource> DataSources
        {
            get { return sources.AsReadOnly(); }
        }

        public void Populate(IEnumerable<SelectorDataSource> dataSources)
        {
            populating = true;
            // Each call replaces every earlier data source and node.
            sources.Clear();
            sources.AddRange(dataSources);
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (var source in sources)
            {
                // A source without a well gets an empty label, or just the zone set name in
                // brackets.
                string label = source.Well == null ? "" : source.Well.Name;
                if (!string.IsNullOrEmpty(source.ZoneSetName))
                    label += " (" + source.ZoneSetName + ")";
                var wellNode = new TreeNode(label) { Tag = source, Checked = source.Visible };
                if (DisplayWellColor)
                    wellNode.ForeColor = source.WellColor;
                IZoneSet zoneSet = source.ZoneSet;
                if (Mode == ZoneSelectorMode.Spreadsheet && zoneSet != null)
                    foreach (IZone zone in zoneSet.Zones)
                        wellNode.Nodes.Add(new TreeNode(zone.ZoneName) { Tag = zone, Checked = source.VisibleZones.Contains(zone.ZoneIndex) });
                tree.Nodes.Add(wellNode);
            }
            tree.ExpandAll();
            tree.EndUpdate();
            populating = false;
        }

        private void TreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (populating)
                return;
            // Well nodes carry a SelectorDataSource and zone nodes an IZone; a node with neither
            // changes nothing but still raises the event.
            var source = e.Node.Tag as SelectorDataSource;
            var zone = e.Node.Tag as IZone;
            if (source != null)
                source.Visible = e.Node.Checked;
            else if (zone != null && e.Node.Parent != null)
            {
                source = (SelectorDataSource)e.Node.Parent.Tag;
                // Removing first keeps a ticked zone from being listed twice when it is ticked
                // again.
                source.VisibleZones.Remove(zone.ZoneIndex);
                if (e.Node.Checked)
                    source.VisibleZones.Add(zone.ZoneIndex);
            }
            // Always sends every data source, not only the one whose node changed.
            VisibilityChanged?.Invoke(this, new DataSourceEventArgs(sources));
        }
    }
}
