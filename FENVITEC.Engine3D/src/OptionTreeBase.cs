/*
 * Tree control whose check boxes can drive their child nodes: before a node's first cell is
 * checked or unchecked, its children are all checked or all unchecked together. Nodes that are not
 * OptionTreeNode always get this behaviour, while OptionTreeNode can turn it off through
 * AutoCheckChildren. Code that sets check states itself can set SettingOptions to suppress it.
 */
using DevComponents.AdvTree;
using FENVITEC.Engine3D.Command;

namespace FENVITEC.Engine3D.Viewer
{
    public class OptionTreeBase : AdvTree
    {
        protected bool Initialised;
        protected bool SettingOptions;
        public View ViewCommands { get; set; }

        internal OptionTreeBase()
        {
            this.BeforeCheck += OptionTree_BeforeCheck;
        }

        private void OptionTree_BeforeCheck(object sender, AdvTreeCellBeforeCheckEventArgs e)
        {
            // While SettingOptions is true, check changes made by code pass through without
            // touching the children.
            if (SettingOptions) { return; }

            Node parentNode = e.Cell.Parent;
            // Only the node's first cell drives its children; checks in other cells are ignored.
            if (e.Cell != parentNode.Cells[0]) { return; }
            bool autoCheckChildrenNeeded = !(parentNode is OptionTreeNode) || (parentNode as OptionTreeNode).AutoCheckChildren;
            if (autoCheckChildrenNeeded && parentNode.HasChildNodes)
            {
                bool areAllChildNodesChecked = AreAllChildNodesChecked(parentNode);
                SetChildNodesCheckedState(parentNode, !areAllChildNodesChecked);
                // If the parent is checked but some children were not, the click would uncheck it;
                // cancelling keeps it checked to match the children just checked. Example: a
                // checked parent with one of three children unchecked ends with all three checked
                // and stays checked.
                if (parentNode.Checked && !areAllChildNodesChecked)
                {
                    e.Cancel = true;
                }
            }
        }

        private void SetChildNodesCheckedState(Node node, bool value)
        {
           foreach (Node nd in node.Nodes)
           {
               nd.Checked = value;
           }
        }

        private bool AreAllChildNodesChecked(Node node)
        {
            foreach (Node nd in node.Nodes)
            {
                if (!nd.Checked) { return false; }
            }
            return true;
        }

  }

    internal class OptionTreeNode : Node
    {
        public bool AutoCheckChildren { get; private set; }
        internal OptionTreeNode(string name, bool autoCheckChildren = true)
            : base(name)
        {
            AutoCheckChildren = autoCheckChildren;
        }
    }
}
