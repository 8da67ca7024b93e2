using System;
using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.Common.Utils
{
    /// <summary>Enum values as numbers, flags and descriptions.</summary>
    public static class EnumHelper
    {
        public static int GetValue(Enum value)
        {
            return Convert.ToInt32(value);
        }

        public static string GetDescription(Enum value)
        {
            return value.GetDescription();
        }

        /// <summary>The single-flag members set in value, in member order; a value that is no combination is its own list.</summary>
        public static List<Enum> GetListFlags(Enum value)
        {
            long bits = Convert.ToInt64(value);
            var flags = Enum.GetValues(value.GetType()).Cast<Enum>()
                .Where(member => { long m = Convert.ToInt64(member); return m != 0 && (m & (m - 1)) == 0 && (bits & m) == m; })
                .Distinct().ToList();
            return flags.Count == 0 ? new List<Enum> { value } : flags;
        }

        /// <summary>True when the two values share a flag.</summary>
        public static bool HaveCommonFlag(Enum first, Enum second)
        {
            return (Convert.ToInt64(first) & Convert.ToInt64(second)) != 0;
        }

        /// <summary>The member whose description (or name) is the text, ignoring case; throws when none is.</summary>
        public static T GetEnumFromDescriptionString<T>(string description)
        {
            foreach (Enum member in Enum.GetValues(typeof(T)))
            {
                if (string.Equals(member.GetDescription(), description, StringComparison.CurrentCultureIgnoreCase))
                    return (T)(object)member;
            }
            throw new ArgumentException("No " + typeof(T).Name + " is described as '" + description + "'.", "description");
        }
    }

    public static class StringExtensions
    {
        // Written without its closing semicolon, which separates the fields of the files that hold the names.
        private const string HtmlSpace = "&nbsp";

        /// <summary>Spaces written as HTML spaces, so a name survives a line split at spaces.</summary>
        public static string ReplaceSpaceWithHtmlSpace(this string text)
        {
            return (text ?? "").Replace(" ", HtmlSpace);
        }

        public static string ReplaceHtmlSpaceWithSpace(this string text)
        {
            return (text ?? "").Replace(HtmlSpace, " ");
        }
    }
}

namespace PRIRORA.Common.Utils.Extensions
{
    public static class EnumAttributeExtensions
    {
        /// <summary>The attribute of that type on the value's member, or null.</summary>
        public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            var member = value.GetType().GetField(value.ToString());
            return member == null ? null : (T)Attribute.GetCustomAttribute(member, typeof(T));
        }
    }
}
