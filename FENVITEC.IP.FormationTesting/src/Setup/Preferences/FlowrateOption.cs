/*
 * Chooses whether a flowrate is taken as the average or the maximum.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum FlowrateOption
    {
        Average,
        Maximum
    }
}
