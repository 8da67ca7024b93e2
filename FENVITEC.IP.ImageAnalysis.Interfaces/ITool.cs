using FENVITEC.IP.API;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Interfaces
{
    /// <summary>
    /// An image analysis tool: the imaging tool run in a well, with the curves that orient its
    /// images in the hole.
    /// </summary>
    public interface ITool
    {
        string Name { get; set; }

        /// <summary>The name as shown to the user (with the depths the tool covers).</summary>
        string FullName { get; }

        IToolCurveDefinition HoleDeviationAngle { get; }

        IToolCurveDefinition HoleDeviationAzimuth { get; }

        IToolCurveDefinition Pad1Azimuth { get; }

        IToolCurveDefinition RelativeBearing { get; }

        IToolCurveDefinition DepthOfInvestigation { get; }

        /// <summary>Finds the tool's curves in the well.</summary>
        void Fixup(IWell well);

        Scalar GetMagneticDeclination();

        double CalcHoleDiameterInInches(double wellDepth);

        double GetDepthOfInvestigationInInches(ICurveDataIterator iterator);

        /// <summary>True when the tool's images are oriented to the high side of the hole rather than to north.</summary>
        bool IsToolOrientationHighSide();
    }
}
