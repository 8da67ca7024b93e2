/*
 * Annular node that adds well-diagram plot data: selectable plot data types with per-type extents,
 * shader and curve queries, and its perforations.
 */
using System.Collections.Generic;
using FENVITEC.FieldModel.Diagram;

namespace FENVITEC.FieldModel.Model
{
    public interface ICylindricalNode : IAnnularNode
    {
        WellDiagramPlotDataType AvailablePlotDataTypes { get; }

        WellDiagramPlotDataType CurrentPlotDataType { get; set; }

        int CurrentPlotDataXArrayIndex { get; set; }

        IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> PlotDataExtents { get; }

        /// <summary>
        /// Hands back the title, value range and palette for one plot data type through out
        /// parameters.
        /// </summary>
        void GetShaderSettings(WellDiagramPlotDataType wellDiagramPlotDataType, out string title, out double min, out double max, out int[] paletteValues);

        IEnumerable<IPerforationModel> Perforations { get; }

        void GetPlotCurveInfo(WellDiagramPlotDataType wellDiagramPlotDataType, out string curveName, out int xArrayLength);
    }
}
