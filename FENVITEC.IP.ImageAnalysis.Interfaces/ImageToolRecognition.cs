using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.Services.Interfaces.ImageAnalysis
{
    /// <summary>A kind of imaging tool that the recognizer knows by the names of its curves.</summary>
    public interface IImageToolSpecifier
    {
        string ID { get; }

        /// <summary>The mask file (in the profile folder) that names the tool's curves as loaded; empty for none.</summary>
        string maskfile { get; }

        bool WantsCurve(string curveName);
    }

    /// <summary>Recognizes imaging tools from the curves loaded into a well.</summary>
    public interface IImageToolRecognizer
    {
        /// <summary>Makes and adds to the well the tools that the curves (of curveSet, when given) hold; the tools made.</summary>
        IEnumerable<ITool> CreateImageToolsFromCurves(IWell well, ICurveSet curveSet, IEnumerable<ICurve> curves, IList<string> messages);

        /// <summary>The kinds of tool whose curves are among the names.</summary>
        IEnumerable<IImageToolSpecifier> ImageToolSpecifiersFromCurveNames(IList<string> curveNames, IList<string> messages);
    }

    /// <summary>The imaging corrections' configuration.</summary>
    public interface IImagingConfig
    {
        /// <summary>The names a tool takes once the correction of that ID has been applied to it; false when it names none.</summary>
        bool GetOutputNamesForTool(IWell well, string correctionID, ITool tool, out string longName, out string shortName);
    }
}
