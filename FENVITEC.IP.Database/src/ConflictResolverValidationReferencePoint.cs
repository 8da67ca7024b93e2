/*
 * Lets AreActionDetailsValid know whether it is checking user input or resolver execution.
 */
namespace FENVITEC.IP.Database
{
    public enum ConflictResolverValidationReferencePoint
    {
        UserInput,
        ResolverExecution
    }
}
