/*
 * A check-box tree with two group nodes, filled on request. SetPickDisplayOptions lists pick
 * types, and SetPickDataTypeDisplayOptions lists data type names drawn from the model, with each
 * node checked from the display settings. Both go through SetOptions, which creates the group
 * once, replaces its children and sets SettingOptions while it works, so the AfterCheck handler
 * ignores checks made during filling. A check the user makes becomes a SetPickDataTypeVisible or
 * SetPickTypeVisible command carrying the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.AdvTree;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;
using FENVITEC.FieldModel.Settings;
using static FENVITEC.Engine3D.Command.View;

namespace FENVITEC.Engine3D.Viewer
{
    /// <summary>
    /// Pick display options: a check box for each pick type, and for each data type of the picks
    /// shown. Checking one sends the view its visibility.
    /// </summary>
    public class PickDisplayOptionTree : OptionTreeBase
    {
        private const string pickTypesText = "Pick Types";
        private const string dataTypesText = "Data Types";

        /// <summary>
        /// Null until the first matching Set call creates the group; later calls reuse the same
        /// node.
        /// </summary>
        private Node pickTypesNode;
        private Node dataTypesNode;

        internal PickDisplayOptionTree() : base()
        {
            this.AfterCheck += new AdvTreeCellEventHandler(this.PickDisplayOptionTree_AfterCheck);
        }

        /// <summary>
        /// One node for each data type name of the picks in the wellbores' current pick sets.
        /// </summary>
        internal void SetPickDataTypeDisplayOptions(IFieldModel model, PickDisplaySettings settings)
        {
            // Wells without a wellbore or current pick set are skipped, empty names dropped and
            // duplicates merged: picks named B, A, B and an empty name give nodes A and B, sorted
            // by the default string comparer.
            var dataTypeNames = model.Wells
                .Where(well => well.Wellbore != null && well.Wellbore.CurrentPickSet != null)
                .SelectMany(well => well.Wellbore.CurrentPickSet.Picks)
                .Select(pick => pick.DataTypeName)
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct()
                .OrderBy(name => name);

            SetOptions(ref dataTypesNode, dataTypesText, dataTypeNames.Select(name =>
            {
                Node node = new PickDataTypeNode(name);
                node.Checked = settings.GetDataTypeVisibleValue(name);
                return node;
            }));
        }

        /// <summary>
        /// One node for each type of pick.
        /// </summary>
        internal void SetPickDisplayOptions(PickDisplaySettings settings)
        {
            // Every enum value except Unknown; the value is kept as DataKey, which the check
            // handler uses to recognise these nodes.
            var pickTypes = ((PickModelType[])Enum.GetValues(typeof(PickModelType))).Where(type => type != PickModelType.Unknown);
            SetOptions(ref pickTypesNode, pickTypesText, pickTypes.Select(type =>
            {
                Node node = new Node(PickUtils.GetVisibleName(type)) { DataKey = type, CheckBoxVisible = true };
                node.Checked = settings.GetTypeVisibleValue(type);
                return node;
            }));
        }

        private void SetOptions(ref Node groupNode, string text, IEnumerable<Node> nodes)
        {
            this.SettingOptions = true;
            this.BeginUpdate();
            try
            {
                if (groupNode == null)
                {
                    groupNode = new OptionTreeNode(text) { CheckBoxVisible = true };
                    this.Nodes.Add(groupNode);
                }
                // The old children are dropped on each call, so repeated calls rebuild the list
                // rather than add to it.
                groupNode.Nodes.Clear();
                foreach (Node node in nodes)
                    groupNode.Nodes.Add(node);
                // The group is checked only when all its children are; with no children All
                // returns true, so an empty group shows as checked.
                groupNode.Checked = groupNode.Nodes.All(node => node.Checked);
                groupNode.Expand();
            }
            finally
            {
                this.EndUpdate();
                this.SettingOptions = false;
            }
        }

        private void PickDisplayOptionTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            if (this.DesignMode || this.SettingOptions) { return; }

            // The event comes from a cell; its Parent is the node whose check box changed.
            Node node = e.Cell.Parent;
            var dataTypeNode = node as PickDataTypeNode;
            // A group node is neither a PickDataTypeNode nor keyed by a PickModelType, so checking
            // it sends no command.
            if (dataTypeNode != null)
            {
                ViewCommands.SetPickDataTypeVisible.Execute(new PickDataTypeCommandSource()
                {
                    PickDataTypeName = dataTypeNode.DataTypeName,
                    CommandParameter = node.Checked
                });
            }
            else if (node.DataKey is PickModelType)
            {
                ViewCommands.SetPickTypeVisible.Execute(new PickTypeCommandSource()
                {
                    PickType = (PickModelType)node.DataKey,
                    CommandParameter = node.Checked
                });
            }
        }
    }
}
