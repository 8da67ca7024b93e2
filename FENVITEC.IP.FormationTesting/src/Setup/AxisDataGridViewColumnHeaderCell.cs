using System;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The header of a data column that can be made an axis of the project's cross plot: its
    /// context menu offers the X, Y, Z and Z2 axes, and choosing one announces it
    /// (AxisUpdatedEvent, with the column's name) and shows the axis in the header.
    /// </summary>
    public class AxisDataGridViewColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        internal static readonly string[] Axes = { "X Axis", "Y Axis", "Z Axis", "Z2 Axis" };

        internal bool axisUsed;
        internal string currentColumnAxis = "";

        public AxisDataGridViewColumnHeaderCell()
        {
            var menu = new ContextMenuStrip();
            foreach (string axis in Axes)
                menu.Items.Add(axis, null, (sender, e) => UpdateAxis(((ToolStripItem)sender).Text));
            ContextMenuStrip = menu;
        }

        public void UpdateAxis(string axis)
        {
            axisUsed = !string.IsNullOrEmpty(axis);
            currentColumnAxis = axis ?? "";
            if (DataGridView != null && OwningColumn != null)
            {
                foreach (DataGridViewColumn column in DataGridView.Columns)
                {
                    var other = column.HeaderCell as AxisDataGridViewColumnHeaderCell;
                    if (other != null && other != this && other.currentColumnAxis == currentColumnAxis)
                    {
                        other.axisUsed = false;
                        other.currentColumnAxis = "";
                        other.Style.ForeColor = System.Drawing.Color.Empty;
                        column.ToolTipText = "";
                    }
                }
                Style.ForeColor = axisUsed ? System.Drawing.Color.Blue : System.Drawing.Color.Empty;
                OwningColumn.ToolTipText = currentColumnAxis;
                if (axisUsed)
                {
                    var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
                    aggregator.GetEvent<AxisUpdatedEvent>().Publish(new AxisEventArgs(currentColumnAxis, OwningColumn.Name));
                }
            }
        }

        public override object Clone()
        {
            var clone = (AxisDataGridViewColumnHeaderCell)base.Clone();
            clone.axisUsed = axisUsed;
            clone.currentColumnAxis = currentColumnAxis;
            return clone;
        }
    }
}
