/*
 * Tree node for a named pick option, shown with a check box only when the pick type has that
 * option.
 */
using DevComponents.AdvTree;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;

namespace FENVITEC.Engine3D.Viewer
{
    internal class PickBoolOptionNode : Node
    {
        internal PickBoolOptionNode(string name, PickModelType pickType)
            : base(name)
        {
            this.Visible = PickUtils.HasBoolOption(pickType, name);
            // Hidden nodes keep their default check box setting.
            if (!this.Visible) { return; }

            this.CheckBoxVisible = true;

        }
    }
}
