/*
 * Parse maps a string to a member of the enum T. It matches the member's Description text when the
 * member has that attribute, and the member's name otherwise, with case-sensitive comparison. A
 * member with a Description cannot be found by its name. A T that is not an enum throws
 * InvalidOperationException, and a string that matches nothing throws ArgumentException.
 */
using System;
using System.ComponentModel;

namespace ALVITIA.Atlas.XStreamConnect.Common.Utils
{
    public static class EnumHelper
    {
        public static T Parse<T>(string description)
        {
            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field,
                typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("Not found.", "description");
        }

    }
}
