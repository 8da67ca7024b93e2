using System;
using System.ComponentModel;
using System.Reflection;

namespace PRIRORA.Common.Utils
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the [Description] attribute on the value's member, or its name when no
        /// member of that value carries one (members sharing a value share its description).
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0 && Equals(field.GetValue(null), value))
                    return attributes[0].Description;
            }
            return value.ToString();
        }
    }
}
