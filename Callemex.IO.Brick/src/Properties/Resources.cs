namespace Callemex.IO.Brick.Properties
{
    /// <summary>
    /// The strings of the Callemex.IO.Brick assembly (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        internal static string NullMessage => "The data cannot be null.";
        internal static string OutOfRangeIndexMessage => "The index is out of range.";
    }
}
