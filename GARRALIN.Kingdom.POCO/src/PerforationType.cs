/*
 * A shared-name kind that adds no members or collections of its own.
 */
namespace GARRALIN.Kingdom.POCO
{
    public class PerforationType : SharedNameBase
    {
        public PerforationType()
        {
        }
    }
}
