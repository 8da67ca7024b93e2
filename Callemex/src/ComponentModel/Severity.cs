namespace Callemex.ComponentModel
{
    /// <summary>
    /// Whether an entity error stops the entity from being saved (Error) or only informs (Warning).
    /// </summary>
    public enum Severity
    {
        Error,
        Warning
    }
}
