/*
 * Option tree node for one well diagram element type, with its check box and its auto-checking of
 * children both optional.
 */
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.Engine3D.Viewer
{
    internal class WellStructureElementTypeNode : OptionTreeNode
    {
        internal WellDiagramElementType ElementType { get; set; }

        internal WellStructureElementTypeNode(string name, WellDiagramElementType elementType, bool showCheckBox = true, bool autoCheckChildren = true)
            : base(name, autoCheckChildren)
        {
            ElementType = elementType;
            // Shown by default; the element node passes its own setting and the data type node
            // passes false.
            this.CheckBoxVisible = showCheckBox;
        }
    }
}
