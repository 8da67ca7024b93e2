using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace FENVITEC.IP.UI.WinForms.Components.Helpers
{
    /// <summary>
    /// Reads and writes an object's property by its path ("Tool", "TestCurves.PressureCurve"),
    /// as grids whose columns name their properties do.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// The value at the path; null when an object on the way is null. A list that is not an
        /// IList (an IEnumerable) comes back as one, so it can feed a combo box.
        /// </summary>
        public static object BindPropertyAsObject(object source, string propertyPath)
        {
            object value = source;
            foreach (string name in propertyPath.Split('.'))
            {
                if (value == null)
                    return null;
                value = GetProperty(value.GetType(), name).GetValue(value, null);
            }
            var enumerable = value as IEnumerable;
            if (enumerable != null && !(value is IList) && !(value is string))
                return enumerable.Cast<object>().ToList();
            return value;
        }

        /// <summary>Sets the property at the end of the path on the object the rest of the path reaches.</summary>
        public static void BindToProperty(object target, object value, string propertyPath)
        {
            string[] names = propertyPath.Split('.');
            object owner = target;
            for (int i = 0; i < names.Length - 1 && owner != null; i++)
                owner = GetProperty(owner.GetType(), names[i]).GetValue(owner, null);
            if (owner == null)
                return;
            GetProperty(owner.GetType(), names[names.Length - 1]).SetValue(owner, value, null);
        }

        /// <summary>The public property of that name, the most derived one where a class hides its base's.</summary>
        private static PropertyInfo GetProperty(Type type, string name)
        {
            PropertyInfo property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.Name == name && p.GetIndexParameters().Length == 0)
                .OrderByDescending(p => Depth(p.DeclaringType)).FirstOrDefault();
            if (property == null)
                throw new MissingMemberException(type.FullName, name);
            return property;
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            for (; type != null; type = type.BaseType)
                depth++;
            return depth;
        }
    }
}
