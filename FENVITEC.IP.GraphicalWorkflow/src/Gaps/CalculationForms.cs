// The program's calculation screens as the workflow steps drive them. They belong to the
// program's UI (FENVITEC.IP.UI), which names them under this namespace; they are declared here
// because the part needs them and that assembly holds none of them.
using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>The temperature gradient screen, run without showing it.</summary>
    public interface ITemperatureGradientUI
    {
        /// <summary>The screen's settings as one text.</summary>
        string GetParameters();

        void LoadParameterSet(string parameterSet, bool silent);

        void ValidateForm();

        void RunbackGround();

        IList<string> ValidationErrors { get; }

        ICurve OutputCurve { get; }
    }

    /// <summary>The user formula screen, run without showing it.</summary>
    public interface IFormula
    {
        string GetParameters();

        void LoadParameterSet(string parameterSet);

        void ValidateInputFields();

        void RunFormula();

        IList<string> ValidationErrors { get; }

        ICurve OutputCurve { get; }
    }
}

// Namespaces that the part's files import and that hold none of the types they use: declared so
// the imports resolve.
namespace FENVITEC.IP.API.Markers { }
