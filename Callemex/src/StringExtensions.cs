/*
 * Reports whether a string holds any char that char.IsControl accepts, and builds a copy with
 * those chars left out.
 */
namespace Callemex
{
    using System.Linq;

    /// <summary>
    /// Extension methods for strings.
    /// </summary>
    public static class StringExtensions
    {
        public static bool HasControlCharacters(this string value)
        {
            // A null string throws here, because LINQ rejects a null source.
            return value.Any(char.IsControl);
        }

        public static string RemoveControlCharacters(this string value)
        {
            return new string(value.Where(c => !char.IsControl(c)).ToArray());
        }
    }
}
