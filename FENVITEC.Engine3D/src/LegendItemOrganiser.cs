/*
 * Reorders a legend collection to follow the well structure option tree, then groups entries that
 * share a range and palette. Entries are first sorted by their flattened position in the tree, and
 * any entry not found there is dropped. Matching entries are then gathered next to each other. The
 * caller's collection is cleared and refilled in place, so existing references to it see the new
 * order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FENVITEC.FieldModel.Diagram;

namespace FENVITEC.Engine3D.Viewer
{
    public class LegendItemOrganiser
    {
        public void OrganiseLegendItems(Collection<LegendItem> legendItems, WellStructureOptionTree wellStructureOptionTree)
        {
            List<LegendItem> legendItemSorted = ExtractSortOrderFromTree(wellStructureOptionTree, legendItems);
            List<LegendItem> newLegendItems = MergeIdenticalLegendItems(legendItemSorted);
            legendItems.Clear();
            foreach (LegendItem legendItem in newLegendItems)
            {
                legendItems.Add(legendItem);
            }
        }

        private List<LegendItem> ExtractSortOrderFromTree(WellStructureOptionTree wellStructureOptionTree, Collection<LegendItem> legendItems)
        {
            // SortedDictionary yields items in ascending tree index. Add needs each index to be
            // unique, so two items resolving to the same node and plot type make it throw.
            SortedDictionary<int, LegendItem> legendItemSorted = new SortedDictionary<int, LegendItem>();
            foreach (LegendItem legendItem in legendItems)
            {
                int index = GetTreeNodeIndex(wellStructureOptionTree, legendItem);
                // An index of -1 means the item has no tree node, and the item is left out of the
                // result.
                if (index >= 0)
                {
                    legendItemSorted.Add(index, legendItem);
                }
            }
            return new List<LegendItem>(legendItemSorted.Values);
        }

        /// <summary>
        /// Counts data-type nodes in one running sequence, with all pipe groups first and then all
        /// tube groups. For example, with pipe groups holding 2 and 3 nodes, the first tube node
        /// gets index 5. Returns -1 when nothing matches.
        /// </summary>
        private int GetTreeNodeIndex(WellStructureOptionTree wellStructureOptionTree, LegendItem legendItem)
        {
            int index = 0;
            foreach (WellStructureElementNode pipeGroup in wellStructureOptionTree.PipeGroupNode.Nodes)
            {
                foreach (WellStructureElementDataTypeNode node in pipeGroup.Nodes)
                {
                    FieldModel.Model.ICylindricalNode cylindricalNode = node.DataKey as FieldModel.Model.ICylindricalNode;
                    // Matches on the node Id and plot type, not on object identity.
                    if (cylindricalNode.Id == legendItem.CylindricalNode.Id && node.PlotDataType == legendItem.WellDiagramPlotDataType)
                    {
                        return index;
                    }
                    index++;
                }
            }
            foreach (WellStructureElementNode tubeGroup in wellStructureOptionTree.TubeGroupNode.Nodes)
            {
                foreach (WellStructureElementDataTypeNode node in tubeGroup.Nodes)
                {
                    FieldModel.Model.ICylindricalNode cylindricalNode = node.DataKey as FieldModel.Model.ICylindricalNode;
                    if (cylindricalNode.Id == legendItem.CylindricalNode.Id && node.PlotDataType == legendItem.WellDiagramPlotDataType)
                    {
                        return index;
                    }
                    index++;
                }
            }
            return -1;

        }

        /// <summary>
        /// Works greedily in sorted order. The first remaining item plus every later item with the
        /// same range and palette form a batch, which is appended and then removed. For example, A,
        /// B, C where only A and C match becomes A, C, B.
        /// </summary>
        private List<LegendItem> MergeIdenticalLegendItems(List<LegendItem> legendItems)
        {
            List<LegendItem> oriLegendItems = new List<LegendItem>(legendItems );
            List<LegendItem> newLegendItems = new List<LegendItem>();

            List<LegendItem> legendItemBatch = new List<LegendItem>();
            while (oriLegendItems.Count > 0)
            {
                legendItemBatch.Clear();
                LegendItem first = oriLegendItems[0];
                legendItemBatch.Add(first);
                for (int i = 1; i < oriLegendItems.Count; i++)
                {
                    LegendItem current = oriLegendItems[i];
                    if (first.CheckMinMaxPaletteAreSame(current))
                    {
                        legendItemBatch.Add(current);
                    }
                }
                foreach (LegendItem legendItem in legendItemBatch)
                {
                    // Removal uses Equals, and LegendItem does not override it, so this removes
                    // these exact instances.
                    oriLegendItems.Remove(legendItem);
                }

                // Every batch member except the last shows only its title, so a group of three
                // draws one colour scale under the third title.
                for (int i = 0; i < legendItemBatch.Count; i++)
                {
                    if (i != legendItemBatch.Count - 1)
                    {
                        legendItemBatch[i].OnlyShowTitle = true;
                    }
                    else
                    {
                        legendItemBatch[i].OnlyShowTitle = false;
                    }
                }

                newLegendItems.AddRange(legendItemBatch);

            }

            return newLegendItems;
        }
    }
}
