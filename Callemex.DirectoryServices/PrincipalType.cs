namespace Callemex.DirectoryServices
{
    /// <summary>
    /// Whether a directory entry is a person or a group.
    /// </summary>
    public enum PrincipalType
    {
        User,
        Group
    }
}
