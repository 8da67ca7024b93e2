/*
 * Preference for picking mode: manual, or semi-automatic.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    public enum PickMode
    {
        Manual,
        SemiAutomatic
    }
}
