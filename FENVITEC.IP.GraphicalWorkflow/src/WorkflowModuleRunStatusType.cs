/*
 * Run state shown for a workflow item, from excluded through to finished.
 */
namespace FENVITEC.IP.GraphicalWorkflow
{
    public enum WorkflowModuleRunStatusType
    {
        NotIncluded = 0,
        Ready = 1,
        InProgress = 2,
        Success = 3,
        Failure = 4
    }
}
