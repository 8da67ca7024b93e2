namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This interface extends the current IUserProgram interface to utilize the newer double
    /// type rather than the float type. The IP user application framework will prefer this
    /// interface over IUserProgram if it is supported. This change was implemented to support
    /// folks who need a higher degree of precision.
    /// </summary>
    [ComVisible(false)]
    public interface IUserProgramEx
    {
        /// <summary>
        /// This method is called by IP with user app (process) related information
        /// </summary>
        void SetupParameters(int[] inputCurveIds,
                             int[] outputCurveIds,
                             float[] inputParameterValues,
                             string[] inputTextParamValues,
                             bool[] inputLogicFlags, int topDepthIndex,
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
        void SetupIpProxy(IIntPetEx proxy);

        /// <summary>
        /// Called by IP to start process execution
        /// </summary>
        void Run();
    }
}
