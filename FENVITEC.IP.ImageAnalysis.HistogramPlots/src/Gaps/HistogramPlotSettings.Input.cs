using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    public partial class HistogramPlotSettings
    {
        /// <summary>
        /// Sets inputIterator over the tool's image curves (the pads' curves of a pad-based tool,
        /// else its reference curve), stepping as the tool's renderers do: by the reference
        /// curve's rows when it has several per depth, else by its curve set. Returns the
        /// reference curve.
        /// </summary>
        private ICurve SetupInputIterator()
        {
            ICurve referenceCurve = Tool.GetReferenceCurve();
            inputIterator = Well.GetCurveDataIterator();
            PadBasedTool padTool = Tool as PadBasedTool;
            if (padTool != null)
            {
                foreach (Arm arm in padTool.Arms)
                    foreach (Pad pad in arm.Pads)
                        foreach (ICurve curve in pad.GetAllCurves() ?? new List<ICurve>())
                            AddCurveToIterator(inputIterator, curve);
            }
            else
            {
                AddCurveToIterator(inputIterator, referenceCurve);
            }
            if (referenceCurve.YDimension > 1)
                inputIterator.SetArrayReferenceCurve(referenceCurve);
            else
                inputIterator.SetReferenceCurveSet(referenceCurve);
            return referenceCurve;
        }
    }
}
