namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This interface extends the IUserProgramEx interface and adds the ability to dynamically interact with multiple
    /// input curves such that at any given run can have a varying number of curves selected for an input.
    /// </summary>
    [ComVisible(false)]
    public interface IUserProgramExV2 : IUserProgramEx
    {
        /// <summary>
        /// This method is called by IP with user app (process) related information
        /// </summary>
        void SetupParameters(int[] inputCurveIds,
                             Dictionary<int, List<IGroupCurveInput>> inputGroupCurves,
                             int[] outputCurveIds,
                             float[] inputParameterValues,
                             string[] inputTextParamValues,
                             bool[] inputLogicFlags,
                             int topDepthIndex,
                             int bottomDepthIndex, 
                             int zoneNumber,
                             int totalNumberOfZones,
                             int[] inputXDimension,
                             int[] inputYDimension,
                             int[] outputXDimension,
                             int[] outputYDimension,
                             int[] inputParamCurveIds);
    }
}
