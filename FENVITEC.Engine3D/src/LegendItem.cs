
/*
 * Represents one legend entry for a cylindrical node and plot data type. Update copies the title,
 * value range and palette from the node's shader settings into the entry.
 * CheckMinMaxPaletteAreSame compares two entries so that ones sharing a colour scale can be
 * grouped.
 */
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Diagram;

namespace FENVITEC.Engine3D.Viewer
{
    public class LegendItem
    {
        public FieldModel.Model.ICylindricalNode CylindricalNode { get; set; }
        public WellDiagramPlotDataType WellDiagramPlotDataType { get; set; }

        public string Title { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int[] PaletteValues { get; set; }
        public bool OnlyShowTitle { get; set; }

        /// <summary>
        /// Refreshes the cached values, so call it after CylindricalNode and
        /// WellDiagramPlotDataType are set.
        /// </summary>
        public void Update()
        {
            string title;
            double min, max;
            int[] values;
            CylindricalNode.GetShaderSettings(WellDiagramPlotDataType, out title, out min, out max, out values);
            Title = title;
            Max = max;
            Min = min;
            PaletteValues = values;
        }

        /// <summary>
        /// Title and OnlyShowTitle are ignored. Two entries match only on an exactly equal range
        /// and an element-by-element equal palette.
        /// </summary>
        public bool CheckMinMaxPaletteAreSame(LegendItem other)
        {
            if (Min != other.Min || Max != other.Max)
            {
                return false;
            }

            if (PaletteValues.Length != other.PaletteValues.Length)
            {
                return false;
            }
            for (int i = 0; i < PaletteValues.Length; i++)
            {
                if (PaletteValues[i] != other.PaletteValues[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
