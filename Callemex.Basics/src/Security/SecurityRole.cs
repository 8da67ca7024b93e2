namespace Callemex.Security
{
    /// <summary>
    /// The security role of the user logged on to a project, as stored in the project's role
    /// table; no caller names one.
    /// </summary>
    public enum SecurityRole
    {
    }
}
