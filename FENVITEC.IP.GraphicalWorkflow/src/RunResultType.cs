/*
 * Outcome returned by a workflow item's RunModule call.
 */
namespace FENVITEC.IP.GraphicalWorkflow
{
    public enum RunResultType
    {
        None = 0,
        Success = 1,
        Failure = 2,
        Cancelled = 3
    }
}
