/*
 * Display entry that copies a settings item's Display, DisplayValues and Id and adds a display
 * name and an x-dimension count.
 */
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

namespace FENVITEC.IP.Charting.WellDiagram
{
    public class WellDiagramDisplayItem : WellDiagramDisplaySettingsItem
    {
        public string DisplayName { get; private set; }
        public int NumberofXDimensions { get; private set; }
        public WellDiagramDisplayItem(string displayName, int numberOfXDiminsions, WellDiagramDisplaySettingsItem item)
        {
            DisplayName = displayName;
            Display = item.Display;
            DisplayValues = item.DisplayValues;
            Id = item.Id;
            // Zero or negative counts become 1, so the count is at least one.
            if (numberOfXDiminsions > 0)
            {
                NumberofXDimensions = numberOfXDiminsions;
            }
            else
            {
                NumberofXDimensions = 1;
            }
        }
    }
}
