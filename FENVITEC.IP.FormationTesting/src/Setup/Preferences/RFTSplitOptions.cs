/*
 * Preference for RFT splitting, with three choices: Always, Ask, or Never.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum RFTSplitOptions
    {
        Always,
        Ask,
        Never
    }
}
