/*
 * Well structure tree nodes that carry a model object in DataKey and turn it into a
 * WellDiagramElement on request. The data type node also records which plot data, extent, X array
 * index and group it stands for, and never shows a check box.
 */
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine3D.Viewer
{
    internal class WellStructureElementNode : WellStructureElementTypeNode
    {
        internal WellDiagramElement Element
        {
            get
            {
                // When DataKey is not an ICylindricalNode, each read makes a new random Guid, so
                // two reads give elements with different ids.
                ICylindricalNode cylNode = this.DataKey as ICylindricalNode;
                System.Guid elementId = cylNode == null ? System.Guid.NewGuid() : cylNode.Id;
                return new WellDiagramElement(ElementType, elementId);
            }
        }

        /// <summary>
        /// Children are never checked along with this node, because autoCheckChildren is passed as
        /// false.
        /// </summary>
        internal WellStructureElementNode(string name, WellDiagramElementType elementType, object modelObject, bool showCheckBox = true)
            : base(name, elementType, showCheckBox, false)
        {
            this.DataKey = modelObject;
        }
    }

    internal class WellStructureElementDataTypeNode : WellStructureElementNode
    {
        internal WellDiagramPlotDataType PlotDataType { get; private set; }
        internal WellDiagramPlotDataExtent PlotDataExtent { get; private set; }
        internal int PlotXArrayIndex { get; set; }
        internal int GroupId { get; set; }

        internal WellStructureElementDataTypeNode(string name, WellDiagramElementType elementType, object modelObject, WellDiagramPlotDataType plotDataType, WellDiagramPlotDataExtent plotDataExtent, int plotXArrayIndex, int groupId)
            : base(name, elementType, modelObject, false)
        {
            PlotDataType = plotDataType;
            PlotDataExtent = plotDataExtent;
            PlotXArrayIndex = plotXArrayIndex;
            GroupId = groupId;
        }
    }
}
