namespace Callemex.Security
{
    /// <summary>
    /// The operations that a security role may perform on a kind of project data, as stored in
    /// the project's permission tables; no caller names one.
    /// </summary>
    public enum OperationTypes
    {
    }
}
