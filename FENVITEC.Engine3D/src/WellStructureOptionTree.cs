/*
 * Shows one well's diagram as a checkbox tree and turns the user's clicks into ViewCommands that
 * change what the diagram draws. PopulateWellStructure takes the first well in the field model
 * that has a diagram and builds a root node with four group nodes: Pipes, Tubes, Perforations and
 * Equipment. Under Pipes and Tubes, each element gets one child per plot data type it offers, and
 * each child has Data, Label and Legend checkbox cells. AfterCheck, the right-click menus and
 * clicks on column headers all change those cells or send view commands; SettingOptions mutes
 * AfterCheck while the tree is being built. When the diagram model raises Updated, the group
 * nodes' children are rebuilt from the stored model and settings, and the legend is reissued.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Drawing;
using Microsoft.Win32;
using PRIRORA.Common.Utils;

using FENVITEC.FieldModel.Events;
using static FENVITEC.Engine3D.Command.View;
using FENVITEC.Engine3D.Viewer;
using FENVITEC.FieldModel.Settings;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Diagram;
using PRIRORA.Common.Utils.Extensions;
using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace FENVITEC.Engine3D.Viewer
{
    public class WellStructureOptionTree : OptionTreeBase
    {
        #region Constants
        /// <summary>
        /// Captions of the four group nodes created under the root in PopulateWellStructure.
        /// </summary>
        private const string pipeNodeText = "Pipes";
        private const string tubeNodeText = "Tubes";
        private const string perforationNodeText = "Perforations";
        private const string hardwareNodeText = "Equipment";
        /// <summary>
        /// A WinForms menu item whose text is "-" is drawn as a separator line, so adding this
        /// string splits the context menu into sections.
        /// </summary>
        private const string separatorText = "-";

        /// <summary>
        /// Cell positions inside a plot data node: cell 0 is the node's own text, and
        /// AddPlotNodeCells appends Data, Label and Legend in this order. These values must also
        /// equal the column indices that SetupColumns produces.
        /// </summary>
        private const int dataCellIndex = 1;
        private const int labelCellIndex = 2;
        private const int legendCellIndex = 3;
        #endregion



        /// <summary>
        /// Builds the columns before the header menu and wires the check, right-click and dispose
        /// handlers; the tree stays empty until PopulateWellStructure is called.
        /// </summary>
        internal WellStructureOptionTree() : base()
        {
            // Setup columns
            this.SetupColumns();

            // Init column header menu items
            this.InitColumnHeaderMenuItems();

            // after check handler for cell checkbox status changed
            this.AfterCheck += new AdvTreeCellEventHandler(this.WellStructureOptionTree_AfterCheck);

            // mouse up handler to allow user to display menu options
            this.MouseUp += new MouseEventHandler(this.WellStructureOptionTree_MouseUp);

            // on dispose, unsubscribe to model changed events
            this.Disposed += new EventHandler(this.WellStructureOptionTree_Disposed);

        }

        #region Private Node Variables
        /// <summary>
        /// Root node named after the diagram; AfterCheck ignores it and AddNodeMenuItems gives it
        /// the "data for all items" menu.
        /// </summary>
        private Node structureBaseNode;
        /// <summary>
        /// Maps each element type to its group node. The bulk show, hide, toggle and legend
        /// operations walk the tree through this map, so they do nothing until
        /// PopulateWellStructure fills it.
        /// </summary>
        private Dictionary<WellDiagramElementType, Node> elementTypeNodes = new Dictionary<WellDiagramElementType, Node>();
        /// <summary>
        /// The four group nodes are created once per PopulateWellStructure call;
        /// RepopulateWellStructure only clears and refills their children, so these references and
        /// the map entries stay valid.
        /// </summary>
        private WellStructureElementTypeNode pipeGroupNode;
        private WellStructureElementTypeNode tubeGroupNode;
        private WellStructureElementTypeNode perforationGroupNode;
        private WellStructureElementTypeNode hardwareGroupNode;
        #endregion

        #region Internal Node and Model Accessors
        /// <summary>
        /// Null until PopulateWellStructure has found a well with a diagram.
        /// </summary>
        internal WellStructureElementTypeNode PipeGroupNode
        {
            get { return this.pipeGroupNode; }
        }

        internal WellStructureElementTypeNode TubeGroupNode
        {
            get { return this.tubeGroupNode; }
        }

        internal WellStructureElementTypeNode PerforationGroupNode
        {
            get { return this.perforationGroupNode; }
        }

        internal WellStructureElementTypeNode HardwareGroupNode
        {
            get { return this.hardwareGroupNode; }
        }
        #endregion

        private void SetupColumns()
        {
            // data column
            ColumnHeader columnData = new ColumnHeader()
            {
                Name = "columnHeaderData",
                SortingEnabled = false,
                Text = "Data"
            };
            // All three checkbox columns have the same fixed narrow width; the Item column
            // stretches to take the remaining space.
            columnData.Width.Absolute = 40;
            // Each checkbox header forwards left clicks to ColumnHeader_MouseUp, which finds the
            // clicked column by its X position.
            columnData.MouseUp += new MouseEventHandler(ColumnHeader_MouseUp);

            // label column
            ColumnHeader columnLabels = new ColumnHeader()
            {
                Name = "columnHeaderLabels",
                SortingEnabled = false,
                Text = "Label"
            };
            columnLabels.Width.Absolute = 40;
            columnLabels.MouseUp += new MouseEventHandler(ColumnHeader_MouseUp);

            // Legend column
            ColumnHeader columnLegend = new ColumnHeader()
            {
                Name = "columnHeaderLegend",
                SortingEnabled = false,
                Text = "Legend"
            };
            columnLegend.Width.Absolute = 40;
            columnLegend.MouseUp += new MouseEventHandler(ColumnHeader_MouseUp);

            // Stretched column for everything else
            ColumnHeader columnItem = new ColumnHeader()
            {
                Name = "columnHeaderItem",
                SortingEnabled = false,
                Text = "Item",
                StretchToFill = true
            };

            // Add columns
            this.Columns.Add(columnItem);
            // The Item column is added first, so Data, Label and Legend land at indices 1, 2 and
            // 3. This must stay in step with dataCellIndex, labelCellIndex and legendCellIndex,
            // because ColumnHeader_MouseUp switches on the column index using those constants.
            this.Columns.Add(columnData);
            this.Columns.Add(columnLabels);
            this.Columns.Add(columnLegend);
        }

        /// <summary>
        /// Wraps the legend visibility command for one element and one plot data type; passing
        /// false removes that legend entry from the diagram.
        /// </summary>
        private void UpdateLegendItem(bool switchOnLegendItem, ICylindricalNode cylindricalNode, WellDiagramPlotDataType plotDataType)
        {
            // Create the command
            WellDiagramCylindricalNodeCommandSource commandSource = new WellDiagramCylindricalNodeCommandSource()
            {
                CylindricalNode = cylindricalNode,
                WellDiagramPlotDataType = plotDataType,
                CommandParameter = switchOnLegendItem
            };

            // Execute the command
            ViewCommands.SetWellDiagramElementLegendVisible.Execute(commandSource);
        }

        /// <summary>
        /// Makes the Data checkboxes behave like radio buttons within a group. Every other data
        /// node under the same element with the same GroupId loses its Data check, and its Label
        /// and Legend cells are disabled. Siblings with a different GroupId are left alone, so one
        /// data type per group can be plotted at a time.
        /// </summary>
        private void UncheckSiblingsData(WellStructureElementDataTypeNode node)
        {
            // The parent is the element node, so the siblings are the other plot data types of the
            // same pipe or tube.
            foreach (Node sibling in node.Parent.Nodes)
            {
                WellStructureElementDataTypeNode siblingDataNode = sibling as WellStructureElementDataTypeNode;
                if ((sibling != node) && (siblingDataNode != null) &&
                    (siblingDataNode.GroupId == node.GroupId))
                {
                    sibling.Cells[dataCellIndex].Checked = false;
                    SetPlotCellsState(sibling, false);
                }
            }
        }

        /// <summary>
        /// Enables or disables the Label and Legend cells of a data node, then resends that node's
        /// legend state. Each cell is touched only if it exists, which the Cells.Count guards
        /// check.
        /// </summary>
        private void SetPlotCellsState(Node node, bool enabled)
        {
            if (node.Cells.Count > labelCellIndex)
            {
                node.Cells[labelCellIndex].Enabled = enabled;
            }

            if (node.Cells.Count > legendCellIndex)
            {
                node.Cells[legendCellIndex].Enabled = enabled;

                // Only nodes that carry a cylindrical element issue a legend command; for those,
                // the node is treated as a WellStructureElementDataTypeNode to read its plot type.
                ICylindricalNode cylindrical = node.DataKey as ICylindricalNode;
                if (cylindrical != null)
                {
                    bool displayLegendItem = node.Cells[legendCellIndex].Checked;
                    // A disabled node's legend is hidden, but its checkbox keeps its checked
                    // state. For example, unchecking Data sends false here, and checking Data
                    // again sends true if Legend was still ticked.
                    if (!enabled)
                    {
                        displayLegendItem = false;
                    }
                    
                    WellDiagramCylindricalNodeCommandSource commandSource = new WellDiagramCylindricalNodeCommandSource()
                    {
                        CylindricalNode = cylindrical,
                        WellDiagramPlotDataType = ((WellStructureElementDataTypeNode) node).PlotDataType,
                        CommandParameter = displayLegendItem
                    };

                    ViewCommands.SetWellDiagramElementLegendVisible.Execute(commandSource);
                }
            }
        }

        /// <summary>
        /// Finds the column under a horizontal position by testing each header's bounds at y = 0,
        /// so only X matters. Returns -1 when the position falls outside every column;
        /// ColumnHeader_MouseUp then ignores the click.
        /// </summary>
        private int GetColumnIndexFromX(int x)
        {
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (Columns[i].Bounds.Contains(new Point(x, 0)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds the right-click menu for a node by recursing up to its ancestors first, so
        /// broader actions come before narrower ones. For a pipe data node the menu is: the root's
        /// "data for all items" items, a separator, the "data for all Pipes" items, then a
        /// separator and a "plot options..." entry if the data is a curve. The menu is created on
        /// first use, and the return value tells the caller whether there is anything to show.
        /// </summary>
        private bool AddNodeMenuItems(ref ContextMenu menu, Node node)
        {
            if (menu == null)
            {
                menu = new ContextMenu();
            }

            // Element nodes add only their parent's items; data nodes also get the plot options
            // entry.
            if ((node is WellStructureElementDataTypeNode) || (node is WellStructureElementNode))
            {
                this.AddNodeMenuItems(ref menu, node.Parent);
                WellStructureElementDataTypeNode elementDataNode = node as WellStructureElementDataTypeNode;
                // Only curve data has an X array index to choose; point values get no plot options
                // entry.
                if ((elementDataNode != null) && (elementDataNode.PlotDataExtent == WellDiagramPlotDataExtent.Curve))
                {
                    menu.MenuItems.Add(WellStructureOptionTree.separatorText);
                    string itemTitle = string.Format("{0} plot options...", WellDiagramPlotUtils.GetPlotDataTypeDescription(elementDataNode.PlotDataType));
                    menu.MenuItems.Add(new WellStructureMenuItem(itemTitle, elementDataNode, elementDataNode.PlotDataType, elementDataNode.ElementType, WellStructureMenuItem.MenuAction.SetXIndex, ContextMenuItem_Click));
                }
            }
            else if (node is WellStructureElementTypeNode)
            {
                WellStructureElementTypeNode elementTypeNode = node as WellStructureElementTypeNode;
                // The Perforations group adds no items and does not recurse to the root, so
                // right-clicking it yields no menu.
                if (elementTypeNode.ElementType != WellDiagramElementType.Perforation)
                {
                    this.AddNodeMenuItems(ref menu, node.Parent);
                    WellDiagramElementType elementType = (node as WellStructureElementTypeNode).ElementType;
                    this.AddNodeMenuItems(menu, node, string.Format("data for all {0}", node.Text), elementType);
                }
            }
            else if (node == structureBaseNode)
            {
                // The root passes no element type, so its items act on every group rather than one
                // type.
                this.AddNodeMenuItems(menu, node, "data for all items");
            }

            return (menu.MenuItems.Count > 0);
        }

        /// <summary>
        /// Adds one Hide item and one Show item per plot data type found anywhere under the node.
        /// The node's caption is reused in every item text, and the action is chosen by whether an
        /// element type was given: none means all groups, otherwise only that type.
        /// </summary>
        private void AddNodeMenuItems(ContextMenu menu, Node node, string partCaption, WellDiagramElementType elementType = WellDiagramElementType.None)
        {
            // Separates this block from items already added by an ancestor.
            if (menu.MenuItems.Count > 0) { menu.MenuItems.Add(WellStructureOptionTree.separatorText); }

            //gather available data types
            WellDiagramPlotDataType plotDataTypes = GetNodePlotDataTypes(node);

            // add an item for each filtered data type
            WellDiagramPlotDataType[] plotDataTypeList = (WellDiagramPlotDataType[])Enum.GetValues(typeof(WellDiagramPlotDataType));
            // Enum values are tested against the OR-ed set gathered from the subtree. For example,
            // if the subtree holds types A and B, a value passes only when all of its bits are
            // among A|B.
            foreach (WellDiagramPlotDataType dataType in plotDataTypeList)
            {
                // include filtered data types that are available in this node
                if ((plotDataTypes & dataType) != dataType) continue;

                // set item text and action based on data
                string itemTitle;
                WellStructureMenuItem.MenuAction menuAction;

                // None produces the Hide item; every other passing value produces a Show item.
                if (dataType == WellDiagramPlotDataType.None)
                {
                    itemTitle = string.Format("Hide {0}", partCaption);
                    menuAction = (elementType == WellDiagramElementType.None) ? WellStructureMenuItem.MenuAction.HidePlotDataForAllElements : WellStructureMenuItem.MenuAction.HidePlotDataForElementType;
                }
                else
                {
                    itemTitle = string.Format("Show {0} {1}", WellDiagramPlotUtils.GetPlotDataTypeDescription(dataType), partCaption);
                    menuAction = (elementType == WellDiagramElementType.None) ? WellStructureMenuItem.MenuAction.ShowPlotDataForAllElements : WellStructureMenuItem.MenuAction.ShowPlotDataForElementType;
                }

                // add a menu item for the node
                menu.MenuItems.Add(new WellStructureMenuItem(itemTitle, node, dataType, elementType, menuAction, ContextMenuItem_Click));
            }
        }

        /// <summary>
        /// Central dispatcher for every WellStructureMenuItem, whether it comes from a node's
        /// context menu or from the Data column header menu; the item carries its action, element
        /// type, plot type and node.
        /// </summary>
        private void ContextMenuItem_Click(object sender, EventArgs e)
        {
            // if the sender is not a structure menu item, exit
            if (!(sender is WellStructureMenuItem)) return;

            WellStructureMenuItem structureMenu = sender as WellStructureMenuItem;
            switch(structureMenu.Action)
            {
                case WellStructureMenuItem.MenuAction.HidePlotDataForAllElements:
                    this.HideAllPlotData();
                    break;

                case WellStructureMenuItem.MenuAction.HidePlotDataForElementType:
                    this.HideElementTypePlotData(structureMenu.ElementType);
                    break;

                case WellStructureMenuItem.MenuAction.ShowPlotDataForAllElements:
                    this.ShowAllPlotData(structureMenu.PlotDataType);
                    break;

                case WellStructureMenuItem.MenuAction.ShowPlotDataForElementType:
                    this.ShowElementTypePlotData(structureMenu.ElementType, structureMenu.PlotDataType);
                    break;

                case WellStructureMenuItem.MenuAction.ToggleLabels:
                    // Label and legend toggles reuse the column index constants to pick which cell
                    // to flip on every data node.
                    this.ToggleCheckboxes(WellStructureOptionTree.labelCellIndex);
                    break;

                case WellStructureMenuItem.MenuAction.ToggleLegendItems:
                    this.ToggleCheckboxes(WellStructureOptionTree.legendCellIndex);
                    break;

                case WellStructureMenuItem.MenuAction.SetXIndex:
                    this.SelectPlotXIndex(structureMenu.Node, structureMenu.ElementType, structureMenu.PlotDataType);
                    break;
            }
        }

        /// <summary>
        /// Flips a whole column of checkboxes together. For example, states [true, false, true]
        /// contain false, so every enabled cell becomes checked; [true, true] becomes all
        /// unchecked. With no enabled cells the list is empty and nothing changes.
        /// </summary>
        private void ToggleCheckboxes(int columnIndex)
        {
            // get all currently checked columns
            List<bool> checkStates = this.GetCheckboxStates(columnIndex);

            // Desired state is to check all if any of the nodes are unchecked, in which case
            // any unchecked node becomes checked, and any already checked node remains checked.
            // If all nodes are already checked, desired state is that all nodes become
            // unchecked.
            bool desiredState = checkStates.Contains(false);

            this.SetCheckboxStates(columnIndex, desiredState);
        }

        /// <summary>
        /// Collects the checked state of one cell column over every data node (type, then element,
        /// then data). Disabled cells are skipped, which leaves only nodes whose Data is checked,
        /// because SetPlotCellsState disables Label and Legend otherwise.
        /// </summary>
        private List<bool> GetCheckboxStates(int columnIndex)
        {
            List<bool> checkStates = new List<bool>();

            foreach (Node typeNode in this.elementTypeNodes.Values)
            {
                foreach (Node elementNode in typeNode.Nodes)
                {
                    foreach (Node node in elementNode.Nodes)
                    {
                        // skip nodes with a disabled or missing column
                        if (node.Cells.Count <= columnIndex || !node.Cells[columnIndex].Enabled) continue;

                        // add the checked state to the list
                        checkStates.Add(node.Cells[columnIndex].Checked);
                    }
                }
            }

            return checkStates;
        }

        /// <summary>
        /// Writes the chosen state into the same set of cells that GetCheckboxStates read, skipping
        /// missing and disabled cells so that the two walks stay aligned.
        /// </summary>
        private void SetCheckboxStates(int columnIndex, bool desiredState)
        {
            foreach (Node typeNode in this.elementTypeNodes.Values)
            {
                foreach (Node elementNode in typeNode.Nodes)
                {
                    foreach (Node node in elementNode.Nodes)
                    {
                        // skip nodes with a disabled or missing column
                        if (node.Cells.Count <= columnIndex || !node.Cells[columnIndex].Enabled) continue;

                        // update the node check state
                        node.Cells[columnIndex].Checked = desiredState;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick which X array position of a curve is plotted. Point-value nodes and
        /// nodes without a cylindrical element are ignored.
        /// </summary>
        private void SelectPlotXIndex(Node node, WellDiagramElementType elementType, WellDiagramPlotDataType plotDataType)
        {
            // verify the node is an element data node
            WellStructureElementDataTypeNode dataNode = node as WellStructureElementDataTypeNode;
            if ((dataNode == null) || (dataNode.PlotDataExtent == WellDiagramPlotDataExtent.PointValue)) { return; }

            // get cylindrical node from data node
            ICylindricalNode cylindricalNode = node.DataKey as ICylindricalNode;
            if (cylindricalNode == null) { return; }

            // get current max index for the plot data
            string curveName;
            int curveLength;
            // The curve length bounds the choices offered by the index dialog, and the curve name
            // is needed to rebuild the caption.
            cylindricalNode.GetPlotCurveInfo(plotDataType, out curveName, out curveLength);

            // display plot XArray index selection form and set values if accepted
            int xArrayIndex = dataNode.PlotXArrayIndex;
            string plotDataTypeDescription = WellDiagramPlotUtils.GetPlotDataTypeDescription(plotDataType);
            // The dialog receives the current index by reference; the index is stored only when
            // the user confirms with OK.
            if (PlotDataIndexForm.ShowDialog(this, plotDataTypeDescription, curveLength, ref xArrayIndex) == DialogResult.OK)
            {
                dataNode.PlotXArrayIndex = xArrayIndex;
                // The caption is rebuilt with the new index. For example, choosing 3 turns "Desc,
                // curve" into "Desc, curve [3]".
                dataNode.Text = this.GetDataTypeNodeCaption(plotDataType, curveName, xArrayIndex);

                // if the node's element plot data type is being updated,
                // update the diagram's element setting with the new index
                if (plotDataType == cylindricalNode.CurrentPlotDataType)
                {
                    WellDiagramElementPlotSettingsCommandSource commandSource = new WellDiagramElementPlotSettingsCommandSource()
                    {
                        Element = dataNode.Element,
                        PlotType = dataNode.PlotDataType,
                        PlotDataXArrayIndex = dataNode.PlotXArrayIndex,
                        DataLabelVisible = node.Cells[labelCellIndex].Checked,
                        PlotTypeVisible = node.Cells[dataCellIndex].Checked,
                        DataLegendVisible = node.Cells[legendCellIndex].Checked
                    };

                    ViewCommands.SetWellDiagramElementPlotSettings.Execute(commandSource);
                }
            }
        }

        /// <summary>
        /// Clears every legend entry, then sends an explicit on or off for each data node. Only
        /// nodes whose Legend cell is both checked and enabled end up shown, so the diagram matches
        /// the rebuilt tree.
        /// </summary>
        private void RefreshLegendItems()
        {
            // clear out all legend items
            ViewCommands.ClearLegendItems.Execute();

            // revisit all data nodes that have a legend and cell check condiiton,
            // and add a legend item for each
            foreach (Node typeNode in this.elementTypeNodes.Values)
            {
                foreach (Node elementNode in typeNode.Nodes)
                {
                    foreach (WellStructureElementDataTypeNode dataNode in elementNode.Nodes)
                    {
                        bool displayLegendItem = ((dataNode.Cells[legendCellIndex].Checked) && (dataNode.Cells[legendCellIndex].Enabled));
                        this.UpdateLegendItem(displayLegendItem, dataNode.DataKey as ICylindricalNode, dataNode.PlotDataType);
                    }
                }
            }
        }

        /// <summary>
        /// Menu shown when the Data column header is clicked; it is built once in the constructor.
        /// </summary>
        private ContextMenu dataColumnHeaderMenu;
        /// <summary>
        /// Adds one "All &lt;type&gt;" show item per plot data type except None, then a "Hide All"
        /// item. The items carry no node and no element type, so their actions go through
        /// ShowAllPlotData or HideAllPlotData across every group.
        /// </summary>
        private void InitColumnHeaderMenuItems()
        {
            this.dataColumnHeaderMenu = new ContextMenu();

            // add an item for each filtered display
            WellDiagramPlotDataType[] plotDataTypeList = (WellDiagramPlotDataType[])Enum.GetValues(typeof(WellDiagramPlotDataType));
            foreach (WellDiagramPlotDataType dataType in plotDataTypeList)
            {
                if (dataType == WellDiagramPlotDataType.None) continue;

                // add a menu item for the node
                this.dataColumnHeaderMenu.MenuItems.Add(new WellStructureMenuItem("All " + WellDiagramPlotUtils.GetPlotDataTypeDescription(dataType), null, dataType, WellStructureMenuItem.MenuAction.ShowPlotDataForAllElements, this.ContextMenuItem_Click));
            }
            this.dataColumnHeaderMenu.MenuItems.Add(new WellStructureMenuItem("Hide All", null, WellDiagramPlotDataType.None, WellStructureMenuItem.MenuAction.HidePlotDataForAllElements, this.ContextMenuItem_Click));
        }

        /// <summary>
        /// Walks the group keys registered by PopulateWellStructure; before that the map is empty
        /// and this does nothing.
        /// </summary>
        private void HideAllPlotData()
        {
            foreach (WellDiagramElementType elementType in this.elementTypeNodes.Keys)
            {
                this.HideElementTypePlotData(elementType);
            }
        }

        /// <summary>
        /// Unchecks the Data cell of every data node under one group. The type must already be in
        /// elementTypeNodes, because the dictionary indexer throws for a missing key.
        /// </summary>
        private void HideElementTypePlotData(WellDiagramElementType elementType)
        {
            Node typeNode = this.elementTypeNodes[elementType];
            foreach (Node elementNode in typeNode.Nodes)
            {
                foreach (Node dataNode in elementNode.Nodes)
                {
                    // Only cells that are currently checked are written, so unchecked ones see no
                    // change.
                    if (dataNode.Cells.Count > dataCellIndex && dataNode.Cells[dataCellIndex].Checked)
                    {
                        dataNode.Cells[dataCellIndex].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Applies ShowElementTypePlotData to every registered group.
        /// </summary>
        private void ShowAllPlotData(WellDiagramPlotDataType dataType)
        {
            foreach (WellDiagramElementType elementType in this.elementTypeNodes.Keys)
            {
                this.ShowElementTypePlotData(elementType, dataType);
            }
        }

        /// <summary>
        /// Checks the Data cell of the matching data type on every element of one group.
        /// Perforation and Equipment groups have no element children here, so nothing happens for
        /// them.
        /// </summary>
        private void ShowElementTypePlotData(WellDiagramElementType elementType, WellDiagramPlotDataType dataType)
        {
            Node typeNode = this.elementTypeNodes[elementType];
            foreach (Node elementNode in typeNode.Nodes)
            {
                foreach (Node node in elementNode.Nodes)
                {
                    WellStructureElementDataTypeNode dataNode = node as WellStructureElementDataTypeNode;
                    // Already-checked cells are skipped, so only real changes are made.
                    if ((dataNode.PlotDataType == dataType) && (node.Cells.Count > dataCellIndex) && (!node.Cells[dataCellIndex].Checked))
                    {
                        node.Cells[dataCellIndex].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Recursively ORs together the plot data types of a node and all its descendants. For the
        /// root this is every type present in the whole tree; for a data node it is just its own
        /// type. The result feeds the menu filter in AddNodeMenuItems.
        /// </summary>
        private WellDiagramPlotDataType GetNodePlotDataTypes(Node node)
        {
            WellDiagramPlotDataType dataTypes = WellDiagramPlotDataType.None;

            // gather  types for all of this node's children
            foreach (Node subNode in node.Nodes)
            {
                dataTypes |= GetNodePlotDataTypes(subNode);
            }

            // add this node's data type
            if (node is WellStructureElementDataTypeNode)
            {
                dataTypes |= (node as WellStructureElementDataTypeNode).PlotDataType;
            }

            return dataTypes;
        }

        #region Display Methods

        /// <summary>
        /// Populate well structure tree with well diagram data.
        /// </summary>
        internal void PopulateWellStructure(IFieldModel model, WellDiagramDisplaySettings displaySettings)
        {
            // SettingOptions makes AfterCheck ignore the checks set while building. BeginUpdate
            // holds back repainting, and the finally block restores both even if building fails.
            this.SettingOptions = true;
            this.BeginUpdate();

            try
            {
                // set values and clear nodes
                this.wellDiagramDisplaySettings = displaySettings;
                // The whole tree and the type map are cleared before rebuilding, so calling this
                // again replaces the previous content.
                this.Nodes.Clear();
                this.elementTypeNodes.Clear();

                // Currently only support 1 well in the diagram
                foreach (FENVITEC.FieldModel.Model.IWellModel well in model.Wells)
                {
                    // Wells without a diagram are skipped; the loop stops at the first well that
                    // has one.
                    IWellDiagramModel diagramModel = well.WellDiagram;
                    if (diagramModel != null)
                    {
                        // Create structure base node with the diagram name
                        this.structureBaseNode = new Node(diagramModel.Name);
                        this.Nodes.Add(this.structureBaseNode);

                        // Create pipe group node and populate children pipe nodes
                        this.pipeGroupNode = new WellStructureElementTypeNode(WellStructureOptionTree.pipeNodeText, WellDiagramElementType.Pipe, true, true);
                        this.structureBaseNode.Nodes.Add(this.pipeGroupNode);
                        // Each group is registered in elementTypeNodes before its children are
                        // added, so the bulk operations can find it by type.
                        this.elementTypeNodes.Add(WellDiagramElementType.Pipe, this.pipeGroupNode);
                        PopulatePipeNodes(diagramModel, displaySettings);

                        // Create tube group node and populate children tube nodes
                        this.tubeGroupNode = new WellStructureElementTypeNode(WellStructureOptionTree.tubeNodeText, WellDiagramElementType.Tube, true, true);
                        this.structureBaseNode.Nodes.Add(this.tubeGroupNode);
                        this.elementTypeNodes.Add(WellDiagramElementType.Tube, this.tubeGroupNode);
                        PopulateTubeNodes(diagramModel, displaySettings);

                        // Create perforation group node and populate children perforation nodes
                        this.perforationGroupNode = new WellStructureElementTypeNode(WellStructureOptionTree.perforationNodeText, WellDiagramElementType.Perforation, true, true);
                        this.structureBaseNode.Nodes.Add(this.perforationGroupNode);
                        this.elementTypeNodes.Add(WellDiagramElementType.Perforation, this.perforationGroupNode);
                        PopulatePerforationNodes(diagramModel, displaySettings);

                        // Create hardware group node and populate children hardware nodes
                        this.hardwareGroupNode = new WellStructureElementTypeNode(WellStructureOptionTree.hardwareNodeText, WellDiagramElementType.Hardware, true, true);
                        this.structureBaseNode.Nodes.Add(this.hardwareGroupNode);
                        this.elementTypeNodes.Add(WellDiagramElementType.Hardware, this.hardwareGroupNode);
                        PopulateHardwareNodes(diagramModel, displaySettings);

                        // Handle diagram model changes and record the diagram model
                        diagramModel.Updated += new EventHandler<ModelNodeUpdatedEventArgs>(this.diagramModel_Updated);
                        // The model is recorded so that diagramModel_Updated can ignore updates
                        // from other senders and RepopulateWellStructure can rebuild from it.
                        this.wellDiagramModel = diagramModel;

                        // Exit foreach loop - we only support one well and diagram 
                        break;
                    }
                }

                // Expand top level nodes
                if (this.structureBaseNode != null)
                {
                    // The root and every group node are expanded, so elements are visible without
                    // manual expansion.
                    this.structureBaseNode.Expand();
                }
                foreach (Node node in this.elementTypeNodes.Values)
                {
                    node.Expand();
                }

            }
            finally
            {
                this.SettingOptions = false;
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the Pipes group check from the type-visibility setting, then adds one element node
        /// per pipe with its own visibility check and plot data children. Each child node is fully
        /// built before it is attached to the group.
        /// </summary>
        private void PopulatePipeNodes(IWellDiagramModel diagramModel, WellDiagramDisplaySettings displaySettings)
        {
            // check element type node
            this.pipeGroupNode.Checked = displaySettings.GetElementTypeVisibleValue(WellDiagramElementType.Pipe);

            // add a node for each pipe
            foreach (FENVITEC.FieldModel.Model.IPipeModel pipe in diagramModel.Pipes)
            {
                // Create node
                WellStructureElementNode node = new WellStructureElementNode(this.GetCylindricalNodeText(pipe), WellDiagramElementType.Pipe, pipe, true);

                // check node based on settings
                node.Checked = displaySettings.GetElementVisibleValue(node.Element);

                // Create subnodes for any plot data this enabled node has
                WellDiagramElementPlotSettings plot = displaySettings.GetElementPlotSettings(node.Element);
                // The element's stored plot settings decide which data child starts checked and
                // which Label and Legend cells are enabled.
                this.AddPlotSubNodes(node, pipe, WellDiagramElementType.Pipe, plot);

                this.pipeGroupNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Same steps as PopulatePipeNodes, applied to the diagram's tubes under the Tubes group.
        /// </summary>
        private void PopulateTubeNodes(IWellDiagramModel diagramModel, WellDiagramDisplaySettings displaySettings)
        {
            // check element type node
            this.tubeGroupNode.Checked = displaySettings.GetElementTypeVisibleValue(WellDiagramElementType.Tube);

            // add a node for each tube
            foreach (FENVITEC.FieldModel.Model.ITubeModel tube in diagramModel.Tubes)
            {
                // Create node
                WellStructureElementNode node = new WellStructureElementNode(this.GetCylindricalNodeText(tube), WellDiagramElementType.Tube, tube, true);

                // check node based on settings
                node.Checked = displaySettings.GetElementVisibleValue(node.Element);

                // Create subnodes for any plot data this enabled node has
                WellDiagramElementPlotSettings plot = displaySettings.GetElementPlotSettings(node.Element);
                this.AddPlotSubNodes(node, tube, WellDiagramElementType.Tube, plot);

                this.tubeGroupNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Perforations get only their group check from settings; no element nodes are added, so
        /// this group has no children.
        /// </summary>
        private void PopulatePerforationNodes(IWellDiagramModel diagramModel, WellDiagramDisplaySettings displaySettings)
        {
            this.perforationGroupNode.Checked = displaySettings.GetElementTypeVisibleValue(WellDiagramElementType.Perforation);
        }

        /// <summary>
        /// Equipment is treated like perforations: only the group check is set and no children are
        /// added.
        /// </summary>
        private void PopulateHardwareNodes(IWellDiagramModel diagramModel, WellDiagramDisplaySettings displaySettings)
        {
            this.hardwareGroupNode.Checked = displaySettings.GetElementTypeVisibleValue(WellDiagramElementType.Hardware);
        }

        /// <summary>
        /// Element caption: the display dimensions, a space, then the name.
        /// </summary>
        private string GetCylindricalNodeText(ICylindricalNode cylindrical)
        {
            return cylindrical.DisplayDimensions + " " + cylindrical.Name;
        }

        /// <summary>
        /// Adds one data node per plot data type the element stores. None and types missing from
        /// AvailablePlotDataTypes are skipped. Every data node of the element starts with the same
        /// X array index taken from the element's settings.
        /// </summary>
        private void AddPlotSubNodes(WellStructureElementNode node, ICylindricalNode cylindrical,
                                        WellDiagramElementType cylindricalType, WellDiagramElementPlotSettings plotSettings)
        {
            // add a node for each data item (exception:  no data item)
            WellDiagramPlotDataType[] plotDataTypeList = (WellDiagramPlotDataType[])Enum.GetValues(typeof(WellDiagramPlotDataType));
            foreach (WellDiagramPlotDataType dataType in plotDataTypeList)
            {
                // filter "none" and data not stored by the cylindrical node
                if ((dataType == WellDiagramPlotDataType.None) ||
                    ((cylindrical.AvailablePlotDataTypes & dataType) != dataType)) continue;

                // add nodes for any real data values
                PlotDataTypeAttribute dataTypeAttribute = dataType.GetAttributeOfType<PlotDataTypeAttribute>();

                string curveName;
                int xArrayIndex = plotSettings.ElementPlotDataXArrayIndexValue;
                int curveLength;
                cylindrical.GetPlotCurveInfo(dataType, out curveName, out curveLength);

                string dataNodeText = this.GetDataTypeNodeCaption(dataType, curveName, xArrayIndex);
                // A type without an extent entry is treated as a point value, so it gets no plot
                // options menu entry and cannot have its X index chosen.
                WellDiagramPlotDataExtent plotExtent = cylindrical.PlotDataExtents.ContainsKey(dataType) ?
                                                        cylindrical.PlotDataExtents[dataType] : WellDiagramPlotDataExtent.PointValue;

                WellStructureElementDataTypeNode dataNode = new WellStructureElementDataTypeNode(dataNodeText,
                                                                                                 cylindricalType,
                                                                                                 cylindrical, dataType, plotExtent, xArrayIndex,
                                                                                                 dataTypeAttribute.GroupId);

                // Add plot attributes cells
                this.AddPlotNodeCells(dataNode, dataType, plotSettings);

                // Add sub-node
                node.Nodes.Add(dataNode);
            }
        }

        /// <summary>
        /// Builds "&lt;description&gt;, &lt;curve&gt;" and appends " [index]" only for an index
        /// above zero. For example, index 0 gives "Desc, curve" and index 2 gives "Desc, curve
        /// [2]".
        /// </summary>
        private string GetDataTypeNodeCaption(WellDiagramPlotDataType dataType, string curveName, int xArrayIndex)
        {
            string caption = string.Format("{0}, {1}", WellDiagramPlotUtils.GetPlotDataTypeDescription(dataType), curveName);
            if (xArrayIndex > 0) { caption += string.Format(" [{0}]", xArrayIndex); }

            return caption;
        }

        /// <summary>
        /// Appends the Data, Label and Legend cells in index order. For example, with current type
        /// A, labels on and legend off: A's node gets Data checked, Label checked and enabled,
        /// Legend unchecked and enabled. Any other type B gets Data unchecked, and Label and Legend
        /// unchecked and disabled.
        /// </summary>
        private void AddPlotNodeCells(Node node, WellDiagramPlotDataType dataType, WellDiagramElementPlotSettings plotSettings)
        {
            bool currentPlotType = dataType == plotSettings.ElementPlotDataTypeValue;

            // Add Data checkbox.  This cell is always enabled and checked based on
            // whether this node is current plot type.
            this.AddPlotNodeCheckboxCell(node, currentPlotType, true);

            // Add data label checkbox.  This cell is enabled based on wheter 
            // this node is current plot type, and  checked if both this node is current plot
            // and its current label visibility is checked.
            this.AddPlotNodeCheckboxCell(node, (!plotSettings.ElementPlotDisplayLabelValue) ? false : currentPlotType, currentPlotType);

            // Add data legend checkbox.  This cell is enabled based on wheter 
            // this node is current plot type, and  checked if both this node is current plot
            // and its current legend visibility is checked.
            this.AddPlotNodeCheckboxCell(node, (!plotSettings.ElementPlotDisplayLegendValue) ? false : currentPlotType, currentPlotType);
        }

        /// <summary>
        /// Creates one checkbox cell. When enabled is not passed, the cell is disabled.
        /// </summary>
        private void AddPlotNodeCheckboxCell(Node node, bool isChecked, bool enabled = false)
        {
            CellCollection cells = node.Cells;

            Cell cell = new Cell();
            cell.CheckBoxVisible = true;
            cell.CheckBoxAlignment = eCellPartAlignment.CenterTop;
            cell.Checked = isChecked;
            cell.Enabled = enabled;

            cells.Add(cell);
        }

        /// <summary>
        /// Settings and model stored by PopulateWellStructure, so RepopulateWellStructure can
        /// rebuild without arguments.
        /// </summary>
        private WellDiagramDisplaySettings wellDiagramDisplaySettings;
        private IWellDiagramModel wellDiagramModel;
        /// <summary>
        /// Rebuilds the children of the four existing group nodes from the stored model and
        /// settings, keeping the group nodes themselves. Legend items are then reissued because the
        /// old data nodes are gone. It must not run before PopulateWellStructure, which creates the
        /// group nodes and subscribes the update handler that calls this.
        /// </summary>
        private void RepopulateWellStructure()
        {
            this.SettingOptions = true;
            this.BeginUpdate();

            try
            {
                // update pipes
                this.pipeGroupNode.Nodes.Clear();
                this.PopulatePipeNodes(this.wellDiagramModel, this.wellDiagramDisplaySettings);

                // update tubes
                this.tubeGroupNode.Nodes.Clear();
                this.PopulateTubeNodes(this.wellDiagramModel, this.wellDiagramDisplaySettings);

                // update perforations
                this.perforationGroupNode.Nodes.Clear();
                this.PopulatePerforationNodes(this.wellDiagramModel, this.wellDiagramDisplaySettings);

                // update hardware
                this.hardwareGroupNode.Nodes.Clear();
                this.PopulateHardwareNodes(this.wellDiagramModel, this.wellDiagramDisplaySettings);

                // update legend items
                this.RefreshLegendItems();

            }
            finally
            {
                this.EndUpdate();
                this.SettingOptions = false;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Turns a user's checkbox change into diagram commands, based on which kind of node owns
        /// the cell. Changes made while SettingOptions is true, or in the designer, are ignored so
        /// that building the tree sends no commands.
        /// </summary>
        private void WellStructureOptionTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            if (this.DesignMode || this.SettingOptions) { return; }

            Node node = e.Cell.Parent;

            // ignore the top-level structure node
            if (node == this.structureBaseNode) { return; }

            // update diagram based on the node and cell checked status
            if (node is WellStructureElementDataTypeNode)
            {
                // Figure out which cells indices are necessary to process.  Nodes may or may not support
                // all types of cells:  data, labels, legend items.
                WellStructureElementDataTypeNode elementDataNode = node as WellStructureElementDataTypeNode;

                // Each flag checks the cell count first, so a node with fewer cells cannot match a
                // missing index.
                bool isDataCell = node.Cells.Count > dataCellIndex && e.Cell == node.Cells[dataCellIndex];
                bool isLabelCell = node.Cells.Count > labelCellIndex && e.Cell == node.Cells[labelCellIndex];
                bool isLegendCell = node.Cells.Count > legendCellIndex && e.Cell == node.Cells[legendCellIndex];

                // Checking data means unchecking all siblings.  In any case, this node's cell check
                // status governs the other cell's enabled status.
                if (isDataCell)
                {
                    if (e.Cell.Checked)
                    {
                        this.UncheckSiblingsData(elementDataNode);
                    }

                    // Checking Data enables Label and Legend, and unchecking it disables them;
                    // this runs after the siblings are cleared so the new selection is the only
                    // enabled one in its group.
                    this.SetPlotCellsState(node, e.Cell.Checked);
                }

                // Issue an options changed notification
                WellDiagramElementPlotSettingsCommandSource commandSource = new WellDiagramElementPlotSettingsCommandSource()
                {
                    Element = elementDataNode.Element,
                    PlotType = elementDataNode.PlotDataType,
                    PlotDataXArrayIndex = elementDataNode.PlotXArrayIndex,
                    DataLabelVisible = node.Cells[labelCellIndex].Checked,
                    PlotTypeVisible = node.Cells[dataCellIndex].Checked,
                    DataLegendVisible = node.Cells[legendCellIndex].Checked
                };
                ViewCommands.SetWellDiagramElementPlotSettings.Execute(commandSource);

                // Handle legend changed changes.
                if (isLegendCell)
                {
                    bool displayLegendItem = e.Cell.Checked;
                    // A disabled Legend cell never shows a legend, whatever its checked state.
                    if (!e.Cell.Enabled)
                    {
                        displayLegendItem = false;
                    }

                    this.UpdateLegendItem(displayLegendItem, elementDataNode.DataKey as ICylindricalNode, elementDataNode.PlotDataType);
                }
            }
            else if (node is WellStructureElementNode)
            {
                // Create the command
                WellStructureElementNode elementNode = node as WellStructureElementNode;
                ICylindricalNode cylindrical = elementNode.DataKey as ICylindricalNode;
                WellDiagramElementCommandSource commandSource = new WellDiagramElementCommandSource()
                {
                    CommandParameter = node.Checked,
                    Element = new WellDiagramElement(elementNode.ElementType, cylindrical.Id),
                };

                // Execute the command
                ViewCommands.SetWellDiagramElementVisible.Execute(commandSource);

                // update legend items as required
                foreach (WellStructureElementDataTypeNode dataNode in elementNode.Nodes)
                {
                    bool displayLegendItem = ((e.Cell.Checked) && (dataNode.Cells[legendCellIndex].Checked) && (dataNode.Cells[legendCellIndex].Enabled));
                    this.UpdateLegendItem(displayLegendItem, cylindrical, dataNode.PlotDataType);
                }
            }
            else if (node is WellStructureElementTypeNode)
            {
                // Create the command
                WellStructureElementTypeNode elementTypeNode = node as WellStructureElementTypeNode;
                WellDiagramElementTypeCommandSource commandSource = new WellDiagramElementTypeCommandSource()
                {
                    CommandParameter = node.Checked,
                    ElementType = elementTypeNode.ElementType,
                };

                // Execute the command
                ViewCommands.SetWellDiagramElementTypeVisible.Execute(commandSource);
            }
        }

        /// <summary>
        /// On right mouse release, finds the node at the cursor's vertical position and shows the
        /// menu built for it, but only if AddNodeMenuItems produced at least one item.
        /// </summary>
        private void WellStructureOptionTree_MouseUp(object sender, MouseEventArgs e)
        {
            // Only respond to right mouse button events
            if (e.Button == MouseButtons.Right)
            {
                // Get the node at the mouse up location, if any
                Node node = this.GetNodeAt(e.Y);
                if (node != null)
                {
                    // Add and display the context menu.
                    ContextMenu contextMenu = null;
                    if (this.AddNodeMenuItems(ref contextMenu, node))
                    {
                        contextMenu.Show(this, new Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only for updates coming from the recorded diagram model.
        /// </summary>
        private void diagramModel_Updated(object sender, ModelNodeUpdatedEventArgs e)
        {
            if ((this.wellDiagramModel != null) && (sender == this.wellDiagramModel))
            {
                this.RepopulateWellStructure();
            }
        }

        /// <summary>
        /// Removes the Updated subscription added in PopulateWellStructure. A new delegate for the
        /// same method and target compares equal, so it removes the original.
        /// </summary>
        private void WellStructureOptionTree_Disposed(object sender, EventArgs e)
        {
            if (this.wellDiagramModel != null)
            {
                this.wellDiagramModel.Updated -= new EventHandler<ModelNodeUpdatedEventArgs>(this.diagramModel_Updated);
            }
        }

        /// <summary>
        /// Left clicks on column headers: Data opens the show/hide menu, while Label and Legend
        /// flip their whole column through ToggleCheckboxes. The Item column (index 0) and
        /// positions outside every column (-1) do nothing.
        /// </summary>
        private void ColumnHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int columnIndex = this.GetColumnIndexFromX(e.X);
                switch (columnIndex)
                {
                    case WellStructureOptionTree.dataCellIndex:
                        this.dataColumnHeaderMenu.Show(this, new Point(e.X, e.Y));
                        break;

                    case WellStructureOptionTree.labelCellIndex:
                        this.ToggleCheckboxes(WellStructureOptionTree.labelCellIndex);
                        break;

                    case WellStructureOptionTree.legendCellIndex:
                        this.ToggleCheckboxes(WellStructureOptionTree.legendCellIndex);
                        break;
                }
            }
        }
        #endregion
    }
}
