/*
 * Declares three enums for the waveform session. Members number up from zero by default, so
 * ReceiverMode runs from rmCommonTX = 0 to rmReflections = 6.
 */
namespace FENVITEC.IP.Modules.Waveforms.WaveformSession
{
 #region enums

    public enum ReceiverGroup
    {
        rgFirst,
        rgMiddle,
        rgLast
    }

    public enum ReceiverMode :
        int
    {
        rmCommonTX,
        rmCommonRcvr,
        rmCTandCR,
        rmSubStack,
        rmCombined,
        rmSingleAcq,
        rmReflections
    }
 
    public enum VDLMode : int
    {
        VDLMax,
        VDLSum
    }

    #endregion
}
