/*
 * Holds type-name helpers and a holder for user-entered values. TypeHelper.GetType resolves type
 * name strings, building a closed TrackableCollection generic when the name starts with that
 * type's prefix. StripVersionCultureAndPublicKeyToken removes a span of assembly details from a
 * type's full name. UserInput stores the values array it is given.
 */
using System;

namespace GARRALIN.Kingdom.WellQuery.Models
{
    public static class TypeHelper
    {
        public static System.Type GetType(string typeString)
        {
            // The element type name is the text between the last "[" and the first "]". For
            // example, "...TrackableCollection`1[[Ns.Item, Asm]]" yields "Ns.Item, Asm". If that
            // name does not resolve, Type.GetType returns null and MakeGenericType throws.
            return typeString.StartsWith("Callemex.Data.Objects.TrackableCollection", StringComparison.OrdinalIgnoreCase)
                ? typeof(Callemex.Data.Objects.TrackableCollection<>).MakeGenericType(
                    System.Type.GetType(typeString.Substring(typeString.LastIndexOf("[", StringComparison.OrdinalIgnoreCase) + 1,
                        typeString.IndexOf("]", StringComparison.OrdinalIgnoreCase) - typeString.LastIndexOf("[", StringComparison.OrdinalIgnoreCase) - 1)))
                : System.Type.GetType(typeString);
        }

        /// <summary>
        /// Cuts the text from the second comma through the first "]" after it out of the full name; if
        /// either marker is absent the name comes back unchanged.
        /// </summary>
        public static string StripVersionCultureAndPublicKeyToken(System.Type type)
        {
            var typeString = type.FullName;

            var startOfAssemblyInfoIndex = GetIndexOfSecondInstance(typeString, ",");

            var endOfAssemblyInfoIndex = startOfAssemblyInfoIndex == -1
                ? -1
                : typeString.IndexOf("]", startOfAssemblyInfoIndex, StringComparison.OrdinalIgnoreCase);

            if (startOfAssemblyInfoIndex == -1 || endOfAssemblyInfoIndex == -1)
            {
                return typeString;
            }

            var fullAssemblyInfoSubstring = typeString.Substring(
                    startOfAssemblyInfoIndex + 1, endOfAssemblyInfoIndex - startOfAssemblyInfoIndex);

            // Removal stops just before the "]". For example, "G`1[[T, A, V]]" has its second
            // comma at index 9 and "]" at 12. Three characters are removed, giving "G`1[[T, A]]".
            return typeString.Remove(startOfAssemblyInfoIndex, fullAssemblyInfoSubstring.Length);
        }

        /// <summary>
        /// With no comma at all, the first search returns -1, the second search starts at 0 and
        /// also returns -1.
        /// </summary>
        private static int GetIndexOfSecondInstance(this string str, string stringToIndex)
        {
            var idx = str.IndexOf(stringToIndex, StringComparison.OrdinalIgnoreCase);

            return str.IndexOf(stringToIndex, idx + 1, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class UserInput
    {
        /// <summary>
        /// Holds the caller's array reference, not a copy, so later changes to that array show
        /// through Values.
        /// </summary>
        public object[] Values { get; private set; }

        public UserInput(object[] values)
        {
            Values = values;
        }
    }
}
