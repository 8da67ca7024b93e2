namespace Callemex.Basics.Extensions
{
    /// <summary>
    /// Tests on doubles.
    /// </summary>
    public static class DoubleExtensions
    {
        public static bool IsNotNaN(this double value)
        {
            return !double.IsNaN(value);
        }
    }
}
