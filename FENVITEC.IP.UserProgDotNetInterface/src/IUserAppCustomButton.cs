/*
 * Declares a callback that receives the name of the clicked button.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public interface IUserAppCustomButton
    {
        void Clicked(string name);
    }
}
