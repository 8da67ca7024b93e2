namespace Callemex.Security
{
    /// <summary>
    /// A kind of project data that the project's security grants operations on. The project
    /// reads the kinds from its permission tables; no caller names one.
    /// </summary>
    public enum SecurityDataType
    {
    }
}
