// Stand-in for MWMCR, an instance of the MATLAB Compiler Runtime that evaluates the functions of
// a compiled component. No MATLAB runtime exists here: the component archive is not read and a
// function evaluated through it does no work; it gives the requested number of empty arrays.
using System.IO;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    public class MWMCR
    {
        /// <summary>True once the runtime of the application has started.</summary>
        public static bool MCRAppInitialized => true;

        public MWMCR(string componentId, string componentPath, Stream embeddedCtfStream, bool isLibrary)
        {
        }

        /// <summary>Evaluates the named function of the component with these arguments.</summary>
        public MWArray[] EvaluateFunction(int numArgsOut, string functionName, params MWArray[] argsIn)
        {
            var result = new MWArray[numArgsOut];
            for (int i = 0; i < numArgsOut; i++)
                result[i] = new MWArray();
            return result;
        }

        /// <summary>Waits until the figures that the component opened are closed: it opens none.</summary>
        public void WaitForFiguresToDie()
        {
        }
    }
}
