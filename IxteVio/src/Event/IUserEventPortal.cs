/*
 * Base for portals tied to a user, exposing that user's principal.
 */
using IxteVio.Security;

namespace IxteVio.Event
{
    public interface IUserEventPortal : IEventPortal
    {
        IGalriniaPrincipal Principal
        {
            get;
        }
    }
}
