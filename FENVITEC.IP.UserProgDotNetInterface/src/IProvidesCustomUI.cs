/*
 * Declares one parameterless method for user programs that show their own interface.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public interface IProvidesCustomUI
    {
        void ShowCustomUI();
    }
}
