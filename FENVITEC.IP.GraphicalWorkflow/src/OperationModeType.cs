/*
 * Modes saying whether a workflow is being designed or run.
 */
namespace FENVITEC.IP.GraphicalWorkflow
{
    public enum OperationModeType
    {
        None = 0,
        Design = 1,
        RunAny = 2,
        RunSpecificLayout = 3,
        DesignOnly = 4
    }
}
