/*
 * Context menu item that carries the tree node, plot data type, element type and action it was
 * built for, so one shared click handler can read them back from the item.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine3D.Viewer
{
    public class WellStructureMenuItem : MenuItem
    {
        /// <summary>
        /// Which operation the shared click handler carries out for this item.
        /// </summary>
        public enum MenuAction { ShowPlotDataForElementType, HidePlotDataForElementType, ShowPlotDataForAllElements, HidePlotDataForAllElements, ToggleLabels, ToggleLegendItems, SetXIndex};

        internal Node Node { get; private set; }
        internal WellDiagramElementType ElementType { get; private set; }
        internal MenuAction Action { get; private set; }
        internal WellDiagramPlotDataType PlotDataType { get; private set; }

        internal WellStructureMenuItem(string caption, Node node, WellDiagramPlotDataType dataType, MenuAction action, EventHandler clickHandler)
        {
            Node = node;
            Text = caption;
            PlotDataType = dataType;
            Action = action;
            Click += clickHandler;
        }

        /// <summary>
        /// Extends the first constructor with an element type; items made with the first
        /// constructor keep the enum's default ElementType.
        /// </summary>
        internal WellStructureMenuItem(string caption, Node node, WellDiagramPlotDataType dataType, WellDiagramElementType elementType, MenuAction action, EventHandler clickHandler): this(caption, node, dataType, action, clickHandler)
        {
            ElementType = elementType;
        }
    }
}
