namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Refer to IP user programmer help for more information
    /// </summary>
    [ComVisible(false)]
    public interface IUserProgram
    {
        /// <summary>
        /// This method is called by IP with user app (process) related information
        /// </summary>
        void SetupParameters(int[] inputCurveIds,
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

        /// <summary>
        /// This method is called by IP with user app (process) related information
        /// </summary>
        void ResetZoneParameters(float[] inputParameterValues,
                                 string[] inputTextParamValues,
                                 bool[] inputLogicFlags,
                                 int[] inputParamCurveIds,
                                 int topDepthIndex,
                                 int bottomDepthIndex,
                                 int zoneNumber);

        /// <summary>
        /// This method is called by IP with user app (process) related information
        /// </summary>
        void SetupIPProxy(IIntPet proxy);

        /// <summary>
        /// Called by IP to start process execution
        /// </summary>
        void Run();
    }
}
