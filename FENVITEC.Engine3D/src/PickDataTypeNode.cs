/*
 * Checkable tree node for one pick data type, holding the name as its text, DataTypeName and
 * DataKey.
 */
using DevComponents.AdvTree;

namespace FENVITEC.Engine3D.Viewer
{
    internal class PickDataTypeNode : Node
    {
        internal string DataTypeName { get; set; }
        internal PickDataTypeNode(string pickDataTypeName)
            : base(pickDataTypeName)
        {
            DataTypeName = pickDataTypeName;
            // DataKey holds the same name so the node can be matched by it.
            this.DataKey = pickDataTypeName;
            this.CheckBoxVisible = true;
        }
    }
}
