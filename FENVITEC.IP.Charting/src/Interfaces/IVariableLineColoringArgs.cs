/*
 * Carries curve style settings, a result flag and the active well number for a line coloring
 * request.
 */
namespace FENVITEC.IP.Charting.Interfaces
{
    using FENVITEC.IP.Charting.LogPlot;

    public interface IVariableLineColoringArgs
    {
        ICurveStyleSettings CurveStyleSettings { get; set; }

        bool Result { get; set; }

        int ActiveWell { get; set; }
    }
}
