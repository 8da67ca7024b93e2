namespace Callemex.Security
{
    /// <summary>
    /// The size of a generated salt.
    /// </summary>
    internal enum SaltSize
    {
        Byte16,
        Byte24
    }
}
